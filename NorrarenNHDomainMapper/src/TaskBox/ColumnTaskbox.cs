using Norraren.NHDomainMapper.Core;
using Norraren.NHDomainMapper.Core.Element;
using Norraren.NHDomainMapper.Core.Interface;

namespace Norraren.NHDomainMapper.TaskBox
{
    /// <summary>
    /// Column of a member; for an identifier, also its generator.
    /// </summary>
    public class ColumnTaskbox : TaskboxBase
    {
        #region Constructor
        /// <summary>
        /// Initialize a new instance of <see cref="ColumnTaskbox"/> for an element.
        /// </summary>
        /// <param name="project">Selected project.</param>
        /// <param name="element">Element whose values are edited.</param>
        public ColumnTaskbox(ProjectDefinition project, IColumn element) : base("Column")
        {
            AddCombo("Column", element.Column, ColumnNames(project), delegate(string value) { element.Column = value; });
            if (element is IdElement)
            {
                IdElement id = (IdElement)element;
                AddCombo("Generator", id.Generator, new string[] { "native", "identity", "sequence", "hilo", "increment", "guid", "guid.comb", "assigned" }, delegate(string value) { id.Generator = value; });
            }
        }
        #endregion
    }
}
