using System.Xml.Serialization;

namespace Norraren.NHDomainMapper.Rendering.ObjectModel
{
    /// <summary>
    /// Many-to-one association.
    /// </summary>
    public class ManyToOne : Member
    {
        /// <summary>
        /// Column name; left out when not set.
        /// </summary>
        [XmlAttribute("column")]
        public string Column { get; set; }
        /// <summary>
        /// Cascade behaviour; left out when not set.
        /// </summary>
        [XmlAttribute("cascade")]
        public string Cascade { get; set; }
    }
}
