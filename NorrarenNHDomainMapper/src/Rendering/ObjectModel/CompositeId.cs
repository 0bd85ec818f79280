using System.Xml.Serialization;

namespace Norraren.NHDomainMapper.Rendering.ObjectModel
{
    /// <summary>
    /// Composite identifier: a member whose own members make up the identifier.
    /// </summary>
    public class CompositeId : Class
    {
        /// <summary>
        /// "field" for a field; left out for a property.
        /// </summary>
        [XmlAttribute("access")]
        public string Access { get; set; }
    }
}
