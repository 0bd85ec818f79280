using Norraren.NHDomainMapper.Core;
using Norraren.NHDomainMapper.Core.Interface;

namespace Norraren.NHDomainMapper.TaskBox
{
    /// <summary>
    /// The collection's name, and the member and item type it maps.
    /// </summary>
    public class OneToManyCollectionElementTaskbox : TaskboxBase
    {
        #region Constructor
        /// <summary>
        /// Initialize a new instance of <see cref="OneToManyCollectionElementTaskbox"/> for an element.
        /// </summary>
        /// <param name="project">Selected project.</param>
        /// <param name="element">Element whose values are edited.</param>
        public OneToManyCollectionElementTaskbox(ProjectDefinition project, IOneToManyCollectionElement element) : base("Collection")
        {
            AddInfo("Name", element.Name);
            AddInfo("Member type", element.AssociatedType == null ? string.Empty : element.AssociatedType.Name);
            AddInfo("Item type", element.ItemType == null ? string.Empty : element.ItemType.FullName);
        }
        #endregion
    }
}
