using System.Xml.Serialization;

namespace Norraren.NHDomainMapper.Rendering.ObjectModel
{
    /// <summary>
    /// One-to-many collection written as a bag.
    /// </summary>
    public class Bag : Member
    {
        /// <summary>
        /// Table; left out when not set.
        /// </summary>
        [XmlAttribute("table")]
        public string Table { get; set; }
        /// <summary>
        /// True when the other side owns the association.
        /// </summary>
        [XmlAttribute("inverse")]
        public bool Inverse { get; set; }
        /// <summary>
        /// Lazy loading.
        /// </summary>
        [XmlAttribute("lazy")]
        public bool Lazy { get; set; }
        /// <summary>
        /// Cascade behaviour; left out when not set.
        /// </summary>
        [XmlAttribute("cascade")]
        public string Cascade { get; set; }
        /// <summary>
        /// Fetching strategy; left out when not set.
        /// </summary>
        [XmlAttribute("fetch")]
        public string Fetch { get; set; }
        /// <summary>
        /// Batch size; left out when zero.
        /// </summary>
        [XmlAttribute("batch-size")]
        public string BatchSize { get; set; }
        /// <summary>
        /// WHERE clause; left out when not set.
        /// </summary>
        [XmlAttribute("where")]
        public string Where { get; set; }
        /// <summary>
        /// ORDER BY clause; left out when not set.
        /// </summary>
        [XmlAttribute("order-by")]
        public string OrderBy { get; set; }
        /// <summary>
        /// Custom persister; left out when not set.
        /// </summary>
        [XmlAttribute("persister")]
        public string Persister { get; set; }
        /// <summary>
        /// Generic collection flag.
        /// </summary>
        [XmlAttribute("generic")]
        public bool Generic { get; set; }
        /// <summary>
        /// IUserCollectionType class; left out when not set.
        /// </summary>
        [XmlAttribute("collection-type")]
        public string CollectionType { get; set; }
        /// <summary>
        /// Key columns.
        /// </summary>
        [XmlElement("key")]
        public Key Key { get; set; } = new Key();
        /// <summary>
        /// Item class.
        /// </summary>
        [XmlElement("one-to-many")]
        public OneToMany OneToMany { get; set; } = new OneToMany();
    }
}
