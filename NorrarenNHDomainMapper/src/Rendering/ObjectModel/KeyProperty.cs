using System.Xml.Serialization;

namespace Norraren.NHDomainMapper.Rendering.ObjectModel
{
    /// <summary>
    /// Property of a composite identifier.
    /// </summary>
    public class KeyProperty : Member
    {
        /// <summary>
        /// Column name; left out when not set.
        /// </summary>
        [XmlAttribute("column")]
        public string Column { get; set; }
    }
}
