using Norraren.NHDomainMapper.Core.Element;
using Norraren.NHDomainMapper.Rendering.ObjectModel;

namespace Norraren.NHDomainMapper.Rendering.Renderers
{
    /// <summary>
    /// Writes a component element with its mapped sub-members.
    /// </summary>
    public class ComponentXmlBuilder : XmlBuilderBase<ComponentElement>
    {
        /// <summary>
        /// Initialize a new builder for a <see cref="ComponentElement"/>.
        /// </summary>
        public ComponentXmlBuilder(ComponentElement element) : base(element) { /* Empty */ }

        /// <summary>
        /// Add the component.
        /// </summary>
        public override void Render(Class clazz)
        {
            Component component = new Component();
            component.Name = this.element.Name;
            component.Access = Access(this.element);
            RenderSubMembers(component);
            clazz.Items.Add(component);
        }
    }
}
