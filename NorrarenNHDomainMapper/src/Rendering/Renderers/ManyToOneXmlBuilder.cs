using Norraren.NHDomainMapper.Core.Element;
using Norraren.NHDomainMapper.Rendering.ObjectModel;

namespace Norraren.NHDomainMapper.Rendering.Renderers
{
    /// <summary>
    /// Writes a many-to-one element.
    /// </summary>
    public class ManyToOneXmlBuilder : XmlBuilderBase<ManyToOneElement>
    {
        /// <summary>
        /// Initialize a new builder for a <see cref="ManyToOneElement"/>.
        /// </summary>
        public ManyToOneXmlBuilder(ManyToOneElement element) : base(element) { /* Empty */ }

        /// <summary>
        /// Add the association.
        /// </summary>
        public override void Render(Class clazz)
        {
            ManyToOne manyToOne = Member(new ManyToOne());
            manyToOne.Column = Value(this.element.Column);
            manyToOne.Cascade = Value(this.element.CascadeBehaviour);
            clazz.Items.Add(manyToOne);
        }
    }
}
