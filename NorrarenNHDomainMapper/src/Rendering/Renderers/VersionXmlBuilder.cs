using Norraren.NHDomainMapper.Core.Element;
using Norraren.NHDomainMapper.Rendering.ObjectModel;

namespace Norraren.NHDomainMapper.Rendering.Renderers
{
    /// <summary>
    /// Writes a version element.
    /// </summary>
    public class VersionXmlBuilder : XmlBuilderBase<VersionElement>
    {
        /// <summary>
        /// Initialize a new builder for a <see cref="VersionElement"/>.
        /// </summary>
        public VersionXmlBuilder(VersionElement element) : base(element) { /* Empty */ }

        /// <summary>
        /// Write the version.
        /// </summary>
        public override void Render(Class clazz)
        {
            Version version = Member(new Version());
            version.Column = Value(this.element.Column);
            clazz.Version = version;
        }
    }
}
