namespace Norraren.NHDomainMapper.Core.Interface
{
    /// <summary>
    /// SQL clauses a collection is loaded with.
    /// </summary>
    public interface ICollectionClauses
    {
        /// <summary>
        /// WHERE clause appended to the select statement that loads the collection.
        /// </summary>
        string Where { get; set; }
        /// <summary>
        /// Sort of the collection.
        /// </summary>
        string Sort { get; set; }
        /// <summary>
        /// ORDER BY clause appended to the select statement that loads the collection.
        /// </summary>
        string OrderBy { get; set; }
    }
}
