namespace Norraren.NHDomainMapper.Core.Interface
{
    /// <summary>
    /// How an association is fetched.
    /// </summary>
    public interface IFetchingStrategy
    {
        /// <summary>
        /// Fetching strategy.
        /// </summary>
        string FetchingStrategy { get; set; }
        /// <summary>
        /// Number of entities or collections brought in at once; zero when not chosen.
        /// </summary>
        int BatchSize { get; set; }
    }
}
