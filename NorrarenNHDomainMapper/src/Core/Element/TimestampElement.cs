using System.Windows.Forms;
using SteepValley.Windows.Forms;
using Norraren.NHDomainMapper.TaskBox;

namespace Norraren.NHDomainMapper.Core.Element
{
    /// <summary>
    /// Timestamp of a class, for optimistic locking.
    /// </summary>
    public class TimestampElement : ColumnElementBase
    {
        #region Constructor
        /// <summary>
        /// Initialize a new instance of <see cref="TimestampElement"/>. Use for XML serialization.
        /// </summary>
        private TimestampElement() : base("") { /* Empty for XMLSerializer. */ }
        /// <summary>
        /// Initialize a new instance of <see cref="TimestampElement"/> with a specific name.
        /// </summary>
        /// <param name="name">Name of the mapped member.</param>
        public TimestampElement(string name) : base(name) { /* Empty */ }
        #endregion

        /// <summary>
        /// Show the <see cref="TimestampElement"/> attributes setup tasks.
        /// </summary>
        /// <param name="panel">Panel to show <see cref="TimestampElement"/> setup tasks.</param>
        /// <param name="caption"><see cref="XPCaption"/> to show selected element name.</param>
        /// <param name="project">Selected project.</param>
        public override void ShowElement(SplitterPanel panel, XPCaption caption, ProjectDefinition project)
        {
            caption.Text = string.Format("{0} ({1})", "Timestamp", this.Name);
            panel.Controls.Clear();
            ColumnTaskbox columnTaskbox = new ColumnTaskbox(project, this);
            panel.Controls.Add(columnTaskbox);
        }
    }
}
