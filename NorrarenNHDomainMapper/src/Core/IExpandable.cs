namespace Norraren.NHDomainMapper.Core
{
    /// <summary>
    /// A definition whose tree node keeps its expanded state.
    /// </summary>
    public interface IExpandable
    {
        /// <summary>
        /// True while the definition's node is expanded.
        /// </summary>
        bool Expanded { get; set; }
    }
}
