using Norraren.NHDomainMapper.Core.Element;
using Norraren.NHDomainMapper.Rendering.ObjectModel;

namespace Norraren.NHDomainMapper.Rendering.Renderers
{
    /// <summary>
    /// Writes a property element.
    /// </summary>
    public class PropertyXmlBuilder : XmlBuilderBase<PropertyElement>
    {
        /// <summary>
        /// Initialize a new builder for a <see cref="PropertyElement"/>.
        /// </summary>
        public PropertyXmlBuilder(PropertyElement element) : base(element) { /* Empty */ }

        /// <summary>
        /// Add the property.
        /// </summary>
        public override void Render(Class clazz)
        {
            Property property = Member(new Property());
            property.Column = Value(this.element.Column);
            clazz.Items.Add(property);
        }
    }
}
