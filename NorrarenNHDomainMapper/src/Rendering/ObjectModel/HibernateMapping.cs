using System.Collections.Generic;
using System.Xml.Serialization;

namespace Norraren.NHDomainMapper.Rendering.ObjectModel
{
    /// <summary>
    /// Root of an NHibernate 2.2 mapping document, written with the mapping namespace as default namespace.
    /// </summary>
    [XmlRoot("hibernate-mapping")]
    public class HibernateMapping
    {
        /// <summary>
        /// Mapping namespace, given to XmlSerializer as default namespace.
        /// </summary>
        public const string NAMESPACE = "urn:nhibernate-mapping-2.2";

        /// <summary>
        /// Default cascade; left out when not set.
        /// </summary>
        [XmlAttribute("default-cascade")]
        public string DefaultCascade { get; set; }
        /// <summary>
        /// Default lazy loading.
        /// </summary>
        [XmlAttribute("default-lazy")]
        public bool DefaultLazy { get; set; }
        /// <summary>
        /// Auto-import of class names into queries.
        /// </summary>
        [XmlAttribute("auto-import")]
        public bool AutoImport { get; set; }
        /// <summary>
        /// Mapped classes.
        /// </summary>
        [XmlElement("class")]
        public List<Class> Classes { get; set; } = new List<Class>();
    }
}
