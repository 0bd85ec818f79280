using System.Collections.Generic;
using System.Xml.Serialization;

namespace Norraren.NHDomainMapper.Rendering.ObjectModel
{
    /// <summary>
    /// Key of a collection.
    /// </summary>
    public class Key
    {
        /// <summary>
        /// Key columns.
        /// </summary>
        [XmlElement("column")]
        public List<Column> Columns { get; set; } = new List<Column>();
    }
}
