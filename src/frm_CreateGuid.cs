/*
 * Generates a new GUID, formats it by the option chosen in the group of format radio buttons and
 * the letter case chosen in the separate pair, shows the text in lbl_Result and puts it on the
 * clipboard. btn_Create_Click builds the text into _CopyData, and btn_Copy_Click reads only that
 * field. That is why every path that regenerates (form load, each option's CheckedChanged, digit
 * keys 1 to 8) calls create before copy. ConvertCase reads the case buttons at call time, and
 * those buttons have no handler, so a case change shows only at the next generation.
 */
using System;
using System.Windows.Forms;

namespace mibeRex
{
    /// <summary>
    /// Guid生成窗体类
    /// </summary>
    public partial class frm_CreateGuid : Form
    {
        #region 字段

        /// <summary>
        /// Case-converted GUID text; the Plugn and Parentheses branches overwrite it with their
        /// reformatted text.
        /// </summary>
        private string _Data;//Guid值
        /// <summary>
        /// Stays null until the first generation, which btn_Copy_Click checks for; btn_Create_Click
        /// resets it to empty before the branches append or assign.
        /// </summary>
        private string _CopyData = null;//要复制的字符串

        #endregion

        public frm_CreateGuid()
        {
            InitializeComponent();
        }

        #region 用户操作事件

        /// <summary>
        /// 生成按钮点击时生成Guid值并显示到结果标签中
        /// </summary>
        /// <param name="sender">触发此事件的窗体</param>
        /// <param name="e">事件对象</param>
        private void btn_Create_Click(object sender, EventArgs e)
        {
            // Guid.ToString() with no format gives the 36-character hyphenated form, which
            // Guid.Parse below accepts in either letter case.
            _Data = Guid.NewGuid().ToString();
            _Data = ConvertCase(_Data);
            _CopyData = string.Empty;

            // The eight option buttons share gb_Option, so normally only one branch runs. Each of
            // the first three branches appends three pieces to the empty string, while the last
            // five assign outright.
            if (rbtn_Basis.Checked)
            {
                _CopyData += StringTable.StringDecoder.Decode(2582) + ConvertCase(Guid.Parse(_Data).ToString(StringTable.StringDecoder.Decode(2590))) + StringTable.StringDecoder.Decode(2596);
                _CopyData += StringTable.StringDecoder.Decode(2602);
                _CopyData += Guid.Parse(_Data).ToString(StringTable.StringDecoder.Decode(2706));
            }

            if (rbtn_Standard.Checked)
            {
                _CopyData += StringTable.StringDecoder.Decode(2582) + ConvertCase(Guid.Parse(_Data).ToString(StringTable.StringDecoder.Decode(2590))) + StringTable.StringDecoder.Decode(2596);
                _CopyData += StringTable.StringDecoder.Decode(2712);
                _CopyData += Guid.Parse(_Data).ToString(StringTable.StringDecoder.Decode(2706));
            }

            if (rbtn_Dollar.Checked)
            {
                _CopyData += StringTable.StringDecoder.Decode(2582) + ConvertCase(Guid.Parse(_Data).ToString(StringTable.StringDecoder.Decode(2590))) + StringTable.StringDecoder.Decode(2596);
                _CopyData += StringTable.StringDecoder.Decode(2762);
                _CopyData += Guid.Parse(_Data).ToString(StringTable.StringDecoder.Decode(2706));
            }

            if (rbtn_Dot.Checked)
            {
                _CopyData = "." + ConvertCase(Guid.Parse(_Data).ToString(StringTable.StringDecoder.Decode(2590)));
            }

            if (rbtn_Plugn.Checked)
            {
                // Writes the reformatted text back to _Data, so after this branch _Data no longer
                // holds the hyphenated form.
                _Data = ConvertCase(Guid.Parse(_Data).ToString(StringTable.StringDecoder.Decode(2590)));
                _CopyData = StringTable.StringDecoder.Decode(2832) + _Data + StringTable.StringDecoder.Decode(2848);
            }

            if (rbtn_Parentheses.Checked)
            {
                _Data = ConvertCase(Guid.Parse(_Data).ToString(StringTable.StringDecoder.Decode(2826)));
                _CopyData = StringTable.StringDecoder.Decode(2856) + _Data + StringTable.StringDecoder.Decode(2872);
            }

            if (rbtn_LaBrace.Checked)
            {
                _CopyData = ConvertCase(Guid.Parse(_Data).ToString(StringTable.StringDecoder.Decode(2880)));
            }

            // rbtn_Default starts checked in the designer, and its handler is wired only after
            // that, so the first generation at load takes this branch.
            if (rbtn_Default.Checked)
            {
                _CopyData = ConvertCase(Guid.Parse(_Data).ToString(StringTable.StringDecoder.Decode(2826)));
            }

            //结果显示
            lbl_Result.Text = _CopyData;
        }

