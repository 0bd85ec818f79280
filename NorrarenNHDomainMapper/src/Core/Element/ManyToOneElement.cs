using System.Windows.Forms;
using SteepValley.Windows.Forms;
using Norraren.NHDomainMapper.TaskBox;
using Norraren.NHDomainMapper.Core.Interface;

namespace Norraren.NHDomainMapper.Core.Element
{
    /// <summary>
    /// Many-to-one association.
    /// </summary>
    public class ManyToOneElement : ColumnElementBase, ICascadeBehaviour
    {
        // Fields
        private string _cascade;

        #region Constructor
        /// <summary>
        /// Initialize a new instance of <see cref="ManyToOneElement"/>. Use for XML serialization.
        /// </summary>
        private ManyToOneElement() : base("") { /* Empty for XMLSerializer. */ }
        /// <summary>
        /// Initialize a new instance of <see cref="ManyToOneElement"/> with a specific name.
        /// </summary>
        /// <param name="name">Name of the mapped member.</param>
        public ManyToOneElement(string name) : base(name) { /* Empty */ }
        #endregion

        /// <summary>
        /// Show the <see cref="ManyToOneElement"/> attributes setup tasks.
        /// </summary>
        /// <param name="panel">Panel to show <see cref="ManyToOneElement"/> setup tasks.</param>
        /// <param name="caption"><see cref="XPCaption"/> to show selected element name.</param>
        /// <param name="project">Selected project.</param>
        public override void ShowElement(SplitterPanel panel, XPCaption caption, ProjectDefinition project)
        {
            caption.Text = string.Format("{0} ({1})", "Many to One", this.Name);
            panel.Controls.Clear();
            ColumnTaskbox columnTaskbox = new ColumnTaskbox(project, this);
            CascadeBehaviourTaskbox cascadeTaskbox = new CascadeBehaviourTaskbox(project, this);
            panel.Controls.Add(columnTaskbox);
            panel.Controls.Add(cascadeTaskbox);
        }

        #region ICascadeBehaviour Members
        /// <summary>
        /// Operations cascaded to the associated object.
        /// </summary>
        public string CascadeBehaviour
        {
            get { return _cascade; }
            set { _cascade = value; }
        }
        #endregion
    }
}
