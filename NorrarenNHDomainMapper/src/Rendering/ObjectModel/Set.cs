using System.Xml.Serialization;

namespace Norraren.NHDomainMapper.Rendering.ObjectModel
{
    /// <summary>
    /// One-to-many collection written as a set.
    /// </summary>
    public class Set : Bag
    {
        /// <summary>
        /// Sort; left out when not set.
        /// </summary>
        [XmlAttribute("sort")]
        public string Sort { get; set; }
    }
}
