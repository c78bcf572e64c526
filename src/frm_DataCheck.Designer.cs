namespace mibeRex
{
    using System;
    using System.Windows.Forms;

    public partial class frm_DataCheck : Form
    {
        #region Windows 窗体设计器生成的代码

        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.cmbCheckType = new System.Windows.Forms.ComboBox();
            this.lblCheckType = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.grpCrcParams = new System.Windows.Forms.GroupBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblPoly = new System.Windows.Forms.Label();
            this.lblInit = new System.Windows.Forms.Label();
            this.grpResult = new System.Windows.Forms.GroupBox();
            this.txtInit = new System.Windows.Forms.TextBox();
            this.txtPoly = new System.Windows.Forms.TextBox();
            this.chkRefOut = new System.Windows.Forms.CheckBox();
            this.chkRefIn = new System.Windows.Forms.CheckBox();
            this.chkXorOut = new System.Windows.Forms.CheckBox();
            this.txtResult = new System.Windows.Forms.TextBox();
            this.lblResult = new System.Windows.Forms.Label();
            this.chkHighByteFirst = new System.Windows.Forms.CheckBox();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.btnCopy = new System.Windows.Forms.Button();
            this.grpCrcParams.SuspendLayout();
            this.grpResult.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmbCheckType
            // 
            this.cmbCheckType.FormattingEnabled = true;
            this.cmbCheckType.Location = new System.Drawing.Point(128, 17);
            this.cmbCheckType.Name = "cmbCheckType";
            this.cmbCheckType.Size = new System.Drawing.Size(150, 20);
            this.cmbCheckType.TabIndex = 0;
            this.cmbCheckType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbCheckType.SelectedIndexChanged += new System.EventHandler(this.cmbCheckType_SelectedIndexChanged);
            // 
            // lblCheckType
            // 
            this.lblCheckType.AutoSize = true;
            this.lblCheckType.Location = new System.Drawing.Point(33, 20);
            this.lblCheckType.Name = "lblCheckType";
            this.lblCheckType.Size = new System.Drawing.Size(89, 12);
            this.lblCheckType.TabIndex = 2;
            this.lblCheckType.Text = "CRC校验类型：";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(98, 209);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 32);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // grpCrcParams
            // 
            this.grpCrcParams.Controls.Add(this.txtInit);
            this.grpCrcParams.Controls.Add(this.txtPoly);
            this.grpCrcParams.Controls.Add(this.chkRefOut);
            this.grpCrcParams.Controls.Add(this.chkRefIn);
            this.grpCrcParams.Controls.Add(this.chkXorOut);
            this.grpCrcParams.Controls.Add(this.lblPoly);
            this.grpCrcParams.Controls.Add(this.lblInit);
            this.grpCrcParams.Location = new System.Drawing.Point(14, 48);
            this.grpCrcParams.Name = "grpCrcParams";
            this.grpCrcParams.Size = new System.Drawing.Size(364, 83);
            this.grpCrcParams.TabIndex = 1;
            this.grpCrcParams.TabStop = false;
            this.grpCrcParams.Text = StringTable.StringDecoder.Decode(5570);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(221, 209);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 32);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblPoly
            // 
            this.lblPoly.AutoSize = true;
            this.lblPoly.Location = new System.Drawing.Point(19, 26);
            this.lblPoly.Name = "lblPoly";
            this.lblPoly.Size = new System.Drawing.Size(53, 12);
            this.lblPoly.TabIndex = 0;
            this.lblPoly.Text = "多项式：";
            // 
            // lblInit
            // 
            this.lblInit.AutoSize = true;
            this.lblInit.Location = new System.Drawing.Point(196, 26);
            this.lblInit.Name = "lblInit";
            this.lblInit.Size = new System.Drawing.Size(53, 12);
            this.lblInit.TabIndex = 1;
            this.lblInit.Text = "初始值：";
            // 
            // grpResult
            // 
            this.grpResult.Controls.Add(this.btnCopy);
            this.grpResult.Controls.Add(this.txtResult);
            this.grpResult.Controls.Add(this.lblResult);
            this.grpResult.Controls.Add(this.chkHighByteFirst);
            this.grpResult.Location = new System.Drawing.Point(14, 142);
            this.grpResult.Name = "grpResult";
            this.grpResult.Size = new System.Drawing.Size(364, 54);
            this.grpResult.TabIndex = 7;
            this.grpResult.TabStop = false;
            this.grpResult.Text = "计算结果";
            // 
            // txtInit
            // 
            this.txtInit.Location = new System.Drawing.Point(246, 23);
            this.txtInit.Name = "txtInit";
            this.txtInit.Size = new System.Drawing.Size(109, 21);
            this.txtInit.TabIndex = 3;
            // 
            // txtPoly
            // 
            this.txtPoly.Location = new System.Drawing.Point(69, 23);
            this.txtPoly.Name = "txtPoly";
            this.txtPoly.Size = new System.Drawing.Size(109, 21);
            this.txtPoly.TabIndex = 3;
            // 
            // chkRefOut
            // 
            this.chkRefOut.AutoSize = true;
            this.chkRefOut.Location = new System.Drawing.Point(161, 59);
            this.chkRefOut.Name = "chkRefOut";
            this.chkRefOut.Size = new System.Drawing.Size(72, 16);
            this.chkRefOut.TabIndex = 2;
            this.chkRefOut.Text = "输出反转";
            this.chkRefOut.UseVisualStyleBackColor = true;
            // 
            // chkRefIn
            // 
            this.chkRefIn.AutoSize = true;
            this.chkRefIn.Location = new System.Drawing.Point(21, 59);
            this.chkRefIn.Name = "chkRefIn";
            this.chkRefIn.Size = new System.Drawing.Size(72, 16);
            this.chkRefIn.TabIndex = 2;
            this.chkRefIn.Text = "原始反转";
            this.chkRefIn.UseVisualStyleBackColor = true;
            // 
            // chkXorOut
            // 
            this.chkXorOut.AutoSize = true;
            this.chkXorOut.Location = new System.Drawing.Point(286, 59);
            this.chkXorOut.Name = "chkXorOut";
            this.chkXorOut.Size = new System.Drawing.Size(72, 16);
            this.chkXorOut.TabIndex = 2;
            this.chkXorOut.Text = "结果异或";
            this.chkXorOut.UseVisualStyleBackColor = true;
            // 
            // txtResult
            // 
            this.txtResult.Enabled = false;
            this.txtResult.Location = new System.Drawing.Point(94, 20);
            this.txtResult.Name = "txtResult";
            this.txtResult.Size = new System.Drawing.Size(97, 21);
            this.txtResult.TabIndex = 7;
            // 
            // lblResult
            // 
            this.lblResult.AutoSize = true;
            this.lblResult.Location = new System.Drawing.Point(13, 24);
            this.lblResult.Name = "lblResult";
            this.lblResult.Size = new System.Drawing.Size(83, 12);
            this.lblResult.TabIndex = 9;
            this.lblResult.Text = "CRC校验结果：";
            // 
            // chkHighByteFirst
            // 
            this.chkHighByteFirst.AutoSize = true;
            this.chkHighByteFirst.Location = new System.Drawing.Point(195, 23);
            this.chkHighByteFirst.Name = "chkHighByteFirst";
            this.chkHighByteFirst.Size = new System.Drawing.Size(84, 16);
            this.chkHighByteFirst.TabIndex = 8;
            this.chkHighByteFirst.Text = "高字节在前";
            this.chkHighByteFirst.UseVisualStyleBackColor = true;
            this.chkHighByteFirst.CheckedChanged += new System.EventHandler(this.chkHighByteFirst_CheckedChanged);
            // 
            // btnUpdate
            // 
            this.btnUpdate.Location = new System.Drawing.Point(284, 15);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(75, 23);
            this.btnUpdate.TabIndex = 8;
            this.btnUpdate.Text = "更新数据";
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // btnCopy
            // 
            this.btnCopy.Location = new System.Drawing.Point(280, 19);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(75, 23);
            this.btnCopy.TabIndex = 10;
            this.btnCopy.Text = "拷贝";
            this.btnCopy.UseVisualStyleBackColor = true;
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // frm_DataCheck
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(390, 253);
            this.Controls.Add(this.btnUpdate);
            this.Controls.Add(this.grpResult);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.grpCrcParams);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lblCheckType);
            this.Controls.Add(this.cmbCheckType);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_DataCheck";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "CRC校验";
            this.Load += new System.EventHandler(this.frm_DataCheck_Load);
            this.grpCrcParams.ResumeLayout(false);
            this.grpCrcParams.PerformLayout();
            this.grpResult.ResumeLayout(false);
            this.grpResult.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ComboBox cmbCheckType;
        private Label lblCheckType;
        private Button btnOK;
        private GroupBox grpCrcParams;
        private Button btnCancel;
        private Label lblPoly;
        private Label lblInit;
        private GroupBox grpResult;
        public string CrcResult
        {
            get { return this.txtResult.Text; }
        }
        private TextBox txtInit;
        private TextBox txtPoly;
        private CheckBox chkRefOut;
        private CheckBox chkRefIn;
        private CheckBox chkXorOut;
        private TextBox txtResult;
        private Label lblResult;
        private CheckBox chkHighByteFirst;
        private Button btnUpdate;
        private Button btnCopy;
        #endregion
    }
}
