using System.Xml.Serialization;

namespace Norraren.NHDomainMapper.Rendering.ObjectModel
{
    /// <summary>
    /// One-to-one association.
    /// </summary>
    public class OneToOne : Member
    {
        /// <summary>
        /// Cascade behaviour; left out when not set.
        /// </summary>
        [XmlAttribute("cascade")]
        public string Cascade { get; set; }
    }
}
