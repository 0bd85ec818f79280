using Norraren.NHDomainMapper.Core;
using Norraren.NHDomainMapper.Core.Interface;

namespace Norraren.NHDomainMapper.TaskBox
{
    /// <summary>
    /// SQL clauses a collection is loaded with.
    /// </summary>
    public class CollectionClausesTaskbox : TaskboxBase
    {
        #region Constructor
        /// <summary>
        /// Initialize a new instance of <see cref="CollectionClausesTaskbox"/> for an element.
        /// </summary>
        /// <param name="project">Selected project.</param>
        /// <param name="element">Element whose values are edited.</param>
        public CollectionClausesTaskbox(ProjectDefinition project, ICollectionClauses element) : base("Clauses")
        {
            AddText("Where", element.Where, delegate(string value) { element.Where = value; });
            AddText("Sort", element.Sort, delegate(string value) { element.Sort = value; });
            AddText("Order by", element.OrderBy, delegate(string value) { element.OrderBy = value; });
        }
        #endregion
    }
}
