using Norraren.NHDomainMapper.Core;

namespace Norraren.NHDomainMapper.ExtendedNodes
{
    /// <summary>
    /// Tree node that shows a <see cref="ClassDefinition"/>, mapped or not.
    /// </summary>
    public class ClassNode : MappableNode
    {
        #region Constants

        /// <summary>
        /// Image of an unmapped class.
        /// </summary>
        public const int UNMAPPED_IMAGE = 8;

        #endregion

        #region Constructor
        /// <summary>
        /// Initialize a new instance of <see cref="ClassNode"/> for a class.
        /// </summary>
        /// <param name="definition">Class shown by the node.</param>
        public ClassNode(ClassDefinition definition) : base(definition, definition.Mapped, UNMAPPED_IMAGE) { /* Empty */ }
        #endregion
    }
}
