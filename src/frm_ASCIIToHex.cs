using System;
using System.Drawing;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using System.IO.Ports;
using System.Drawing.Imaging;
using System.Text.RegularExpressions;
namespace mibeRex
{
	public class frm_ASCIIToHex : Form
	{
		String strTitle;
		public frm_ASCIIToHex()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
		}
		
		 void Button_Clear_Click(object sender, System.EventArgs e)
        {
            txt_ASCII.Text = "";
        }

        /// <summary>
        /// Any exception is shown in a message box instead of leaving the handler.
        /// </summary>
        private void Button_AsciiToHex_Click(object sender, System.EventArgs e)
        {

            try
            {
                this.txt_Hex.Text = AsciiToHexString(txt_ASCII.Text);
            }
            catch (System.Exception ee)
            {
                MessageBox.Show(ee.Message);
            }
        }

         /// <summary>
         /// Each character becomes two uppercase hex digits and a space, e.g. "AB" -&gt; "41 42 ",
         /// with a trailing space. Empty input returns "". ASCIIEncoding turns characters outside
         /// 0x00-0x7F into '?' (3F).
         /// </summary>
         String AsciiToHexString(String data)
        {
            if (data.Length > 0)
            {
                byte[] bytes;
                bytes = (new System.Text.ASCIIEncoding()).GetBytes(data);
                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                int i = 0;
                for (i = 0; (i < bytes.Length); i++)
                {
                    // X2 pads to two digits, so byte 10 prints as "0A" and every token has a fixed
                    // width.
                    sb.AppendFormat("{0:X2} ", bytes[i]);
                }
                return sb.ToString();
            }
            else
            {
                return "";
            }
        }

         void Button_HexToAscii_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Line breaks become spaces, so hex spread over several lines splits into tokens
                // as if it were on one line.
                System.Text.RegularExpressions.Regex rex = new Regex(@"\r?\n", RegexOptions.Multiline);
                string str;
                str = rex.Replace(txt_Hex.Text, " ");
                string[] strArray;
                byte[] bytes;

