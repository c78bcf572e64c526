namespace mibeRex
{
    partial class frm_BaseConversion
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_BaseConversion));
            this.cboMode = new System.Windows.Forms.ComboBox();
            this.txtInput = new System.Windows.Forms.TextBox();
            this.txtDecimal = new System.Windows.Forms.TextBox();
            this.lblMode = new System.Windows.Forms.Label();
            this.lblResult = new System.Windows.Forms.Label();
            this.lblDecimal = new System.Windows.Forms.Label();
            this.txtBinary = new System.Windows.Forms.TextBox();
            this.txtOctal = new System.Windows.Forms.TextBox();
            this.txtHex = new System.Windows.Forms.TextBox();
            this.lblBinary = new System.Windows.Forms.Label();
            this.lblOctal = new System.Windows.Forms.Label();
            this.lblHex = new System.Windows.Forms.Label();
            this.grpInput = new System.Windows.Forms.GroupBox();
            this.grpResult = new System.Windows.Forms.GroupBox();
            this.btnConvert = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.grpInput.SuspendLayout();
            this.grpResult.SuspendLayout();
            this.SuspendLayout();
            // 
            // cboMode
            // 
            this.cboMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMode.FormattingEnabled = true;
            this.cboMode.Location = new System.Drawing.Point(31, 38);
            this.cboMode.Name = "cboMode";
            this.cboMode.Size = new System.Drawing.Size(121, 20);
            this.cboMode.TabIndex = 0;
            this.cboMode.SelectedIndexChanged += new System.EventHandler(this.cboMode_SelectedIndexChanged);
            // 
            // txtInput
            // 
            this.txtInput.Location = new System.Drawing.Point(19, 69);
            this.txtInput.Name = "txtInput";
            this.txtInput.Size = new System.Drawing.Size(121, 21);
            this.txtInput.TabIndex = 0;
            this.txtInput.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtInput_KeyPress);
            // 
            // txtDecimal
            // 
            this.txtDecimal.Location = new System.Drawing.Point(61, 79);
            this.txtDecimal.Name = "txtDecimal";
            this.txtDecimal.ReadOnly = true;
            this.txtDecimal.Size = new System.Drawing.Size(216, 21);
            this.txtDecimal.TabIndex = 2;
            // 
            // lblMode
            // 
            this.lblMode.AutoSize = true;
            this.lblMode.Location = new System.Drawing.Point(29, 10);
            this.lblMode.Name = "lblMode";
            this.lblMode.Size = new System.Drawing.Size(53, 12);
            this.lblMode.TabIndex = 3;
            this.lblMode.Text = StringTable.StringDecoder.Decode(1182);
            // 
            // lblResult
            // 
            this.lblResult.AutoSize = true;
            this.lblResult.Location = new System.Drawing.Point(4, 0);
            this.lblResult.Name = "lblResult";
            this.lblResult.Size = new System.Drawing.Size(53, 12);
            this.lblResult.TabIndex = 4;
            this.lblResult.Text = StringTable.StringDecoder.Decode(1210);
            // 
            // lblDecimal
            // 
            this.lblDecimal.AutoSize = true;
            this.lblDecimal.Location = new System.Drawing.Point(9, 82);
            this.lblDecimal.Name = "lblDecimal";
            this.lblDecimal.Size = new System.Drawing.Size(53, 12);
            this.lblDecimal.TabIndex = 5;
            this.lblDecimal.Text = StringTable.StringDecoder.Decode(1238);
            // 
            // txtBinary
            // 
            this.txtBinary.Location = new System.Drawing.Point(61, 25);
            this.txtBinary.Name = "txtBinary";
            this.txtBinary.ReadOnly = true;
            this.txtBinary.Size = new System.Drawing.Size(216, 21);
            this.txtBinary.TabIndex = 6;
            // 
            // txtOctal
            // 
            this.txtOctal.Location = new System.Drawing.Point(61, 52);
            this.txtOctal.Name = "txtOctal";
            this.txtOctal.ReadOnly = true;
            this.txtOctal.Size = new System.Drawing.Size(216, 21);
            this.txtOctal.TabIndex = 7;
            // 
            // txtHex
            // 
            this.txtHex.Location = new System.Drawing.Point(61, 106);
            this.txtHex.Name = "txtHex";
            this.txtHex.ReadOnly = true;
            this.txtHex.Size = new System.Drawing.Size(216, 21);
            this.txtHex.TabIndex = 8;
            // 
            // lblBinary
            // 
            this.lblBinary.AutoSize = true;
            this.lblBinary.Location = new System.Drawing.Point(15, 28);
            this.lblBinary.Name = "lblBinary";
            this.lblBinary.Size = new System.Drawing.Size(47, 12);
            this.lblBinary.TabIndex = 9;
            this.lblBinary.Text = StringTable.StringDecoder.Decode(1328);
            // 
            // lblOctal
            // 
            this.lblOctal.AutoSize = true;
            this.lblOctal.Location = new System.Drawing.Point(15, 55);
            this.lblOctal.Name = "lblOctal";
            this.lblOctal.Size = new System.Drawing.Size(47, 12);
            this.lblOctal.TabIndex = 10;
            this.lblOctal.Text = StringTable.StringDecoder.Decode(1356);
            // 
            // lblHex
            // 
            this.lblHex.AutoSize = true;
            this.lblHex.Location = new System.Drawing.Point(9, 109);
            this.lblHex.Name = "lblHex";
            this.lblHex.Size = new System.Drawing.Size(53, 12);
            this.lblHex.TabIndex = 11;
            this.lblHex.Text = StringTable.StringDecoder.Decode(1384);
            // 
            // grpInput
            // 
            this.grpInput.Controls.Add(this.txtInput);
            this.grpInput.Location = new System.Drawing.Point(12, 10);
            this.grpInput.Name = "grpInput";
            this.grpInput.Size = new System.Drawing.Size(161, 119);
            this.grpInput.TabIndex = 12;
            this.grpInput.TabStop = false;
            // 
            // grpResult
            // 
            this.grpResult.Controls.Add(this.txtHex);
            this.grpResult.Controls.Add(this.txtOctal);
            this.grpResult.Controls.Add(this.txtBinary);
            this.grpResult.Controls.Add(this.txtDecimal);
            this.grpResult.Controls.Add(this.lblResult);
            this.grpResult.Controls.Add(this.lblDecimal);
            this.grpResult.Controls.Add(this.lblBinary);
            this.grpResult.Controls.Add(this.lblOctal);
            this.grpResult.Controls.Add(this.lblHex);
            this.grpResult.Location = new System.Drawing.Point(179, 10);
            this.grpResult.Name = "grpResult";
            this.grpResult.Size = new System.Drawing.Size(287, 166);
            this.grpResult.TabIndex = 13;
            this.grpResult.TabStop = false;
            // 
            // btnConvert
            // 
            this.btnConvert.Location = new System.Drawing.Point(19, 140);
            this.btnConvert.Name = "btnConvert";
            this.btnConvert.Size = new System.Drawing.Size(61, 36);
            this.btnConvert.TabIndex = 16;
            this.btnConvert.Text = StringTable.StringDecoder.Decode(1416);
            this.btnConvert.UseVisualStyleBackColor = true;
            this.btnConvert.Click += new System.EventHandler(this.btnConvert_Click);
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(106, 140);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(61, 36);
            this.btnClear.TabIndex = 17;
            this.btnClear.Text = StringTable.StringDecoder.Decode(1444);
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // frm_BaseConversion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.Silver;
            this.ClientSize = new System.Drawing.Size(469, 188);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.btnConvert);
            this.Controls.Add(this.lblMode);
            this.Controls.Add(this.cboMode);
            this.Controls.Add(this.grpInput);
            this.Controls.Add(this.grpResult);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_BaseConversion";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = StringTable.StringDecoder.Decode(1494);
            this.Load += new System.EventHandler(this.frm_BaseConversion_Load);
            this.grpInput.ResumeLayout(false);
            this.grpInput.PerformLayout();
            this.grpResult.ResumeLayout(false);
            this.grpResult.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ComboBox cboMode;
        private System.Windows.Forms.TextBox txtDecimal;
        private System.Windows.Forms.Label lblMode;
        private System.Windows.Forms.Label lblResult;
        private System.Windows.Forms.Label lblDecimal;
        private System.Windows.Forms.TextBox txtBinary;
        private System.Windows.Forms.TextBox txtOctal;
        private System.Windows.Forms.TextBox txtHex;
        private System.Windows.Forms.Label lblBinary;
        private System.Windows.Forms.Label lblOctal;
        private System.Windows.Forms.Label lblHex;
        private System.Windows.Forms.GroupBox grpInput;
        private System.Windows.Forms.GroupBox grpResult;
        private System.Windows.Forms.Button btnConvert;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.TextBox txtInput;
    }
}
