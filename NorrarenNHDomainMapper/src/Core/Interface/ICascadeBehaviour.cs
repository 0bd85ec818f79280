namespace Norraren.NHDomainMapper.Core.Interface
{
    /// <summary>
    /// Operations cascaded from parent to associated objects.
    /// </summary>
    public interface ICascadeBehaviour
    {
        /// <summary>
        /// Cascade behaviour.
        /// </summary>
        string CascadeBehaviour { get; set; }
    }
}
