using System.Collections.Generic;
using System.Xml.Serialization;

namespace Norraren.NHDomainMapper.Rendering.ObjectModel
{
    /// <summary>
    /// Mapped class: identifier first, then version or timestamp, then the other members in the order of the class's members. Components and composite identifiers hold their members the same way.
    /// </summary>
    public class Class
    {
        /// <summary>
        /// Class name with its namespace and assembly.
        /// </summary>
        [XmlAttribute("name")]
        public string Name { get; set; }
        /// <summary>
        /// Table; left out when not set.
        /// </summary>
        [XmlAttribute("table")]
        public string Table { get; set; }
        /// <summary>
        /// Identifier: an <see cref="ObjectModel.Id"/> or a <see cref="CompositeId"/>.
        /// </summary>
        [XmlElement("id", typeof(Id)), XmlElement("composite-id", typeof(CompositeId))]
        public object Id { get; set; }
        /// <summary>
        /// A <see cref="ObjectModel.Version"/> or a <see cref="Timestamp"/>.
        /// </summary>
        [XmlElement("version", typeof(Version)), XmlElement("timestamp", typeof(Timestamp))]
        public object Version { get; set; }
        /// <summary>
        /// The other mapped members.
        /// </summary>
        [XmlElement("property", typeof(Property)), XmlElement("many-to-one", typeof(ManyToOne)), XmlElement("one-to-one", typeof(OneToOne))]
        [XmlElement("component", typeof(Component)), XmlElement("key-property", typeof(KeyProperty))]
        [XmlElement("bag", typeof(Bag)), XmlElement("set", typeof(Set))]
        public List<object> Items { get; set; } = new List<object>();
    }
}
