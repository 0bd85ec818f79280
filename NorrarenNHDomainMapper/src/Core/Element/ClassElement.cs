using System.Windows.Forms;
using SteepValley.Windows.Forms;
using Norraren.NHDomainMapper.TaskBox;

namespace Norraren.NHDomainMapper.Core.Element
{
    /// <summary>
    /// Class mapped to a table.
    /// </summary>
    public class ClassElement : ElementBase
    {
        // Fields
        private string _table;

        #region Constructor
        /// <summary>
        /// Initialize a new instance of <see cref="ClassElement"/>. Use for XML serialization.
        /// </summary>
        private ClassElement() : base("") { /* Empty for XMLSerializer. */ }
        /// <summary>
        /// Initialize a new instance of <see cref="ClassElement"/> with a specific name.
        /// </summary>
        /// <param name="name">Name of the mapped class.</param>
        public ClassElement(string name) : base(name) { /* Empty */ }
        #endregion

        /// <summary>
        /// Show the <see cref="ClassElement"/> attributes setup tasks.
        /// </summary>
        /// <param name="panel">Panel to show <see cref="ClassElement"/> setup tasks.</param>
        /// <param name="caption"><see cref="XPCaption"/> to show selected element name.</param>
        /// <param name="project">Selected project.</param>
        public override void ShowElement(SplitterPanel panel, XPCaption caption, ProjectDefinition project)
        {
            caption.Text = string.Format("{0} ({1})", "Class", this.Name);
            panel.Controls.Clear();
            ClassTaskbox classTaskbox = new ClassTaskbox(project, this);
            panel.Controls.Add(classTaskbox);
        }

        /// <summary>
        /// Table the class is mapped to.
        /// </summary>
        public string Table
        {
            get { return _table; }
            set { _table = value; }
        }
    }
}
