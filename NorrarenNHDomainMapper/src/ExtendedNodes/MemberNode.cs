using Norraren.NHDomainMapper.Core;

namespace Norraren.NHDomainMapper.ExtendedNodes
{
    /// <summary>
    /// Tree node that shows a <see cref="MemberDefinition"/>, mapped or not.
    /// </summary>
    public class MemberNode : MappableNode
    {
        #region Constants

        /// <summary>
        /// Image of an unmapped member.
        /// </summary>
        public const int UNMAPPED_IMAGE = 6;

        #endregion

        #region Constructor
        /// <summary>
        /// Initialize a new instance of <see cref="MemberNode"/> for a member.
        /// </summary>
        /// <param name="definition">Member shown by the node.</param>
        public MemberNode(MemberDefinition definition) : base(definition, definition.Mapped, UNMAPPED_IMAGE) { /* Empty */ }
        #endregion
    }
}
