using Norraren.NHDomainMapper.Core;
using Norraren.NHDomainMapper.Core.Interface;

namespace Norraren.NHDomainMapper.TaskBox
{
    /// <summary>
    /// Lazy loading of a collection.
    /// </summary>
    public class LazyStrategyTaskbox : TaskboxBase
    {
        #region Constructor
        /// <summary>
        /// Initialize a new instance of <see cref="LazyStrategyTaskbox"/> for an element.
        /// </summary>
        /// <param name="project">Selected project.</param>
        /// <param name="element">Element whose values are edited.</param>
        public LazyStrategyTaskbox(ProjectDefinition project, ILazyStrategy element) : base("Lazy Strategy")
        {
            AddCheck("Lazy", element.Lazy, delegate(bool value) { element.Lazy = value; });
        }
        #endregion
    }
}
