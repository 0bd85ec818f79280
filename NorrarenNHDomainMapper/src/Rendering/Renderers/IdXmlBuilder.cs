using Norraren.NHDomainMapper.Core.Element;
using Norraren.NHDomainMapper.Rendering.ObjectModel;

namespace Norraren.NHDomainMapper.Rendering.Renderers
{
    /// <summary>
    /// Writes an id element.
    /// </summary>
    public class IdXmlBuilder : XmlBuilderBase<IdElement>
    {
        /// <summary>
        /// Initialize a new builder for a <see cref="IdElement"/>.
        /// </summary>
        public IdXmlBuilder(IdElement element) : base(element) { /* Empty */ }

        /// <summary>
        /// Write the id, with its generator when set.
        /// </summary>
        public override void Render(Class clazz)
        {
            Id id = Member(new Id());
            id.Column = Value(this.element.Column);
            if (Value(this.element.Generator) != null)
            {
                id.Generator = new Generator();
                id.Generator.Class = this.element.Generator;
            }
            clazz.Id = id;
        }
    }
}
