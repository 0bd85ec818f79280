namespace Norraren.NHDomainMapper.Core.Interface
{
    /// <summary>
    /// Mapping defaults of a project.
    /// </summary>
    public interface IProject
    {
        /// <summary>
        /// Default cascading of sub-elements.
        /// </summary>
        string CascadeDefault { get; set; }
        /// <summary>
        /// Default lazy initialization of sub-elements.
        /// </summary>
        bool LazyDefault { get; set; }
        /// <summary>
        /// Auto-import mapping option.
        /// </summary>
        bool AutoImport { get; set; }
    }
}
