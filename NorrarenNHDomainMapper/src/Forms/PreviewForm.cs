using System.Drawing;
using System.Windows.Forms;

namespace Norraren.NHDomainMapper.Forms
{
    /// <summary>
    /// Window that shows a generated mapping document, read-only.
    /// </summary>
    public class PreviewForm : Form
    {
        // Fields
        private TextBox _mappingTextBox;

        #region Constructor
        /// <summary>
        /// Initialize a new instance of <see cref="PreviewForm"/>.
        /// </summary>
        public PreviewForm()
        {
            this._mappingTextBox = new TextBox();
            this._mappingTextBox.Multiline = true;
            this._mappingTextBox.ReadOnly = true;
            this._mappingTextBox.ScrollBars = ScrollBars.Both;
            this._mappingTextBox.WordWrap = false;
            this._mappingTextBox.Font = new Font(FontFamily.GenericMonospace, 9F);
            this._mappingTextBox.Dock = DockStyle.Fill;
            this.Controls.Add(this._mappingTextBox);
            this.ClientSize = new Size(700, 500);
            this.Text = "Hbm.Xml Mapping Preview";
        }
        #endregion

        /// <summary>
        /// Mapping document shown.
        /// </summary>
        public string MappingText
        {
            get { return this._mappingTextBox.Text; }
            set { this._mappingTextBox.Text = value; }
        }
    }
}
