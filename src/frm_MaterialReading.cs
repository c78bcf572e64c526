/*
 * Shows a window filled by one rich text box, which gets its text from an embedded resource when
 * the form loads; InitializeComponent builds the box and hooks that Load handler.
 */
namespace mibeRex
{
    using System;
    using System.Drawing;
    using System.Resources;
    using System.Windows.Forms;

    public class frm_MaterialReading : Form
    {

        internal RichTextBox AsciiTextBox;

        private System.ComponentModel.IContainer components;

        public frm_MaterialReading()
        {
            InitializeComponent();
        }

        #region Methods
        /// <summary>
        /// Runs on Load, replacing the empty text set during construction.
        /// </summary>
        private void frm_MaterialReading_Load(object sender, EventArgs e)
        {
            AsciiTextBox.Text = Properties.Resources.ascii码对照表;
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The box is docked to fill the client area and capped at 0x100000 (1,048,576) characters.
        /// </summary>
        private void InitializeComponent() {
            AsciiTextBox = new RichTextBox();
            base.SuspendLayout();
            AsciiTextBox.BackColor = Color.FromArgb(0xff, 0xff, 0xc0);
            AsciiTextBox.Dock = DockStyle.Fill;
            AsciiTextBox.ImeMode = ImeMode.NoControl;
            AsciiTextBox.Location = new Point(0, 0);
            AsciiTextBox.MaxLength = 0x100000;
            AsciiTextBox.Name = StringTable.StringDecoder.Decode(4248);
            AsciiTextBox.ScrollBars = RichTextBoxScrollBars.ForcedVertical;
            AsciiTextBox.Size = new Size(0x315, 0x1f8);
            AsciiTextBox.TabIndex = 0x24;
            AsciiTextBox.Text = "";
            AutoScaleDimensions = new SizeF(6f, 12f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(0x315, 0x1f8);
            Controls.Add(AsciiTextBox);
            Name = StringTable.StringDecoder.Decode(4272);
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = StringTable.StringDecoder.Decode(4272);
            Load += new System.EventHandler(frm_MaterialReading_Load);
            base.ResumeLayout(false);
        }
        #endregion
    }
}
