using System.Collections.Generic;

namespace Norraren.NHDomainMapper.Core.Interface
{
    /// <summary>
    /// Table and key columns of a collection.
    /// </summary>
    public interface ICollectionTableColumn
    {
        /// <summary>
        /// Table name which is the container of collection elements.
        /// </summary>
        string Table { get; set; }
        /// <summary>
        /// Column mapping for collection elements.
        /// </summary>
        List<string> Columns { get; set; }
        /// <summary>
        /// Primary table name where collection resides.
        /// </summary>
        string PrimaryTable { get; }
    }
}
