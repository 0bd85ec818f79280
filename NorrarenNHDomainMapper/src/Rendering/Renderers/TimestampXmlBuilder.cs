using Norraren.NHDomainMapper.Core.Element;
using Norraren.NHDomainMapper.Rendering.ObjectModel;

namespace Norraren.NHDomainMapper.Rendering.Renderers
{
    /// <summary>
    /// Writes a timestamp element.
    /// </summary>
    public class TimestampXmlBuilder : XmlBuilderBase<TimestampElement>
    {
        /// <summary>
        /// Initialize a new builder for a <see cref="TimestampElement"/>.
        /// </summary>
        public TimestampXmlBuilder(TimestampElement element) : base(element) { /* Empty */ }

        /// <summary>
        /// Write the timestamp.
        /// </summary>
        public override void Render(Class clazz)
        {
            Timestamp timestamp = Member(new Timestamp());
            timestamp.Column = Value(this.element.Column);
            clazz.Version = timestamp;
        }
    }
}
