using System.Windows.Forms;
using SteepValley.Windows.Forms;

namespace Norraren.NHDomainMapper.Core.Element
{
    /// <summary>
    /// Composite identifier: a member whose own members make up the identifier.
    /// </summary>
    public class CompositeIdElement : MemberElementBase
    {
        #region Constructor
        /// <summary>
        /// Initialize a new instance of <see cref="CompositeIdElement"/>. Use for XML serialization.
        /// </summary>
        private CompositeIdElement() : base("") { /* Empty for XMLSerializer. */ }
        /// <summary>
        /// Initialize a new instance of <see cref="CompositeIdElement"/> with a specific name.
        /// </summary>
        /// <param name="name">Name of the mapped member.</param>
        public CompositeIdElement(string name) : base(name) { /* Empty */ }
        #endregion

        /// <summary>
        /// Show the <see cref="CompositeIdElement"/> attributes setup tasks.
        /// </summary>
        /// <param name="panel">Panel to show <see cref="CompositeIdElement"/> setup tasks.</param>
        /// <param name="caption"><see cref="XPCaption"/> to show selected element name.</param>
        /// <param name="project">Selected project.</param>
        public override void ShowElement(SplitterPanel panel, XPCaption caption, ProjectDefinition project)
        {
            caption.Text = string.Format("{0} ({1})", "Composite Id", this.Name);
            panel.Controls.Clear();
        }
    }
}
