namespace Norraren.NHDomainMapper.Core
{
    /// <summary>
    /// A definition whose tree node keeps its check state.
    /// </summary>
    public interface IFlaggable
    {
        /// <summary>
        /// True while the definition's node is checked.
        /// </summary>
        bool Check { get; set; }
    }
}
