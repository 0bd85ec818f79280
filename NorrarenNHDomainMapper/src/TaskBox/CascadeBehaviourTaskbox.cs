using Norraren.NHDomainMapper.Core;
using Norraren.NHDomainMapper.Core.Interface;

namespace Norraren.NHDomainMapper.TaskBox
{
    /// <summary>
    /// Operations cascaded to associated objects.
    /// </summary>
    public class CascadeBehaviourTaskbox : TaskboxBase
    {
        #region Constructor
        /// <summary>
        /// Initialize a new instance of <see cref="CascadeBehaviourTaskbox"/> for an element.
        /// </summary>
        /// <param name="project">Selected project.</param>
        /// <param name="element">Element whose values are edited.</param>
        public CascadeBehaviourTaskbox(ProjectDefinition project, ICascadeBehaviour element) : base("Cascade Behaviour")
        {
            AddCombo("Cascade", element.CascadeBehaviour, new string[] { "none", "all", "save-update", "delete", "delete-orphan", "all-delete-orphan" }, delegate(string value) { element.CascadeBehaviour = value; });
        }
        #endregion
    }
}
