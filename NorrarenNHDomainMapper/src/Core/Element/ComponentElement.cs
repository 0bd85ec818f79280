using System.Windows.Forms;
using SteepValley.Windows.Forms;

namespace Norraren.NHDomainMapper.Core.Element
{
    /// <summary>
    /// Component: a member whose own members are mapped to columns of the class's table.
    /// </summary>
    public class ComponentElement : MemberElementBase
    {
        #region Constructor
        /// <summary>
        /// Initialize a new instance of <see cref="ComponentElement"/>. Use for XML serialization.
        /// </summary>
        private ComponentElement() : base("") { /* Empty for XMLSerializer. */ }
        /// <summary>
        /// Initialize a new instance of <see cref="ComponentElement"/> with a specific name.
        /// </summary>
        /// <param name="name">Name of the mapped member.</param>
        public ComponentElement(string name) : base(name) { /* Empty */ }
        #endregion

        /// <summary>
        /// Show the <see cref="ComponentElement"/> attributes setup tasks.
        /// </summary>
        /// <param name="panel">Panel to show <see cref="ComponentElement"/> setup tasks.</param>
        /// <param name="caption"><see cref="XPCaption"/> to show selected element name.</param>
        /// <param name="project">Selected project.</param>
        public override void ShowElement(SplitterPanel panel, XPCaption caption, ProjectDefinition project)
        {
            caption.Text = string.Format("{0} ({1})", "Component", this.Name);
            panel.Controls.Clear();
        }
    }
}
