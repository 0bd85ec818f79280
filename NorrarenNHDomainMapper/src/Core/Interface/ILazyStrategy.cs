namespace Norraren.NHDomainMapper.Core.Interface
{
    /// <summary>
    /// Lazy loading of an association.
    /// </summary>
    public interface ILazyStrategy
    {
        /// <summary>
        /// True when loaded lazily, when first accessed.
        /// </summary>
        bool Lazy { get; set; }
    }
}
