namespace Norraren.NHDomainMapper.Core.Interface
{
    /// <summary>
    /// An element whose value is a column.
    /// </summary>
    public interface IColumn
    {
        /// <summary>
        /// Column name.
        /// </summary>
        string Column { get; set; }
    }
}
