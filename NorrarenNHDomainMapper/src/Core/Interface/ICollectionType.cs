namespace Norraren.NHDomainMapper.Core.Interface
{
    /// <summary>
    /// Kind and handling of a collection.
    /// </summary>
    public interface ICollectionType
    {
        /// <summary>
        /// Type of collection.
        /// </summary>
        CollectionType Type { get; set; }
        /// <summary>
        /// Custom persister for collection.
        /// </summary>
        string Persister { get; set; }
        /// <summary>
        /// True when the other side of the association owns the relationship.
        /// </summary>
        bool Inverse { get; set; }
        /// <summary>
        /// Generic collection flag.
        /// </summary>
        bool Generic { get; set; }
        /// <summary>
        /// Classname of class implementing IUserCollectionType for this collection.
        /// </summary>
        string Classname { get; set; }
    }
}
