using System.Windows.Forms;
using SteepValley.Windows.Forms;
using Norraren.NHDomainMapper.TaskBox;
using Norraren.NHDomainMapper.Core.Interface;

namespace Norraren.NHDomainMapper.Core.Element
{
    /// <summary>
    /// One-to-one association.
    /// </summary>
    public class OneToOneElement : MemberElementBase, ICascadeBehaviour
    {
        // Fields
        private string _cascade;

        #region Constructor
        /// <summary>
        /// Initialize a new instance of <see cref="OneToOneElement"/>. Use for XML serialization.
        /// </summary>
        private OneToOneElement() : base("") { /* Empty for XMLSerializer. */ }
        /// <summary>
        /// Initialize a new instance of <see cref="OneToOneElement"/> with a specific name.
        /// </summary>
        /// <param name="name">Name of the mapped member.</param>
        public OneToOneElement(string name) : base(name) { /* Empty */ }
        #endregion

        /// <summary>
        /// Show the <see cref="OneToOneElement"/> attributes setup tasks.
        /// </summary>
        /// <param name="panel">Panel to show <see cref="OneToOneElement"/> setup tasks.</param>
        /// <param name="caption"><see cref="XPCaption"/> to show selected element name.</param>
        /// <param name="project">Selected project.</param>
        public override void ShowElement(SplitterPanel panel, XPCaption caption, ProjectDefinition project)
        {
            caption.Text = string.Format("{0} ({1})", "One to One", this.Name);
            panel.Controls.Clear();
            CascadeBehaviourTaskbox cascadeTaskbox = new CascadeBehaviourTaskbox(project, this);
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
