using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace Dialogs
{
    /// <summary>
    /// 关于对话框：显示产品名称与版本
    /// </summary>
    public class DialogForm : Form
    {
        internal Label infoLabel;
        internal Button okButton;

        public DialogForm()
        {
            this.infoLabel = new Label();
            this.okButton = new Button();
            this.SuspendLayout();
            this.infoLabel.Location = new Point(12, 12);
            this.infoLabel.Size = new Size(256, 48);
            this.infoLabel.TextAlign = ContentAlignment.MiddleCenter;
            // The product name comes from Application and the version from the executing assembly.
            this.infoLabel.Text = Application.ProductName + "\r\n版本 " + Assembly.GetExecutingAssembly().GetName().Version.ToString();
            // X = 102 centres the 75-wide button in the 280-wide client area, since (280 - 75) / 2
            // = 102.5.
            this.okButton.Location = new Point(102, 70);
            this.okButton.Size = new Size(75, 25);
            this.okButton.Text = "确定";
            // DialogResult.OK closes a modal dialog when the button is clicked. AcceptButton lets
            // Enter do the same.
            this.okButton.DialogResult = DialogResult.OK;
            this.AcceptButton = this.okButton;
            this.ClientSize = new Size(280, 106);
            this.Controls.Add(this.infoLabel);
            this.Controls.Add(this.okButton);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "关于 " + Application.ProductName;
            this.ResumeLayout(false);
        }
    }
}
