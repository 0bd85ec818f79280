using Norraren.NHDomainMapper.Core.Element;
using Norraren.NHDomainMapper.Rendering.ObjectModel;

namespace Norraren.NHDomainMapper.Rendering.Renderers
{
    /// <summary>
    /// Writes a property of a composite id.
    /// </summary>
    public class CompositeIdPropertyXmlBuilder : XmlBuilderBase<CompositeIdPropertyElement>
    {
        /// <summary>
        /// Initialize a new builder for a <see cref="CompositeIdPropertyElement"/>.
        /// </summary>
        public CompositeIdPropertyXmlBuilder(CompositeIdPropertyElement element) : base(element) { /* Empty */ }

        /// <summary>
        /// Add the key property.
        /// </summary>
        public override void Render(Class clazz)
        {
            KeyProperty keyProperty = Member(new KeyProperty());
            keyProperty.Column = Value(this.element.Column);
            clazz.Items.Add(keyProperty);
        }
    }
}
