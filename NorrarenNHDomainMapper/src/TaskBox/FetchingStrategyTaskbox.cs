using System.Windows.Forms;
using Norraren.NHDomainMapper.Core;
using Norraren.NHDomainMapper.Core.Interface;

namespace Norraren.NHDomainMapper.TaskBox
{
    /// <summary>
    /// How a collection is fetched.
    /// </summary>
    public class FetchingStrategyTaskbox : TaskboxBase
    {
        #region Constructor
        /// <summary>
        /// Initialize a new instance of <see cref="FetchingStrategyTaskbox"/> for an element.
        /// </summary>
        /// <param name="project">Selected project.</param>
        /// <param name="element">Element whose values are edited.</param>
        public FetchingStrategyTaskbox(ProjectDefinition project, IFetchingStrategy element) : base("Fetching Strategy")
        {
            AddCombo("Fetch", element.FetchingStrategy, new string[] { "select", "join", "subselect" }, delegate(string value) { element.FetchingStrategy = value; });
            NumericUpDown batchSizeBox = new NumericUpDown();
            batchSizeBox.Maximum = int.MaxValue;
            batchSizeBox.Value = element.BatchSize;
            batchSizeBox.ValueChanged += delegate { element.BatchSize = (int)batchSizeBox.Value; };
            AddRow("Batch size", batchSizeBox);
        }
        #endregion
    }
}
