using System.Drawing;
using System.Windows.Forms;
using Norraren.NHDomainMapper.Core;

namespace Norraren.NHDomainMapper.ExtendedNodes
{
    /// <summary>
    /// Tree node that shows a <see cref="MemberDefinition"/>, mapped or not.
    /// </summary>
    public class MemberNode : TreeNode
    {
        #region Constants

        /// <summary>
        /// Image of a mapped member.
        /// </summary>
        public const int MAPPED_IMAGE = 4;
        /// <summary>
        /// Image of an unmapped member, the one deleting its element restores.
        /// </summary>
        public const int UNMAPPED_IMAGE = 6;

        #endregion

        #region Constructor
        /// <summary>
        /// Initialize a new instance of <see cref="MemberNode"/> for a member: a mapped one is drawn in black
        /// with the mapped image, an unmapped one in grey.
        /// </summary>
        /// <param name="definition">Member shown by the node.</param>
        public MemberNode(MemberDefinition definition) : base(definition.Name)
        {
            this.Tag = definition;
            this.Checked = definition.Check;
            this.ImageIndex = definition.Mapped ? MAPPED_IMAGE : UNMAPPED_IMAGE;
            this.SelectedImageIndex = this.ImageIndex;
            this.ForeColor = definition.Mapped ? Color.Black : Color.Gray;
        }
        #endregion
    }
}
