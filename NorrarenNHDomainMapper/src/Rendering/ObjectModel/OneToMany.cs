using System.Xml.Serialization;

namespace Norraren.NHDomainMapper.Rendering.ObjectModel
{
    /// <summary>
    /// Class of the items of a one-to-many collection.
    /// </summary>
    public class OneToMany
    {
        /// <summary>
        /// Item class with its namespace and assembly.
        /// </summary>
        [XmlAttribute("class")]
        public string Class { get; set; }
    }
}
