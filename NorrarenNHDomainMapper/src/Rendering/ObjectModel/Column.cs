using System.Xml.Serialization;

namespace Norraren.NHDomainMapper.Rendering.ObjectModel
{
    /// <summary>
    /// Column.
    /// </summary>
    public class Column
    {
        /// <summary>
        /// Column name.
        /// </summary>
        [XmlAttribute("name")]
        public string Name { get; set; }
    }
}