                // RemoveEmptyEntries lets runs of spaces, e.g. "41   42", still give exactly two
                // tokens.
                strArray = str.Trim().Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                bytes = new byte[strArray.Length];
                // Whitespace-only input leaves the ASCII box unchanged.
                if (str.Trim().Length > 0)
                {

                    // Convert the number expressed in base-16 to an integer.
                    int i = 0;
                    for (i = 0; (i < strArray.Length); i++)
                    {

                        // A token that is not hex or is above FF throws here. The message box
                        // shows the error and the ASCII box keeps its old text. Bytes above 7F
                        // decode as '?'.
                        bytes[i] = Convert.ToByte(strArray[i], 16);
                    }
                    txt_ASCII.Text = (new System.Text.ASCIIEncoding()).GetString(bytes);
                }
            }
            catch (System.Exception ee)
            {
                MessageBox.Show(ee.Message);
            }


        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_ASCIIToHex));
            this.panel_Buttons = new System.Windows.Forms.Panel();
            this.TLP_Buttons = new System.Windows.Forms.TableLayoutPanel();
            this.Button_Clear = new System.Windows.Forms.Button();
            this.Button_AsciiToHex = new System.Windows.Forms.Button();
            this.Button_HexToAscii = new System.Windows.Forms.Button();
            this.SplitMain = new System.Windows.Forms.SplitContainer();
            this.group_left = new System.Windows.Forms.GroupBox();
            this.txt_ASCII = new System.Windows.Forms.TextBox();
            this.group_Right = new System.Windows.Forms.GroupBox();
            this.txt_Hex = new System.Windows.Forms.TextBox();
            this.panel_Buttons.SuspendLayout();
            this.TLP_Buttons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SplitMain)).BeginInit();
            this.SplitMain.Panel1.SuspendLayout();
            this.SplitMain.Panel2.SuspendLayout();
            this.SplitMain.SuspendLayout();
            this.group_left.SuspendLayout();
            this.group_Right.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_Buttons
            // 
            this.panel_Buttons.Controls.Add(this.TLP_Buttons);
            this.panel_Buttons.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_Buttons.Location = new System.Drawing.Point(0, 0);
            this.panel_Buttons.Margin = new System.Windows.Forms.Padding(2);
            this.panel_Buttons.Name = "panel_Buttons";
            this.panel_Buttons.Size = new System.Drawing.Size(503, 40);
            this.panel_Buttons.TabIndex = 0;
            // 
            // TLP_Buttons
            // 
            this.TLP_Buttons.ColumnCount = 3;
            this.TLP_Buttons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.TLP_Buttons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.TLP_Buttons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.TLP_Buttons.Controls.Add(this.Button_Clear, 0, 0);
            this.TLP_Buttons.Controls.Add(this.Button_AsciiToHex, 1, 0);
            this.TLP_Buttons.Controls.Add(this.Button_HexToAscii, 2, 0);
            this.TLP_Buttons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TLP_Buttons.Location = new System.Drawing.Point(0, 0);
            this.TLP_Buttons.Margin = new System.Windows.Forms.Padding(2);
            this.TLP_Buttons.Name = "TLP_Buttons";
            this.TLP_Buttons.RowCount = 1;
            this.TLP_Buttons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TLP_Buttons.Size = new System.Drawing.Size(503, 40);
            this.TLP_Buttons.TabIndex = 0;
            // 
            // Button_Clear
            // 
            this.Button_Clear.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Button_Clear.Location = new System.Drawing.Point(2, 2);
            this.Button_Clear.Margin = new System.Windows.Forms.Padding(2);
            this.Button_Clear.Name = "Button_Clear";
            this.Button_Clear.Size = new System.Drawing.Size(163, 36);
            this.Button_Clear.TabIndex = 0;
            this.Button_Clear.Text = "清空";
            this.Button_Clear.UseVisualStyleBackColor = true;
            this.Button_Clear.Click += new System.EventHandler(this.Button_Clear_Click);
            // 
            // Button_AsciiToHex
            // 
            this.Button_AsciiToHex.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.Button_AsciiToHex.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Button_AsciiToHex.Location = new System.Drawing.Point(169, 2);
            this.Button_AsciiToHex.Margin = new System.Windows.Forms.Padding(2);
            this.Button_AsciiToHex.Name = "Button_AsciiToHex";
            this.Button_AsciiToHex.Size = new System.Drawing.Size(163, 36);
            this.Button_AsciiToHex.TabIndex = 1;
            this.Button_AsciiToHex.Text = "字符->二进制";
            this.Button_AsciiToHex.UseVisualStyleBackColor = false;
            this.Button_AsciiToHex.Click += new System.EventHandler(this.Button_AsciiToHex_Click);
            // 
            // Button_HexToAscii
            // 
            this.Button_HexToAscii.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.Button_HexToAscii.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Button_HexToAscii.Location = new System.Drawing.Point(336, 2);
            this.Button_HexToAscii.Margin = new System.Windows.Forms.Padding(2);
            this.Button_HexToAscii.Name = "Button_HexToAscii";
            this.Button_HexToAscii.Size = new System.Drawing.Size(165, 36);
            this.Button_HexToAscii.TabIndex = 2;
            this.Button_HexToAscii.Text = "二进制->字符";
            this.Button_HexToAscii.UseVisualStyleBackColor = false;
            this.Button_HexToAscii.Click += new System.EventHandler(this.Button_HexToAscii_Click);
            // 
            // SplitMain
            // 
            this.SplitMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.SplitMain.Location = new System.Drawing.Point(0, 40);
            this.SplitMain.Margin = new System.Windows.Forms.Padding(2);
            this.SplitMain.Name = "SplitMain";
            // 
            // SplitMain.Panel1
            // 
            this.SplitMain.Panel1.Controls.Add(this.group_left);
            // 
            // SplitMain.Panel2
            // 
            this.SplitMain.Panel2.Controls.Add(this.group_Right);
            this.SplitMain.Size = new System.Drawing.Size(503, 373);
            this.SplitMain.SplitterDistance = 250;
            this.SplitMain.SplitterWidth = 3;
            this.SplitMain.TabIndex = 1;
            // 
            // group_left
            // 
            this.group_left.Controls.Add(this.txt_ASCII);
            this.group_left.Dock = System.Windows.Forms.DockStyle.Fill;
            this.group_left.Location = new System.Drawing.Point(0, 0);
            this.group_left.Margin = new System.Windows.Forms.Padding(2);
            this.group_left.Name = "group_left";
            this.group_left.Padding = new System.Windows.Forms.Padding(2);
            this.group_left.Size = new System.Drawing.Size(250, 373);
            this.group_left.TabIndex = 0;
            this.group_left.TabStop = false;
            this.group_left.Text = "字符数据";
            // 
            // txt_ASCII
            // 
            this.txt_ASCII.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txt_ASCII.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txt_ASCII.Location = new System.Drawing.Point(2, 16);
            this.txt_ASCII.Margin = new System.Windows.Forms.Padding(2);
            this.txt_ASCII.Multiline = true;
            this.txt_ASCII.Name = "txt_ASCII";
            this.txt_ASCII.Size = new System.Drawing.Size(246, 355);
            this.txt_ASCII.TabIndex = 0;
            // 
            // group_Right
            // 
            this.group_Right.Controls.Add(this.txt_Hex);
            this.group_Right.Dock = System.Windows.Forms.DockStyle.Fill;
            this.group_Right.Location = new System.Drawing.Point(0, 0);
            this.group_Right.Margin = new System.Windows.Forms.Padding(2);
            this.group_Right.Name = "group_Right";
            this.group_Right.Padding = new System.Windows.Forms.Padding(2);
            this.group_Right.Size = new System.Drawing.Size(250, 373);
            this.group_Right.TabIndex = 0;
            this.group_Right.TabStop = false;
            this.group_Right.Text = "二进制数据";
            // 
            // txt_Hex
            // 
            this.txt_Hex.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txt_Hex.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txt_Hex.Location = new System.Drawing.Point(2, 16);
            this.txt_Hex.Margin = new System.Windows.Forms.Padding(2);
            this.txt_Hex.Multiline = true;
            this.txt_Hex.Name = "txt_Hex";
            this.txt_Hex.Size = new System.Drawing.Size(246, 355);
            this.txt_Hex.TabIndex = 0;
            // 
            // frm_ASCIIToHex
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Silver;
            this.ClientSize = new System.Drawing.Size(503, 414);
            this.Controls.Add(this.SplitMain);
            this.Controls.Add(this.panel_Buttons);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MinimizeBox = false;
            this.Name = "frm_ASCIIToHex";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ASCII码与Hex转换";
            this.panel_Buttons.ResumeLayout(false);
            this.TLP_Buttons.ResumeLayout(false);
            this.SplitMain.Panel1.ResumeLayout(false);
            this.SplitMain.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SplitMain)).EndInit();
            this.SplitMain.ResumeLayout(false);
            this.group_left.ResumeLayout(false);
            this.group_left.PerformLayout();
            this.group_Right.ResumeLayout(false);
            this.group_Right.PerformLayout();
            this.ResumeLayout(false);

        }
        private System.Windows.Forms.TextBox txt_Hex;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel_Buttons;
        private System.Windows.Forms.TableLayoutPanel TLP_Buttons;
        private System.Windows.Forms.Button Button_Clear;
        private System.Windows.Forms.Button Button_AsciiToHex;
        private System.Windows.Forms.Button Button_HexToAscii;
        private System.Windows.Forms.SplitContainer SplitMain;
        private System.Windows.Forms.GroupBox group_left;
        private System.Windows.Forms.TextBox txt_ASCII;
        private System.Windows.Forms.GroupBox group_Right;
    }
}
