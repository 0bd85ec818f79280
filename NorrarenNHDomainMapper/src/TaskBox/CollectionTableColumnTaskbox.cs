using Norraren.NHDomainMapper.Core;
using Norraren.NHDomainMapper.Core.Interface;

namespace Norraren.NHDomainMapper.TaskBox
{
    /// <summary>
    /// Table of a collection and its key columns, offered from the project's database schema.
    /// </summary>
    public class CollectionTableColumnTaskbox : TaskboxBase
    {
        #region Constructor
        /// <summary>
        /// Initialize a new instance of <see cref="CollectionTableColumnTaskbox"/> for an element.
        /// </summary>
        /// <param name="project">Selected project.</param>
        /// <param name="element">Element whose values are edited.</param>
        public CollectionTableColumnTaskbox(ProjectDefinition project, ICollectionTableColumn element) : base("Table and Key Columns")
        {
            AddCombo("Table", element.Table, TableNames(project), delegate(string value) { element.Table = value; });
            // Key columns are typed or picked one after another, separated by commas.
            AddCombo("Key columns", string.Join(", ", element.Columns.ToArray()), ColumnNames(project), delegate(string value)
            {
                element.Columns.Clear();
                foreach (string column in value.Split(','))
                {
                    if (column.Trim() != string.Empty)
                        element.Columns.Add(column.Trim());
                }
            });
        }
        #endregion
    }
}
