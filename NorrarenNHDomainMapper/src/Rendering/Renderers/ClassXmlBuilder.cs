using Norraren.NHDomainMapper.Core.Element;
using Norraren.NHDomainMapper.Rendering.ObjectModel;

namespace Norraren.NHDomainMapper.Rendering.Renderers
{
    /// <summary>
    /// Writes a class element.
    /// </summary>
    public class ClassXmlBuilder : XmlBuilderBase<ClassElement>
    {
        /// <summary>
        /// Initialize a new builder for a <see cref="ClassElement"/>.
        /// </summary>
        public ClassXmlBuilder(ClassElement element) : base(element) { /* Empty */ }

        /// <summary>
        /// Write the table of the class.
        /// </summary>
        public override void Render(Class clazz)
        {
            clazz.Table = Value(this.element.Table);
        }
    }
}
