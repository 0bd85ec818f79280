namespace Norraren.NHDomainMapper.Core.Interface
{
    /// <summary>
    /// Kinds of one-to-many collection that are mapped without an index column.
    /// </summary>
    public enum CollectionType
    {
        /// <summary>
        /// Unordered collection that may hold duplicates.
        /// </summary>
        Bag,
        /// <summary>
        /// Collection without duplicates.
        /// </summary>
        Set
    }
}
