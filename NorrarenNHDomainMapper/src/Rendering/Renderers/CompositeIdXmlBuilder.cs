using Norraren.NHDomainMapper.Core.Element;
using Norraren.NHDomainMapper.Rendering.ObjectModel;

namespace Norraren.NHDomainMapper.Rendering.Renderers
{
    /// <summary>
    /// Writes a composite id element with its mapped sub-members.
    /// </summary>
    public class CompositeIdXmlBuilder : XmlBuilderBase<CompositeIdElement>
    {
        /// <summary>
        /// Initialize a new builder for a <see cref="CompositeIdElement"/>.
        /// </summary>
        public CompositeIdXmlBuilder(CompositeIdElement element) : base(element) { /* Empty */ }

        /// <summary>
        /// Write the composite id.
        /// </summary>
        public override void Render(Class clazz)
        {
            CompositeId compositeId = new CompositeId();
            compositeId.Name = this.element.Name;
            compositeId.Access = Access(this.element);
            RenderSubMembers(compositeId);
            clazz.Id = compositeId;
        }
    }
}
