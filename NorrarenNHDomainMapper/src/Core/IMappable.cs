using Norraren.NHDomainMapper.Core.Element;

namespace Norraren.NHDomainMapper.Core
{
    /// <summary>
    /// A definition that can carry a mapping element.
    /// </summary>
    public interface IMappable
    {
        /// <summary>
        /// True while the definition holds a mapping element.
        /// </summary>
        bool Mapped { get; set; }
        /// <summary>
        /// Mapping element of the definition.
        /// </summary>
        ElementBase Element { get; set; }
    }
}
