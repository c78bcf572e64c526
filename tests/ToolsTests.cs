using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace mibeRex.Tests
{
    /// <summary>
    /// 工具窗口：数据校验、进制转换、ASCII/Hex 转换
    /// </summary>
    public class ToolsTests
    {
        /// <summary>
        /// The nine ASCII digits are the usual CRC check input; each CRC value expected below is
        /// the published check result for these bytes.
        /// </summary>
        private static readonly byte[] Check = Encoding.ASCII.GetBytes("123456789");

        private static T Get<T>(object form, string name)
        {
            // GetField returns null for a renamed or missing field, so a rename fails here with a
            // NullReferenceException rather than a clear assertion.
            return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        private static void Click(object form, string handler)
        {
            // Handlers get a null sender and EventArgs.Empty, so this only works for handlers that
            // never read sender.
            form.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
        }

        /// <summary>
        /// 运行 action，关闭其间弹出的消息框，返回各消息框的文字
        /// </summary>
        private static List<string> Messages(Action action)
        {
            // The box form and its text field are looked up by name; if either is absent the
            // lookup yields null and the helper throws before running action.
            Type boxType = typeof(MessageBox).GetNestedType("MessageBoxForm", BindingFlags.NonPublic);
            FieldInfo text = boxType.GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
            List<string> shown = new List<string>();
            // A WinForms timer ticks on the UI thread, and the modal box pumps messages, so ticks
            // still run while action is blocked inside MessageBox.Show.
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    // ToArray copies the list first because closing a form removes it from
                    // Application.OpenForms during the loop.
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType() == boxType).ToArray())
                    {
                        shown.Add((string)text.GetValue(box));
                        box.Close();
                    }
                };
                timer.Start();
                // The timer is disposed once action returns, so only boxes raised inside action
                // are collected; an empty list means none appeared.
                action();
            }
            return shown;
        }

        [Fact]
        public void CrcModelsGivePublishedCheckValues()
        {
            // Index i is cast to CRCType, so this order must match the enum values from 0 upward.
            uint[] expected = { 0xBB3D, 0x44C2, 0xB4C8, 0x4B37, 0x2189, 0x29B1, 0x906E, 0x31C3, 0xEA82, 0xCBF43926, 0x0376E6E7 };
            for (int i = 0; i < expected.Length; i++)
            {
                Assert.Equal(expected[i], DataCheck.GetCRC((CRCType)i, Check));
            }
            // Repeats the index 7 value by name, so a reordered enum is caught.
            Assert.Equal(0x31C3u, DataCheck.GetCRC(CRCType.CRC16_XMODEM, Check));
        }

        [Fact]
        public void SumsAndXor()
        {
            // 0x31..0x39 are 49..57; 9 × 53 = 477. The XOR of the low nibbles 1..9 is 1 and nine
            // 3s XOR to 3, giving 0x31.
            Assert.Equal(477u, DataCheck.GetCheckSum(Check));
            Assert.Equal(0x31, DataCheck.GetXor(Check));
            // 0xFF + 0xFF = 0x1FE shows the sum is not cut down to one byte.
            Assert.Equal(0x1FEu, DataCheck.GetCheckSum(new byte[] { 0xFF, 0xFF }));
        }

        [Fact]
        public void CrcInfoIsFreshAndEditedParametersAreUsed()
        {
            CRCInfo info = DataCheck.GetCRCInfo(CRCType.CRC16_IBM);
            info.Init = 0xFFFF;
            Assert.Equal(0x4B37, DataCheck.GetCRC16(info, Check));
            Assert.Equal(0u, DataCheck.GetCRCInfo(CRCType.CRC16_IBM).Init);
            Assert.Equal(0xCBF43926u, DataCheck.GetCRC32(DataCheck.GetCRCInfo(CRCType.CRC32), Check));
        }

        [Fact]
        public void DataCheckFormComputesListedModels()
        {
            using (frm_DataCheck form = new frm_DataCheck())
            {
                form.CalculateCheckData("31 32 33 34 35 36 37 38 39", true);
                Click(form, "frm_DataCheck_Load");
                ComboBox types = Get<ComboBox>(form, "cmbCheckType");
                Assert.Equal(14, types.Items.Count);
                Assert.Equal("CRC-MODBUS", types.Text);
                // The default low-byte-first order shows 0x4B37 as "374B".
                Assert.Equal("374B", form.CrcResult);
                Assert.Equal("8005", Get<TextBox>(form, "txtPoly").Text);
                Assert.True(Get<GroupBox>(form, "grpCrcParams").Enabled);

                Get<CheckBox>(form, "chkHighByteFirst").Checked = true;
                Assert.Equal("4B37", form.CrcResult);

                types.SelectedIndex = 0;
                // 477 is 0x1DD, padded to four digits.
                Assert.Equal("01DD", form.CrcResult);
                types.SelectedIndex = 2;
                Assert.Equal("31", form.CrcResult);
                types.SelectedIndex = 12;
                Assert.Equal("CBF43926", form.CrcResult);

                types.SelectedIndex = 3;
                Assert.Equal("BB3D", form.CrcResult);
                // A typed Init only applies after the update button; 0x4B37 matches the CRC with
                // Init 0xFFFF from CrcInfoIsFreshAndEditedParametersAreUsed.
                Get<TextBox>(form, "txtInit").Text = "ffff";
                Click(form, "btnUpdate_Click");
                Assert.Equal("4B37", form.CrcResult);

                form.CalculateCheckData("123456789", false);
                // New data keeps the edited parameters.
                Assert.Equal("4B37", form.CrcResult);
            }
        }

        [Theory]
        [InlineData(2, "-1", "-1", "11111111111111111111111111111111", "37777777777", "ffffffff")]
        [InlineData(2, "2147483647", "2147483647", "1111111111111111111111111111111", "17777777777", "7fffffff")]
        [InlineData(3, "1f", "31", "11111", "37", "1f")]
        [InlineData(3, "80000000", "-2147483648", "10000000000000000000000000000000", "20000000000", "80000000")]
        [InlineData(1, "777", "511", "111111111", "777", "1ff")]
        [InlineData(0, "101", "5", "101", "5", "5")]
        [InlineData(0, "11111111111111111111111111111111", "-1", "11111111111111111111111111111111", "37777777777", "ffffffff")]
        [InlineData(4, "1.5", "1069547520", "111111110000000000000000000000", "7760000000", "3fc00000")]
        public void BaseConversionModes(int mode, string input, string dec, string bin, string oct, string hex)
        {
            using (frm_BaseConversion form = new frm_BaseConversion())
            {
                Click(form, "frm_BaseConversion_Load");
                Get<ComboBox>(form, "cboMode").SelectedIndex = mode;
                Get<TextBox>(form, "txtInput").Text = input;
                Assert.Empty(Messages(() => Click(form, "btnConvert_Click")));
                Assert.Equal(new[] { dec, bin, oct, hex },
                    new[] { "txtDecimal", "txtBinary", "txtOctal", "txtHex" }.Select(n => Get<TextBox>(form, n).Text));
            }
        }

        [Fact]
        public void BaseConversionMessages()
        {
            string[][] cases =
            {
                new[] { "3", "", StringTable.StringDecoder.Decode(968) },
                new[] { "2", "99999999999", "请输入±2147483648之间的十进制数" },
                new[] { "0", new string('1', 33), StringTable.StringDecoder.Decode(522) },
                new[] { "2", "-", "请输入±2147483648之间的十进制数" },
                new[] { "4", ".", "请输入正确的浮点数" },
                new[] { "1", "19", "请输入0~17777777777之间的八进制数" },
            };
            using (frm_BaseConversion form = new frm_BaseConversion())
            {
                Click(form, "frm_BaseConversion_Load");
                foreach (string[] c in cases)
                {
                    Get<ComboBox>(form, "cboMode").SelectedIndex = int.Parse(c[0]);
                    Get<TextBox>(form, "txtInput").Text = c[1];
                    Assert.Equal(new[] { c[2] }, Messages(() => Click(form, "btnConvert_Click")));
                    // Every case fails, so the decimal box must stay empty on the reused form.
                    Assert.Equal("", Get<TextBox>(form, "txtDecimal").Text);
                }
            }
        }

        [Fact]
        public void OctalModeTakesOnlyOctalDigits()
        {
            using (frm_BaseConversion form = new frm_BaseConversion())
            {
                Click(form, "frm_BaseConversion_Load");
                Get<ComboBox>(form, "cboMode").SelectedIndex = 1;
                MethodInfo keyPress = form.GetType().GetMethod("txtInput_KeyPress", BindingFlags.Instance | BindingFlags.NonPublic);
                // Handled true rejects the key: 7 passes, while 8, 9 and the minus sign are
                // blocked.
                Assert.Equal(new[] { false, true, true, true }, "789-".Select(c =>
                {
                    KeyPressEventArgs key = new KeyPressEventArgs(c);
                    keyPress.Invoke(form, new object[] { null, key });
                    return key.Handled;
                }));
            }
        }

        [Fact]
        public void AsciiHexBothWaysAndNonHexMessage()
        {
            using (frm_ASCIIToHex form = new frm_ASCIIToHex())
            {
                TextBox ascii = Get<TextBox>(form, "txt_ASCII");
                TextBox hex = Get<TextBox>(form, "txt_Hex");
                ascii.Text = "AB 1";
                Click(form, "Button_AsciiToHex_Click");
                // Each byte is followed by a space, including the last.
                Assert.Equal("41 42 20 31 ", hex.Text);

                // CRLF and LF both separate bytes, just as spaces do.
                hex.Text = "48 69\r\n21";
                Click(form, "Button_HexToAscii_Click");
                Assert.Equal("Hi!", ascii.Text);
                hex.Text = "48\n69\n21";
                Assert.Empty(Messages(() => Click(form, "Button_HexToAscii_Click")));
                Assert.Equal("Hi!", ascii.Text);

                hex.Text = "zz";
                Assert.Single(Messages(() => Click(form, "Button_HexToAscii_Click")));
                // Bad hex shows one message and leaves the previous text in place.
                Assert.Equal("Hi!", ascii.Text);
            }
        }
    }
}
