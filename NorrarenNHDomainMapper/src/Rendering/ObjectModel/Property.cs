using System.Xml.Serialization;

namespace Norraren.NHDomainMapper.Rendering.ObjectModel
{
    /// <summary>
    /// Property mapped to a column.
    /// </summary>
    public class Property : Member
    {
        /// <summary>
        /// Column name; left out when not set.
        /// </summary>
        [XmlAttribute("column")]
        public string Column { get; set; }
    }
}
