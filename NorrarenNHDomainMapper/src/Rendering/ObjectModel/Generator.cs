using System.Xml.Serialization;

namespace Norraren.NHDomainMapper.Rendering.ObjectModel
{
    /// <summary>
    /// Identifier generator.
    /// </summary>
    public class Generator
    {
        /// <summary>
        /// Generator class, for example native.
        /// </summary>
        [XmlAttribute("class")]
        public string Class { get; set; }
    }
}
