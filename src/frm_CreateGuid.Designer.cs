namespace mibeRex
{
    partial class frm_CreateGuid
    {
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
            this.label1 = new System.Windows.Forms.Label();
            this.btn_Create = new System.Windows.Forms.Button();
            this.btn_Copy = new System.Windows.Forms.Button();
            this.btn_Close = new System.Windows.Forms.Button();
            this.gb_Option = new System.Windows.Forms.GroupBox();
            this.rbtn_Lower = new System.Windows.Forms.RadioButton();
            this.rbtn_Upper = new System.Windows.Forms.RadioButton();
            this.rbtn_Dollar = new System.Windows.Forms.RadioButton();
            this.rbtn_Dot = new System.Windows.Forms.RadioButton();
            this.rbtn_Plugn = new System.Windows.Forms.RadioButton();
            this.rbtn_Parentheses = new System.Windows.Forms.RadioButton();
            this.rbtn_LaBrace = new System.Windows.Forms.RadioButton();
            this.rbtn_Standard = new System.Windows.Forms.RadioButton();
            this.rbtn_Basis = new System.Windows.Forms.RadioButton();
            this.rbtn_Default = new System.Windows.Forms.RadioButton();
            this.lbl_Result = new System.Windows.Forms.Label();
            this.gb_Result = new System.Windows.Forms.GroupBox();
            this.gb_Option.SuspendLayout();
            this.gb_Result.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Courier New", 9F);
            this.label1.Location = new System.Drawing.Point(4, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(281, 73);
            this.label1.TabIndex = 0;
            this.label1.Text = "格式分类：\r\n标准型：8-4-4-4-12    （默认）\r\n注意：带大括号和括号的方式的生成结果带有定界符" +
                "。";
            // 
            // btn_Create
            // 
            this.btn_Create.Location = new System.Drawing.Point(289, 34);
            this.btn_Create.Name = "btn_Create";
            this.btn_Create.Size = new System.Drawing.Size(93, 23);
            this.btn_Create.TabIndex = 2;
            this.btn_Create.Text = "生成(&G)";
            this.btn_Create.UseVisualStyleBackColor = true;
            this.btn_Create.Click += new System.EventHandler(this.btn_Create_Click);
            // 
            // btn_Copy
            // 
            this.btn_Copy.Location = new System.Drawing.Point(289, 9);
            this.btn_Copy.Name = "btn_Copy";
            this.btn_Copy.Size = new System.Drawing.Size(93, 23);
            this.btn_Copy.TabIndex = 1;
            this.btn_Copy.Text = "复制(&C)";
            this.btn_Copy.UseVisualStyleBackColor = true;
            this.btn_Copy.Click += new System.EventHandler(this.btn_Copy_Click);
            // 
            // btn_Close
            // 
            this.btn_Close.Location = new System.Drawing.Point(289, 60);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(93, 23);
            this.btn_Close.TabIndex = 3;
            this.btn_Close.Text = "关闭(&X)";
            this.btn_Close.UseVisualStyleBackColor = true;
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // gb_Option
            // 
            this.gb_Option.Controls.Add(this.rbtn_Default);
            this.gb_Option.Controls.Add(this.rbtn_LaBrace);
            this.gb_Option.Controls.Add(this.rbtn_Parentheses);
            this.gb_Option.Controls.Add(this.rbtn_Plugn);
            this.gb_Option.Controls.Add(this.rbtn_Dot);
            this.gb_Option.Controls.Add(this.rbtn_Dollar);
            this.gb_Option.Controls.Add(this.rbtn_Standard);
            this.gb_Option.Controls.Add(this.rbtn_Basis);
            this.gb_Option.Location = new System.Drawing.Point(9, 85);
            this.gb_Option.Name = "gb_Option";
            this.gb_Option.Size = new System.Drawing.Size(317, 199);
            this.gb_Option.TabIndex = 4;
            this.gb_Option.TabStop = false;
            this.gb_Option.Text = "选项";
            // 
            // rbtn_Lower
            // 
            this.rbtn_Lower.AutoSize = true;
            this.rbtn_Lower.Checked = true;
            this.rbtn_Lower.Location = new System.Drawing.Point(332, 105);
            this.rbtn_Lower.Name = "rbtn_Lower";
            this.rbtn_Lower.Size = new System.Drawing.Size(47, 16);
            this.rbtn_Lower.TabIndex = 10;
            this.rbtn_Lower.TabStop = true;
            this.rbtn_Lower.Text = "小写";
            this.rbtn_Lower.UseVisualStyleBackColor = true;
            // 
            // rbtn_Upper
            // 
            this.rbtn_Upper.AutoSize = true;
            this.rbtn_Upper.Location = new System.Drawing.Point(332, 127);
            this.rbtn_Upper.Name = "rbtn_Upper";
            this.rbtn_Upper.Size = new System.Drawing.Size(47, 16);
            this.rbtn_Upper.TabIndex = 9;
            this.rbtn_Upper.Text = "大写";
            this.rbtn_Upper.UseVisualStyleBackColor = true;
            // 
            // rbtn_Dollar
            // 
            this.rbtn_Dollar.AutoSize = true;
            this.rbtn_Dollar.Location = new System.Drawing.Point(6, 64);
            this.rbtn_Dollar.Name = "rbtn_Dollar";
            this.rbtn_Dollar.Size = new System.Drawing.Size(221, 16);
            this.rbtn_Dollar.TabIndex = 2;
            this.rbtn_Dollar.Text = "Dollar：$nnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnn";
            this.rbtn_Dollar.UseVisualStyleBackColor = true;
            this.rbtn_Dollar.CheckedChanged += new System.EventHandler(this.rbtn_Dollar_CheckedChanged);
            // 
            // rbtn_Dot
            // 
            this.rbtn_Dot.AutoSize = true;
            this.rbtn_Dot.Location = new System.Drawing.Point(6, 86);
            this.rbtn_Dot.Name = "rbtn_Dot";
            this.rbtn_Dot.Size = new System.Drawing.Size(293, 16);
            this.rbtn_Dot.TabIndex = 3;
            this.rbtn_Dot.Text = "Dot：.nnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnn";
            this.rbtn_Dot.UseVisualStyleBackColor = true;
            this.rbtn_Dot.CheckedChanged += new System.EventHandler(this.rbtn_Dot_CheckedChanged);
            // 
            // rbtn_Plugn
            // 
            this.rbtn_Plugn.AutoSize = true;
            this.rbtn_Plugn.Location = new System.Drawing.Point(6, 108);
            this.rbtn_Plugn.Name = "rbtn_Plugn";
            this.rbtn_Plugn.Size = new System.Drawing.Size(245, 16);
            this.rbtn_Plugn.TabIndex = 4;
            this.rbtn_Plugn.Text = "Plugn：nnnnnnnnnnnnnnnnnnnnnnnnnnnnnnnn";
            this.rbtn_Plugn.UseVisualStyleBackColor = true;
            this.rbtn_Plugn.CheckedChanged += new System.EventHandler(this.rbtn_Plugn_CheckedChanged);
            // 
            // rbtn_Parentheses
            // 
            this.rbtn_Parentheses.AutoSize = true;
            this.rbtn_Parentheses.Location = new System.Drawing.Point(6, 132);
            this.rbtn_Parentheses.Name = "rbtn_Parentheses";
            this.rbtn_Parentheses.Size = new System.Drawing.Size(245, 16);
            this.rbtn_Parentheses.TabIndex = 5;
            this.rbtn_Parentheses.Text = "Parentheses：(nn-nnn-nnn-nnnnnnnnnnnn)";
            this.rbtn_Parentheses.UseVisualStyleBackColor = true;
            this.rbtn_Parentheses.CheckedChanged += new System.EventHandler(this.rbtn_Parentheses_CheckedChanged);
            // 
            // rbtn_LaBrace
            // 
            this.rbtn_LaBrace.AutoSize = true;
            this.rbtn_LaBrace.Location = new System.Drawing.Point(6, 154);
            this.rbtn_LaBrace.Name = "rbtn_LaBrace";
            this.rbtn_LaBrace.Size = new System.Drawing.Size(293, 16);
            this.rbtn_LaBrace.TabIndex = 6;
            this.rbtn_LaBrace.Text = "LaBrace：{nn-nnn-nnn-nnnnnnnnnnnn}";
            this.rbtn_LaBrace.UseVisualStyleBackColor = true;
            this.rbtn_LaBrace.CheckedChanged += new System.EventHandler(this.rbtn_LaBrace_CheckedChanged);
            // 
            // rbtn_Standard
            // 
            this.rbtn_Standard.AccessibleName = "";
            this.rbtn_Standard.AutoSize = true;
            this.rbtn_Standard.Location = new System.Drawing.Point(6, 42);
            this.rbtn_Standard.Name = "rbtn_Standard";
            this.rbtn_Standard.Size = new System.Drawing.Size(155, 16);
            this.rbtn_Standard.TabIndex = 1;
            this.rbtn_Standard.Text = "标准型：810-db-4-faf84f";
            this.rbtn_Standard.UseVisualStyleBackColor = true;
            this.rbtn_Standard.CheckedChanged += new System.EventHandler(this.rbtn_Standard_CheckedChanged);
            // 
            // rbtn_Basis
            // 
            this.rbtn_Basis.AccessibleName = "";
            this.rbtn_Basis.AutoSize = true;
            this.rbtn_Basis.Location = new System.Drawing.Point(6, 20);
            this.rbtn_Basis.Name = "rbtn_Basis";
            this.rbtn_Basis.Size = new System.Drawing.Size(203, 16);
            this.rbtn_Basis.TabIndex = 0;
            this.rbtn_Basis.Text = "基本型：8100db4faf844a172bc4c32a7668d072";
            this.rbtn_Basis.UseVisualStyleBackColor = true;
            this.rbtn_Basis.CheckedChanged += new System.EventHandler(this.rbtn_Basis_CheckedChanged);
            // 
            // rbtn_Default
            // 
            this.rbtn_Default.AutoSize = true;
            this.rbtn_Default.Checked = true;
            this.rbtn_Default.Location = new System.Drawing.Point(6, 176);
            this.rbtn_Default.Name = StringTable.StringDecoder.Decode(3382);
            this.rbtn_Default.Size = new System.Drawing.Size(281, 16);
            this.rbtn_Default.TabIndex = 7;
            this.rbtn_Default.TabStop = true;
            this.rbtn_Default.Text = StringTable.StringDecoder.Decode(3402);
            this.rbtn_Default.UseVisualStyleBackColor = true;
            this.rbtn_Default.CheckedChanged += new System.EventHandler(this.rbtn_Default_CheckedChanged);
            // 
            // lbl_Result
            // 
            this.lbl_Result.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Result.Font = new System.Drawing.Font("Courier New", 9F);
            this.lbl_Result.Location = new System.Drawing.Point(3, 17);
            this.lbl_Result.Name = "lbl_Result";
            this.lbl_Result.Size = new System.Drawing.Size(311, 69);
            this.lbl_Result.TabIndex = 1;
            // 
            // gb_Result
            // 
            this.gb_Result.Controls.Add(this.lbl_Result);
            this.gb_Result.Location = new System.Drawing.Point(9, 290);
            this.gb_Result.Name = "gb_Result";
            this.gb_Result.Size = new System.Drawing.Size(317, 89);
            this.gb_Result.TabIndex = 5;
            this.gb_Result.TabStop = false;
            this.gb_Result.Text = "Guid";
            // 
            // frm_CreateGuid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.Silver;
            this.ClientSize = new System.Drawing.Size(389, 380);
            this.Controls.Add(this.rbtn_Lower);
            this.Controls.Add(this.rbtn_Upper);
            this.Controls.Add(this.gb_Result);
            this.Controls.Add(this.gb_Option);
            this.Controls.Add(this.btn_Close);
            this.Controls.Add(this.btn_Create);
            this.Controls.Add(this.btn_Copy);
            this.Controls.Add(this.label1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_CreateGuid";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "GUID生成小工具";
            this.Load += new System.EventHandler(this.frm_CreateGuid_Load);
            this.gb_Option.ResumeLayout(false);
            this.gb_Option.PerformLayout();
            this.gb_Result.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btn_Create;
        private System.Windows.Forms.Button btn_Copy;
        private System.Windows.Forms.Button btn_Close;
        private System.Windows.Forms.GroupBox gb_Option;
        private System.Windows.Forms.Label lbl_Result;
        private System.Windows.Forms.GroupBox gb_Result;
        private System.Windows.Forms.RadioButton rbtn_Basis;
        private System.Windows.Forms.RadioButton rbtn_Standard;
        private System.Windows.Forms.RadioButton rbtn_LaBrace;
        private System.Windows.Forms.RadioButton rbtn_Parentheses;
        private System.Windows.Forms.RadioButton rbtn_Plugn;
        private System.Windows.Forms.RadioButton rbtn_Default;
        private System.Windows.Forms.RadioButton rbtn_Lower;
        private System.Windows.Forms.RadioButton rbtn_Upper;
        private System.Windows.Forms.RadioButton rbtn_Dollar;
        private System.Windows.Forms.RadioButton rbtn_Dot;
    }
}
