using System.Windows.Forms;
using SteepValley.Windows.Forms;
using Norraren.NHDomainMapper.TaskBox;

namespace Norraren.NHDomainMapper.Core.Element
{
    /// <summary>
    /// Version number of a class, for optimistic locking.
    /// </summary>
    public class VersionElement : ColumnElementBase
    {
        #region Constructor
        /// <summary>
        /// Initialize a new instance of <see cref="VersionElement"/>. Use for XML serialization.
        /// </summary>
        private VersionElement() : base("") { /* Empty for XMLSerializer. */ }
        /// <summary>
        /// Initialize a new instance of <see cref="VersionElement"/> with a specific name.
        /// </summary>
        /// <param name="name">Name of the mapped member.</param>
        public VersionElement(string name) : base(name) { /* Empty */ }
        #endregion

        /// <summary>
        /// Show the <see cref="VersionElement"/> attributes setup tasks.
        /// </summary>
        /// <param name="panel">Panel to show <see cref="VersionElement"/> setup tasks.</param>
        /// <param name="caption"><see cref="XPCaption"/> to show selected element name.</param>
        /// <param name="project">Selected project.</param>
        public override void ShowElement(SplitterPanel panel, XPCaption caption, ProjectDefinition project)
        {
            caption.Text = string.Format("{0} ({1})", "Version", this.Name);
            panel.Controls.Clear();
            ColumnTaskbox columnTaskbox = new ColumnTaskbox(project, this);
            panel.Controls.Add(columnTaskbox);
        }
    }
}
