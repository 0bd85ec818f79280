using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Norraren.NHDomainMapper.Core;

namespace Norraren.NHDomainMapper.TaskBox
{
    /// <summary>
    /// Titled box docked at the top of the task area, with one row a value: a label and the control
    /// that shows the value and writes each edit straight back into the element.
    /// </summary>
    public class TaskboxBase : GroupBox
    {
        #region Constants

        private const int ROW_HEIGHT = 26;
        private const int LABEL_WIDTH = 100;

        #endregion

        // Fields
        private int _nextTop = 20;

        #region Constructor
        /// <summary>
        /// Initialize a new instance of <see cref="TaskboxBase"/> with a title.
        /// </summary>
        /// <param name="title">Title of the box.</param>
        protected TaskboxBase(string title)
        {
            this.Text = title;
            this.Dock = DockStyle.Top;
            this.Width = 320;
            this.Height = this._nextTop;
        }
        #endregion

        /// <summary>
        /// Add a text box.
        /// </summary>
        protected TextBox AddText(string label, string value, Action<string> setter)
        {
            TextBox textBox = new TextBox();
            textBox.Text = value;
            textBox.TextChanged += delegate { setter(textBox.Text); };
            AddRow(label, textBox);
            return textBox;
        }

        /// <summary>
        /// Add a combo box that offers names and takes typed ones too.
        /// </summary>
        protected ComboBox AddCombo(string label, string value, IEnumerable<string> items, Action<string> setter)
        {
            ComboBox comboBox = new ComboBox();
            foreach (string item in items)
                comboBox.Items.Add(item);
            comboBox.Text = value;
            comboBox.TextChanged += delegate { setter(comboBox.Text); };
            comboBox.SelectedIndexChanged += delegate { setter(comboBox.Text); };
            AddRow(label, comboBox);
            return comboBox;
        }

        /// <summary>
        /// Add a check box.
        /// </summary>
        protected CheckBox AddCheck(string label, bool value, Action<bool> setter)
        {
            CheckBox checkBox = new CheckBox();
            checkBox.Checked = value;
            checkBox.CheckedChanged += delegate { setter(checkBox.Checked); };
            AddRow(label, checkBox);
            return checkBox;
        }

        /// <summary>
        /// Add a read-only value.
        /// </summary>
        protected Label AddInfo(string label, string value)
        {
            Label info = new Label();
            info.Text = value;
            AddRow(label, info);
            return info;
        }

        /// <summary>
        /// Add a row under the ones before it, and grow the box.
        /// </summary>
        protected void AddRow(string label, Control control)
        {
            Label caption = new Label();
            caption.Text = label;
            caption.Location = new Point(8, this._nextTop + 3);
            caption.Width = LABEL_WIDTH;
            control.Location = new Point(LABEL_WIDTH + 10, this._nextTop);
            control.Width = this.Width - LABEL_WIDTH - 18;
            control.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.Controls.Add(caption);
            this.Controls.Add(control);
            this._nextTop += ROW_HEIGHT;
            this.Height = this._nextTop + 6;
        }

        /// <summary>
        /// Names of the tables of the project's loaded database schema.
        /// </summary>
        protected static List<string> TableNames(ProjectDefinition project)
        {
            List<string> names = new List<string>();
            foreach (TableDefinition table in project.Database.Tables)
                names.Add(table.Name);
            return names;
        }

        /// <summary>
        /// Column names of the tables of the project's loaded database schema.
        /// </summary>
        protected static List<string> ColumnNames(ProjectDefinition project)
        {
            List<string> names = new List<string>();
            foreach (TableDefinition table in project.Database.Tables)
            {
                foreach (string column in table.Columns)
                {
                    if (!names.Contains(column))
                        names.Add(column);
                }
            }
            return names;
        }
    }
}
