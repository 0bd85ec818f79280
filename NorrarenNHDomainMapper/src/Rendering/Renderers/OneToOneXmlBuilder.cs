using Norraren.NHDomainMapper.Core.Element;
using Norraren.NHDomainMapper.Rendering.ObjectModel;

namespace Norraren.NHDomainMapper.Rendering.Renderers
{
    /// <summary>
    /// Writes a one-to-one element.
    /// </summary>
    public class OneToOneXmlBuilder : XmlBuilderBase<OneToOneElement>
    {
        /// <summary>
        /// Initialize a new builder for a <see cref="OneToOneElement"/>.
        /// </summary>
        public OneToOneXmlBuilder(OneToOneElement element) : base(element) { /* Empty */ }

        /// <summary>
        /// Add the association.
        /// </summary>
        public override void Render(Class clazz)
        {
            OneToOne oneToOne = Member(new OneToOne());
            oneToOne.Cascade = Value(this.element.CascadeBehaviour);
            clazz.Items.Add(oneToOne);
        }
    }
}
