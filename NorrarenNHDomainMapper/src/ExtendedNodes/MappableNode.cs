using System.Drawing;
using System.Windows.Forms;
using Norraren.NHDomainMapper.Core;

namespace Norraren.NHDomainMapper.ExtendedNodes
{
    /// <summary>
    /// Tree node that shows a definition which can be mapped: a mapped one is drawn in black with
    /// the mapped image, an unmapped one in grey with the image deleting its element restores.
    /// </summary>
    public abstract class MappableNode : TreeNode
    {
        #region Constants

        /// <summary>
        /// Image of a mapped class or member.
        /// </summary>
        public const int MAPPED_IMAGE = 4;

        #endregion

        #region Constructor
        /// <summary>
        /// Initialize a new instance of <see cref="MappableNode"/> for a definition.
        /// </summary>
        /// <param name="definition">Definition shown by the node.</param>
        /// <param name="mapped">True when the definition holds a mapping element.</param>
        /// <param name="unmappedImage">Image of the definition while unmapped.</param>
        protected MappableNode(DefinitionBase definition, bool mapped, int unmappedImage) : base(definition.Name)
        {
            this.Tag = definition;
            this.Checked = definition.Check;
            this.ImageIndex = mapped ? MAPPED_IMAGE : unmappedImage;
            this.SelectedImageIndex = this.ImageIndex;
            this.ForeColor = mapped ? Color.Black : Color.Gray;
        }
        #endregion
    }
}
