using System.Windows.Forms;
using SteepValley.Windows.Forms;
using Norraren.NHDomainMapper.TaskBox;

namespace Norraren.NHDomainMapper.Core.Element
{
    /// <summary>
    /// Identifier of a class.
    /// </summary>
    public class IdElement : ColumnElementBase
    {
        // Fields
        private string _generator;

        #region Constructor
        /// <summary>
        /// Initialize a new instance of <see cref="IdElement"/>. Use for XML serialization.
        /// </summary>
        private IdElement() : base("") { /* Empty for XMLSerializer. */ }
        /// <summary>
        /// Initialize a new instance of <see cref="IdElement"/> with a specific name.
        /// </summary>
        /// <param name="name">Name of the mapped member.</param>
        public IdElement(string name) : base(name) { /* Empty */ }
        #endregion

        /// <summary>
        /// Show the <see cref="IdElement"/> attributes setup tasks.
        /// </summary>
        /// <param name="panel">Panel to show <see cref="IdElement"/> setup tasks.</param>
        /// <param name="caption"><see cref="XPCaption"/> to show selected element name.</param>
        /// <param name="project">Selected project.</param>
        public override void ShowElement(SplitterPanel panel, XPCaption caption, ProjectDefinition project)
        {
            caption.Text = string.Format("{0} ({1})", "Id", this.Name);
            panel.Controls.Clear();
            ColumnTaskbox columnTaskbox = new ColumnTaskbox(project, this);
            panel.Controls.Add(columnTaskbox);
        }

        /// <summary>
        /// Class of the identifier generator, for example native.
        /// </summary>
        public string Generator
        {
            get { return _generator; }
            set { _generator = value; }
        }
    }
}
