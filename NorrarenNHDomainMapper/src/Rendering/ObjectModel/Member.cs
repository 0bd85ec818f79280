using System.Xml.Serialization;

namespace Norraren.NHDomainMapper.Rendering.ObjectModel
{
    /// <summary>
    /// Mapped member: its name and, for a field, its access.
    /// </summary>
    public abstract class Member
    {
        /// <summary>
        /// Member name.
        /// </summary>
        [XmlAttribute("name")]
        public string Name { get; set; }
        /// <summary>
        /// "field" for a field; left out for a property.
        /// </summary>
        [XmlAttribute("access")]
        public string Access { get; set; }
    }
}
