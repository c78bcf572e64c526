using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace mibeRex
{
    public partial class frm_BaseConversion : Form
    {
        private int intValue;
        private long longValue;
        private string inputText;

        public frm_BaseConversion()
        {
            InitializeComponent();
        }

        #region   初始化

        private void frm_BaseConversion_Load(object sender, EventArgs e)
        {
            cboMode.Items.Add(StringTable.StringDecoder.Decode(476));
            cboMode.Items.Add("十进制 <-> 八进制(有符号)");
            cboMode.Items.Add("十进制 <-> 二进制(有符号)");
            cboMode.Items.Add("十进制 <-> 十六进制(有符号)");
            cboMode.Items.Add("十进制 <-> 浮点型");

            cboMode.SelectedIndex = 0;
        }
        #endregion

        #region   转换按钮
        private void btnConvert_Click(object sender, EventArgs e)
        {
            inputText = txtInput.Text;
            if (inputText == "")
            {
                MessageBox.Show(StringTable.StringDecoder.Decode(968), "错误");
                return;
            }

            // Each branch matches the exact item text added in Load. Renaming an item means
            // changing it here, in cboMode_SelectedIndexChanged and in txtInput_KeyPress too.
            if (cboMode.Text == "十进制 <-> 二进制(有符号)")
            {
                // Parsing into long first lets input outside -2147483648..2147483647, e.g.
                // 3000000000, get a message instead of an exception from Convert.ToInt32.
                bool isDecimal = long.TryParse(txtInput.Text, out longValue);               //  ±32位十进制 -> 整数

                if (!isDecimal || longValue > Int32.MaxValue || longValue < Int32.MinValue)
                {
                    MessageBox.Show("请输入±2147483648之间的十进制数", "错误");
                    return;
                }
                intValue = Convert.ToInt32(txtInput.Text, 10);               //  ±32位十进制 -> 整数
                txtDecimal.Text = Convert.ToString(intValue, 10);      //  32位整数 ->十进制
                // Bases 2, 8 and 16 print the 32-bit two's complement, so -1 gives 32 ones and
                // "ffffffff". Base 10 keeps the minus sign.
                txtBinary.Text = Convert.ToString(intValue, 2);       //  32位整数 -> 二进制
                txtOctal.Text = Convert.ToString(intValue, 8);       //  32位整数 -> 八进制
                txtHex.Text = Convert.ToString(intValue, 16);      //  32位整数 -> 十六进制
            }

            //////////////////////////   十六进制////////////////////////////
            if (cboMode.Text == "十进制 <-> 十六进制(有符号)")
            {
                longValue = Convert.ToInt64(txtInput.Text,16);               //  ±32位16进制 -> 整数
                if (longValue > UInt32.MaxValue)
                {
                    MessageBox.Show("请输入 0x0~0xffffffff之间的十六进制数", "错误");
                    return;
                }
                if (longValue < Int32.MinValue)
                {
                    MessageBox.Show("请输入 0x0~0xffffffff之间的十六进制数", "错误");
                    return;
                }
                // Eight hex digits with the top bit set read as negative, e.g. "ffffffff" -> -1
                // and "80000000" -> -2147483648.
                intValue = Convert.ToInt32(txtInput.Text,16);               //  ±32位16进制 -> 整数
                txtDecimal.Text = Convert.ToString(intValue, 10);      //  32位整数 -> 十进制
                txtBinary.Text = Convert.ToString(intValue, 2);       //  32位整数 -> 二进制
                txtOctal.Text = Convert.ToString(intValue, 8);       //  32位整数 -> 八进制
                txtHex.Text = Convert.ToString(intValue, 16);      //  32位整数 -> 十六进制
            }

            //////////////////////////   八进制////////////////////////////
            if (cboMode.Text == "十进制 <-> 八进制(有符号)")
            {
                // Checking for digits 0-7 first gives a message instead of a parse exception, and
                // it also refuses '-'.
                if (txtInput.Text.Any(c => c < '0' || c > '7'))
                {
                    MessageBox.Show("请输入0~17777777777之间的八进制数", "错误");
                    return;
                }
                longValue = Convert.ToInt64(txtInput.Text,8);               //  ±32位八进制 -> 整数
                // 17777777777 in octal is 2147483647, so anything larger is refused here before
                // Convert.ToInt32 reads it.
                if (longValue > Int32.MaxValue)
                {
                    MessageBox.Show("请输入0~17777777777之间的八进制数", "错误");
                    return;
                }
                if (longValue < Int32.MinValue)
                {
                    MessageBox.Show("请输入0~17777777777之间的八进制数", "错误");
                    return;
                }
                intValue = Convert.ToInt32(txtInput.Text,8);               //  ±32位八进制 -> 整数
                txtDecimal.Text = Convert.ToString(intValue, 10);      //  32位整数 -> 十进制
                txtBinary.Text = Convert.ToString(intValue, 2);       //  32位整数 -> 二进制
                txtOctal.Text = Convert.ToString(intValue, 8);       //  32位整数 -> 八进制
                txtHex.Text = Convert.ToString(intValue, 16);      //  32位整数 -> 十六进制
            }

            //////////////////////////   二进制////////////////////////////
            if (cboMode.Text == StringTable.StringDecoder.Decode(476))
            {
                longValue = Convert.ToInt64(txtInput.Text, 2);               //  ±32位二进制 -> 整数
                if (longValue > UInt32.MaxValue)
                {
                    MessageBox.Show(StringTable.StringDecoder.Decode(522), "错误");
                    return;
                }
                if (longValue < Int32.MinValue)
                {
                    MessageBox.Show(StringTable.StringDecoder.Decode(522), "错误");
                    return;
                }
                // A 32-digit value whose first digit is 1 reads as negative, e.g. 32 ones -> -1.
                intValue = Convert.ToInt32(txtInput.Text, 2);               //  ±32位二进制 -> 整数
                txtDecimal.Text = Convert.ToString(intValue, 10);      //  32位整数 -> 十进制
                txtBinary.Text = Convert.ToString(intValue, 2);       //  32位整数 -> 二进制
                txtOctal.Text = Convert.ToString(intValue, 8);       //  32位整数 -> 八进制
                txtHex.Text = Convert.ToString(intValue, 16);      //  32位整数 -> 十六进制
            }

            //////////////////////////   浮点型////////////////////////////
            if (cboMode.Text == "十进制 <-> 浮点型")
            {
                if (!float.TryParse(txtInput.Text, out float floatValue))
                {
                    MessageBox.Show("请输入正确的浮点数", "错误");
                    return;
                }
                byte[] floatBytes = BitConverter.GetBytes(floatValue);                             // 输入的浮点型数据
                // On a little-endian machine, reversing the bytes puts the most significant byte
                // first, so the hex string is the float's bit pattern. For example, 1.0f gives
                // "3F800000", which is 1065353216, and -1.0f gives "BF800000", which is
                // -1082130432.
                intValue = Convert.ToInt32(BitConverter.ToString(Enumerable.Reverse(floatBytes).ToArray()).Replace("-", ""), 16);

                txtDecimal.Text = Convert.ToString(intValue, 10);
                txtBinary.Text = Convert.ToString(intValue, 2);
                txtOctal.Text = Convert.ToString(intValue, 8);
                txtHex.Text = Convert.ToString(intValue, 16);
            }
        }
        #endregion


        #region   清除按钮开始
        private void btnClear_Click(object sender, EventArgs e)
        {
            txtInput.Text = "";
            txtBinary.Text = "";
            txtDecimal.Text = "";
            txtOctal.Text = "";
            txtHex.Text = "";

        }
        #endregion

        #region   关闭计算器开始
        private void btnClose_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }
        #endregion

        #region   下拉菜单开始
        private void cboMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtInput.Text = "";
            txtDecimal.Text = "";
            txtBinary.Text = "";
            txtHex.Text = "";
            txtOctal.Text = "";

            if (cboMode.Text == "十进制 <-> 二进制(有符号)")
            {
                // 11 characters fit "-2147483648". In octal mode, 11 fits "17777777777". Hex mode
                // allows 8 digits and the last mode allows 32, both 32 bits.
                txtInput.MaxLength = 11;
                return;
            }
            if (cboMode.Text == "十进制 <-> 十六进制(有符号)")
            {
                txtInput.MaxLength = 8;
                return;
            }
            if (cboMode.Text == "十进制 <-> 八进制(有符号)")
            {
                txtInput.MaxLength = 11;
                return;
            }
            if (cboMode.Text == StringTable.StringDecoder.Decode(476))
            {
                txtInput.MaxLength = 32;
                return;
            }
        }
        #endregion

        #region   文本框一开始
        private void txtInput_KeyPress(object sender, KeyPressEventArgs e)
        {
            //  十进制 <-> 二进制的文本框
            if (cboMode.Text == "十进制 <-> 二进制(有符号)")
            {
                // KeyChar 8 is backspace, which is always let through so deleting works in every
                // mode.
                if (e.KeyChar != 8)
                {
                    // Handled = true swallows the key. Characters are uppercased before lookup, so
                    // in hex mode lowercase letters are matched as uppercase.
                    e.Handled = ("1234567890-").IndexOf(char.ToUpper(e.KeyChar)) < 0;
                }
            }

            // 十进制 <-> 十六进制的文本框
            if (cboMode.Text == "十进制 <-> 十六进制(有符号)")
            {
                if (e.KeyChar != 8)
                {
                    e.Handled = ("1234567890ABCDEFabcdef").IndexOf(char.ToUpper(e.KeyChar)) < 0;
                }
            }

            //  十进制 <-> 八进制的文本框
            if (cboMode.Text == "十进制 <-> 八进制(有符号)")
            {
                if (e.KeyChar != 8)
                {
                    e.Handled = ("12345670").IndexOf(char.ToUpper(e.KeyChar)) < 0;
                }
            }

            //  十进制 <-> 浮点型的文本框
            if (cboMode.Text == "十进制 <-> 浮点型")
            {
                if (e.KeyChar != 8)
                {
                    e.Handled = ("1234567890.+-").IndexOf(char.ToUpper(e.KeyChar)) < 0;
                }
            }

            //  二进制的文本框
            if (cboMode.Text == StringTable.StringDecoder.Decode(476))
            {
                if (e.KeyChar != 8)
                {
                    e.Handled = StringTable.StringDecoder.Decode(986).IndexOf(char.ToUpper(e.KeyChar)) < 0;
                }
            }
        }
        #endregion
    }
}
