using System.Xml.Serialization;

namespace Norraren.NHDomainMapper.Rendering.ObjectModel
{
    /// <summary>
    /// Identifier.
    /// </summary>
    public class Id : Member
    {
        /// <summary>
        /// Column name; left out when not set.
        /// </summary>
        [XmlAttribute("column")]
        public string Column { get; set; }
        /// <summary>
        /// Identifier generator; left out when not set.
        /// </summary>
        [XmlElement("generator")]
        public Generator Generator { get; set; }
    }
}
