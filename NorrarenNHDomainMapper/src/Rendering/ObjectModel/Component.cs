using System.Xml.Serialization;

namespace Norraren.NHDomainMapper.Rendering.ObjectModel
{
    /// <summary>
    /// Component: a member whose own members are mapped in it.
    /// </summary>
    public class Component : Class
    {
        /// <summary>
        /// "field" for a field; left out for a property.
        /// </summary>
        [XmlAttribute("access")]
        public string Access { get; set; }
    }
}
