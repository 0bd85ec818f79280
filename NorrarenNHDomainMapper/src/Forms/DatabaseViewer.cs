using System.Windows.Forms;
using Norraren.NHDomainMapper.Core;

namespace Norraren.NHDomainMapper.Forms
{
    /// <summary>
    /// Window listing the tables of a project's database, each with its column names.
    /// </summary>
    public class DatabaseViewer : Form
    {
        // Fields
        private TreeView _tableTreeView;

        #region Constructor
        /// <summary>
        /// Initialize a new instance of <see cref="DatabaseViewer"/> showing the tables of a project.
        /// </summary>
        /// <param name="project">Project whose database schema is shown.</param>
        public DatabaseViewer(ProjectDefinition project)
        {
            this.Text = "Database Schema";
            this.Size = new System.Drawing.Size(300, 400);

            this._tableTreeView = new TreeView();
            this._tableTreeView.Dock = DockStyle.Fill;
            foreach (TableDefinition table in project.Database.Tables)
            {
                TreeNode tableNode = this._tableTreeView.Nodes.Add(table.Name);
                foreach (string column in table.Columns)
                {
                    tableNode.Nodes.Add(column);
                }
            }
            this._tableTreeView.ExpandAll();
            this.Controls.Add(this._tableTreeView);
        }
        #endregion
    }
}
