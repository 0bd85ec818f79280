using System.Xml.Serialization;

namespace Norraren.NHDomainMapper.Rendering.ObjectModel
{
    /// <summary>
    /// Timestamp, for optimistic locking.
    /// </summary>
    public class Timestamp : Member
    {
        /// <summary>
        /// Column name; left out when not set.
        /// </summary>
        [XmlAttribute("column")]
        public string Column { get; set; }
    }
}