        /// <summary>
        /// 复制按钮单击时复制生成的内容
        /// </summary>
        /// <param name="sender">触发此事件的窗体</param>
        /// <param name="e">事件对象</param>
        private void btn_Copy_Click(object sender, EventArgs e)
        {
            // Clipboard.SetText throws on an empty string, which happens if no option is checked,
            // and also when another process holds the clipboard. Either failure is swallowed, so
            // the clipboard keeps its old content while the label still shows the new text.
            try
            {
                if (_CopyData != null)
                    Clipboard.SetText(_CopyData);
            }
            catch { }

            // Runs even when the copy was skipped or failed, blocking the UI thread for 10 ms.
            System.Threading.Thread.Sleep(10);
        }
        
        //关闭按钮事件
        private void btn_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void frm_CreateGuid_Load(object sender, EventArgs e)
        {
            // Generating then copying at load means that opening the form already places a GUID on
            // the clipboard.
            btn_Create_Click(null, null);
            btn_Copy_Click(null, null);
        }

        #region 单选事件

        //基本
        private void rbtn_Basis_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires on the button losing its check as well as on the one gaining
            // it. One switch of option therefore runs this pair once for each of the two buttons,
            // and the last run's result is what stays shown and copied.
            btn_Create_Click(null, null);
            btn_Copy_Click(null, null);
        }

        //标准型
        private void rbtn_Standard_CheckedChanged(object sender, EventArgs e)
        {
            btn_Create_Click(null, null);
            btn_Copy_Click(null, null);
        }

        //大括号
        private void rbtn_LaBrace_CheckedChanged(object sender, EventArgs e)
        {
            btn_Create_Click(null, null);
            btn_Copy_Click(null, null);
        }
        
        //括号
        private void rbtn_Parentheses_CheckedChanged(object sender, EventArgs e)
        {
            btn_Create_Click(null, null);
            btn_Copy_Click(null, null);
        }
        
        //无连字符
        private void rbtn_Plugn_CheckedChanged(object sender, EventArgs e)
        {
            btn_Create_Click(null, null);
            btn_Copy_Click(null, null);
        }
        
        //点
        private void rbtn_Dot_CheckedChanged(object sender, EventArgs e)
        {
            btn_Create_Click(null, null);
            btn_Copy_Click(null, null);
        }

        //$
        private void rbtn_Dollar_CheckedChanged(object sender, EventArgs e)
        {
            btn_Create_Click(null, null);
            btn_Copy_Click(null, null);
        }

        //默认
        private void rbtn_Default_CheckedChanged(object sender, EventArgs e)
        {
            btn_Create_Click(null, null);
            btn_Copy_Click(null, null);
        }

        #endregion

        #region 快捷键
        //特殊快捷键处理
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            //基本
            if (keyData == Keys.D1)
            {
                // Setting Checked raises the button's CheckedChanged handler only when its state
                // changes. This explicit pair makes the digit key regenerate even when that option
                // was already selected.
                rbtn_Basis.Checked = true;
                btn_Create_Click(null, null);
                btn_Copy_Click(null, null);
            }

            //标准型
            else if (keyData == Keys.D2)
            {
                rbtn_Standard.Checked = true;
                btn_Create_Click(null, null);
                btn_Copy_Click(null, null);
            }

            //$
            else if (keyData == Keys.D3)
            {
                rbtn_Dollar.Checked = true;
                btn_Create_Click(null, null);
                btn_Copy_Click(null, null);
            }

            //点
            else if (keyData == Keys.D4)
            {
                rbtn_Dot.Checked = true;
                btn_Create_Click(null, null);
                btn_Copy_Click(null, null);
            }

            //无连接符
            else if (keyData == Keys.D5)
            {
                rbtn_Plugn.Checked = true;
                btn_Create_Click(null, null);
                btn_Copy_Click(null, null);
            }

            //括号
            else if (keyData == Keys.D6)
            {
                rbtn_Parentheses.Checked = true;
                btn_Create_Click(null, null);
                btn_Copy_Click(null, null);
            }

            //大括号
            else if (keyData == Keys.D7)
            {
                rbtn_LaBrace.Checked = true;
                btn_Create_Click(null, null);
                btn_Copy_Click(null, null);
            }

            //默认
            else if (keyData == Keys.D8)
            {
                rbtn_Default.Checked = true;
                btn_Create_Click(null, null);
                btn_Copy_Click(null, null);
            }

            // Digit keys are not reported as handled here; the base class result decides whether
            // the key goes on to the focused control.
            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion

        #endregion

        #region 处理函数

        /// <summary>
        /// 转换字母大小写
        /// </summary>
        /// <param name="_Str">要转换的字符串</param>
        /// <returns>结果</returns>
        private string ConvertCase(string _Str)
        {
            // Upper is tested first, and if neither case button is checked the string comes back
            // unchanged. Example: with rbtn_Upper checked, "ab12-cd" becomes "AB12-CD"; hyphens
            // and braces are unaffected.
            if (rbtn_Upper.Checked)
            {
                _Str = _Str.ToUpper();
            }
            else if (rbtn_Lower.Checked)
            {
                _Str = _Str.ToLower();
            }
            return _Str;
        }

        #endregion
    }
}
