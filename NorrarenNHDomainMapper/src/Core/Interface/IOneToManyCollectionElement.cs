using System;

namespace Norraren.NHDomainMapper.Core.Interface
{
    /// <summary>
    /// One-to-many collection mapped to a member.
    /// </summary>
    public interface IOneToManyCollectionElement : IMemberAssociable
    {
        /// <summary>
        /// Collection name.
        /// </summary>
        string Name { get; }
        /// <summary>
        /// Type of the items of the mapped member's collection type.
        /// </summary>
        Type ItemType { get; }
    }
}
