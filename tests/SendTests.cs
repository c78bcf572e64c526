using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using SerialPortComms;
using Xunit;

namespace mibeRex.Tests
{
    public class SendTests
    {
        /// <summary>
        /// Covers private and public instance members, so one helper serves the forms and
        /// SerialPortSession.
        /// </summary>
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        private static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, Any).GetValue(target);
        }

        /// <summary>
        /// Looks up by name only, so an overloaded method name makes GetMethod throw
        /// AmbiguousMatchException.
        /// </summary>
        private static object Call(object target, string name, params object[] args)
        {
            return target.GetType().GetMethod(name, Any).Invoke(target, args);
        }

        [Fact]
        public void CSendParamKeepsTextAndNormalisesHex()
        {
            CSendParam text = new CSendParam(SendParamFormat.ASCII, SendParamMode.SendAfterReceived, 25, "ab\r\n");
            // ASCII content is kept byte for byte, including CR LF.
            Assert.Equal(new byte[] { 0x61, 0x62, 0x0D, 0x0A }, text.DataBytes);
            Assert.Equal("ab\r\n", text.Data);
            Assert.Equal("61 62 0D 0A", text.HexString);
            // ParameterString is format:mode:delay. As asserted here, ASCII gives 0,
            // SendAfterReceived gives 1, and the delay is 25.
            Assert.Equal("0:1:25", text.ParameterString);

            // Hex input is normalised in Data: upper case, with one space between bytes.
            Assert.Equal("AA 0D 0A", new CSendParam(SendParamFormat.Hex, SendParamMode.SendAfterLastSend, 0, "aa0d0a").Data);
            // Leading, trailing and doubled spaces and line breaks all act as separators.
            CSendParam spaced = new CSendParam(SendParamFormat.Hex, SendParamMode.SendAfterLastSend, 0, " AA  0D\r\n0A ");
            Assert.Equal(new byte[] { 0xAA, 0x0D, 0x0A }, spaced.DataBytes);
            Assert.Equal("AA 0D 0A", spaced.Data);
            // 单个字符为一个字节, 连写按两位一组
            Assert.Equal(new byte[] { 0x0A, 0x0B, 0x12, 0x34 }, new CSendParam(SendParamFormat.Hex, SendParamMode.SendAfterLastSend, 0, "A b 1234").DataBytes);
        }

        [Fact]
        public void CSendParamRefusesBadHex()
        {
            // "0G" fails on a non-hex digit. "ABC" fails because a run of three digits cannot
            // split into pairs, unlike the lone "A" above.
            Assert.Throws<FormatException>(() => new CSendParam(SendParamFormat.Hex, SendParamMode.SendAfterLastSend, 0, "01 0G"));
            Assert.Throws<FormatException>(() => new CSendParam(SendParamFormat.Hex, SendParamMode.SendAfterLastSend, 0, "ABC"));
        }

        [Fact]
        public void NormalSendSplitsIntoPackets()
        {
            using (frm_NormalSend form = new frm_NormalSend())
            {
                TextBox content = Field<TextBox>(form, "txt_Content");
                // Five bytes at two per packet give three packets, and the last one is short.
                content.Text = "0102 0304 05";
                form.HexSendCheck.Checked = true;
                form.HexFormatCheck.Checked = true;
                Field<NumericUpDown>(form, "numUpDown_SendBytes").Value = 2;
                Field<NumericUpDown>(form, "numUpDown_Interval").Value = 30;

                List<CSendParam> list = form.GetSendList();

                Assert.Equal(new[] { "01 02", "03 04", "05" }, list.Select(p => p.Data));
                // Every packet carries the interval as its DelayTime, 30 ms here.
                Assert.All(list, p => Assert.Equal(30, p.DelayTime));
                // With HexFormatCheck set, building the list also rewrites the box in spaced form.
                Assert.Equal("01 02 03 04 05", content.Text);
            }
        }

        [Fact]
        public void NormalSendSendsTextWholeAndClearsAfter()
        {
            using (frm_NormalSend form = new frm_NormalSend())
            {
                TextBox content = Field<TextBox>(form, "txt_Content");
                form.HexSendCheck.Checked = false;
                form.ClearAfterSendCheck.Checked = true;
                content.Text = "  ";
                // Content of only whitespace yields no packet at all.
                Assert.Empty(form.GetSendList());

                content.Text = "AT+GMR\r\n";
                CSendParam param = Assert.Single(form.GetSendList());
                // In text mode CR LF is sent unchanged, in a single packet.
                Assert.Equal(Encoding.ASCII.GetBytes("AT+GMR\r\n"), param.DataBytes);
                // ClearAfterSendCheck empties the box once the list is built.
                Assert.Equal("", content.Text);
            }
        }

        [Fact]
        public void NormalSendArrowsMoveCaretCtrlArrowsRecallHistory()
        {
            using (frm_NormalSend form = new frm_NormalSend())
            {
                TextBox content = Field<TextBox>(form, "txt_Content");
                MethodInfo keyDown = typeof(Control).GetMethod("OnKeyDown", Any);
                form.HexSendCheck.Checked = false;
                content.Text = "AT";
                // Building the list records "AT" in the history. The returned list is not needed.
                form.GetSendList();
                content.Text = "11\r\n22";

                // Plain Up only moves the caret in multi-line text. Ctrl+Up recalls the last sent
                // entry.
                keyDown.Invoke(content, new object[] { new KeyEventArgs(Keys.Up) });
                Assert.Equal("11\r\n22", content.Text);
                keyDown.Invoke(content, new object[] { new KeyEventArgs(Keys.Control | Keys.Up) });
                Assert.Equal("AT", content.Text);
            }
        }

        [Fact]
        public void QueueListTextLoadsBackTheSameRows()
        {
            using (frm_QueueSend first = new frm_QueueSend())
            using (frm_QueueSend second = new frm_QueueSend())
            {
                DataGridView grid = Field<DataGridView>(first, "queueGridView");
                // Columns are index, title, enable, parameter string, content. The contents hold
                // commas, quotes, a backslash, CR LF and angle brackets, which could clash with
                // field or row separators.
                grid.Rows.Add(0, "hello", true, "0:1:20", "hello, \"x\"");
                grid.Rows.Add(1, "*", false, "1:0:0", "AA 0D");
                grid.Rows.Add(2, "reset", true, "1:0:500", "01 02");
                grid.Rows.Add(3, "", true, "0:0:0", "\\r AT\r\n<go>");
                string text = (string)Call(first, "GetQueueListText");

                // 字段数不对的行不成为一行
                Call(second, "LoadQueueList", text + "<9\",\"x>\r\n");

                // The malformed row is dropped, so the regenerated text equals the original.
                Assert.Equal(text, (string)Call(second, "GetQueueListText"));
                List<CSendParam> list = second.GetSendList();
                // Row 1 has Enable false and is left out. Row 3, with an empty title, is still
                // sent.
                Assert.Equal(new[] { "hello, \"x\"", "01 02", "\\r AT\r\n<go>" }, list.Select(p => p.Data));
                Assert.Equal(new[] { "0:1:20", "1:0:500", "0:0:0" }, list.Select(p => p.ParameterString));
            }
        }

        [Fact]
        public void QueueSettingEditsTheRowItWasGiven()
        {
            using (frm_QueueSetting win = new frm_QueueSetting(new object[] { 3, "reset", false, "1:1:250", "AA 0D" }))
            {
                win.Show();
                Call(win, "que_Button_OK_Click", win, EventArgs.Empty);

                QueueSendObject row = win.SendObject;
                Assert.Equal(DialogResult.OK, win.DialogResult);
                // Every field, including Enable false and the mode string, comes back unchanged
                // from the row passed in.
                Assert.Equal(new object[] { 3, "reset", false, "1:1:250", "AA 0D" },
                    new object[] { row.Index, row.Title, row.Enable, row.Mode, row.Content });
            }
        }

        [Fact]
        public void CopyAsConversions()
        {
            Encoding utf8 = Encoding.UTF8;
            Assert.Equal("31 32", BaseConversion.ArrayToHexString(BaseConversion.AsciiStringToArray(utf8, "12")));
            Assert.Equal("12", BaseConversion.ArrayToAsciiString(utf8, BaseConversion.HexStringToArray("3132")));
            // "31 2" gives the bytes 0x31 and 0x02, because a lone hex digit is a whole byte.
            Assert.Equal("00110001 00000010", BaseConversion.ArrayToBinaryString(BaseConversion.HexStringToArray("31 2")));
            // Short bit groups become one byte each ("110001" is 0x31, "10" is 0x02). The 16-bit
            // group splits into 0F F0.
            Assert.Equal("31 02 0F F0", BaseConversion.ArrayToHexString(BaseConversion.BinaryStringToArray("110001 10 0000111111110000")));
            Assert.Equal("49 255", BaseConversion.ArrayToString(BaseConversion.HexStringToArray("31 FF"), 10));
            // Decimal input accepts CR LF as a separator. 49 and 255 are 0x31 and 0xFF.
            Assert.Equal("31 FF", BaseConversion.ArrayToString(BaseConversion.DecimalStringToArray("49\r\n255"), 16));
            // Three decimal bytes decode as one UTF-8 character.
            Assert.Equal("中", BaseConversion.ArrayToAsciiString(utf8, BaseConversion.DecimalStringToArray("228 184 173")));
            // Empty input gives an empty array and an empty string, not an exception.
            Assert.Equal("", BaseConversion.ArrayToHexString(BaseConversion.HexStringToArray("")));
        }

        [Fact]
        public void CopyAsConversionsRefuseInvalidInput()
        {
            // "102" contains a digit that is not binary.
            Assert.Throws<FormatException>(() => BaseConversion.BinaryStringToArray("102"));
            // Nine bits fit neither one byte nor whole bytes, while six and sixteen pass above.
            Assert.Throws<FormatException>(() => BaseConversion.BinaryStringToArray("101010101"));
            // 256 does not fit a byte. Negative numbers and letters are also rejected.
            Assert.Throws<FormatException>(() => BaseConversion.DecimalStringToArray("12 256"));
            Assert.Throws<FormatException>(() => BaseConversion.DecimalStringToArray("-1"));
            Assert.Throws<FormatException>(() => BaseConversion.DecimalStringToArray("1a"));
            // Base 8 is not accepted by ArrayToString.
            Assert.Throws<ArgumentException>(() => BaseConversion.ArrayToString(new byte[] { 1 }, 8));
        }

        [Fact]
        public void SessionSendsInEachModeAndReceives()
        {
            using (SerialLine line = new SerialLine())
            using (FileStream peer = new FileStream(line.PeerPath, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1))
            {
                List<byte> arrived = new List<byte>();
                Thread reader = new Thread(() =>
                {
                    byte[] buffer = new byte[256];
                    try
                    {
                        for (int n; (n = peer.Read(buffer, 0, buffer.Length)) > 0;)
                        {
                            lock (arrived) arrived.AddRange(buffer.Take(n));
                        }
                    }
                    catch (Exception)
                    {
                    }
                });
                reader.IsBackground = true;
                reader.Start();
                Func<string> peerText = () => { lock (arrived) return Encoding.ASCII.GetString(arrived.ToArray()); };

                SerialPortSession session = new SerialPortSession(new SerialPort(line.PortPath, 115200));
                List<string> received = new List<string>();
                List<string> completed = new List<string>();
                session.Start();
                // Handlers run off the test thread, so each list is locked whenever it is read or
                // written.
                session.AddDataReceived((s, e) => { lock (received) received.Add(e.ASCIIString); });
                session.AddSendCompleted((s, e) => { lock (completed) completed.Add(e.SendParam.Data); });
                // For "D" the device replies before this handler returns, so the reply lands while
                // D is still being finished. For "F" the throw stands for a failed item.
                session.AddSendCompleted((s, e) =>
                {
                    if (e.SendParam.Data == "D")
                    {
                        // 设备在发送方处理完这一条之前就已应答
                        int before;
                        lock (received) before = received.Count;
                        peer.Write(new byte[] { (byte)'k' }, 0, 1);
                        peer.Flush();
                        // Waits until the receive handler has seen 'k', then 50 ms more before D
                        // counts as done.
                        SpinWait.SpinUntil(() => { lock (received) return received.Count > before; }, 2000);
                        Thread.Sleep(50);
                    }
                    else if (e.SendParam.Data == "F")
                    {
                        throw new IOException("write failed");
                    }
                });
                try
                {
                    Stopwatch watch = Stopwatch.StartNew();
                    // "B" waits for received data. Hex "43" goes out 300 ms after B.
                    session.Send(new List<CSendParam>
                    {
                        // 第一条直接发送, 不等延时
                        new CSendParam(SendParamFormat.ASCII, SendParamMode.SendDirectly, 5000, "A"),
                        new CSendParam(SendParamFormat.ASCII, SendParamMode.SendAfterReceived, 0, "B"),
                        new CSendParam(SendParamFormat.Hex, SendParamMode.SendAfterLastSend, 300, "43"),
                    }, 1);

                    Assert.True(SpinWait.SpinUntil(() => peerText() == "A", 2000), "peer: [" + peerText() + "]");
                    // Under 2000 ms shows the 5000 ms delay of a SendDirectly item was not waited.
                    Assert.True(watch.ElapsedMilliseconds < 2000, "ms " + watch.ElapsedMilliseconds);
                    Thread.Sleep(300);
                    // Nothing has arrived from the device yet, so B is still held back.
                    Assert.Equal("A", peerText());

                    peer.Write(new byte[] { (byte)'o', (byte)'k' }, 0, 2);
                    peer.Flush();
                    Assert.True(SpinWait.SpinUntil(() => peerText() == "AB", 2000), "peer: [" + peerText() + "]");
                    // The reply may come in several events, so they are joined before comparing.
                    lock (received) Assert.Equal("ok", string.Concat(received));
                    watch.Restart();
                    Assert.True(SpinWait.SpinUntil(() => peerText() == "ABC", 2000), "peer: [" + peerText() + "]");
                    // At least 200 ms rather than 300 leaves room for timer slack and for time
                    // already spent before the watch restarted.
                    Assert.True(watch.ElapsedMilliseconds >= 200, "ms " + watch.ElapsedMilliseconds);
                    SpinWait.SpinUntil(() => { lock (completed) return completed.Count == 3; }, 2000);
                    // Completion reports Data, so the hex item appears as "43".
                    lock (completed) Assert.Equal(new[] { "A", "B", "43" }, completed);

                    // 同一列表再发一次; 早到的应答仍算数
                    Func<bool> sendEnded = () => SpinWait.SpinUntil(() => !Field<Thread>(session, "sendThread").IsAlive, 3000);
                    Assert.True(sendEnded());
                    List<CSendParam> list = new List<CSendParam>
                    {
                        new CSendParam(SendParamFormat.ASCII, SendParamMode.SendAfterLastSend, 0, "D"),
                        new CSendParam(SendParamFormat.ASCII, SendParamMode.SendAfterReceived, 0, "E"),
                    };
                    // The same list object is sent twice. Each round must give "DE", because the
                    // 'k' sent during D's completion still releases E.
                    session.Send(list, 1);
                    Assert.True(sendEnded(), "peer: [" + peerText() + "]");
                    session.Send(list, 1);
                    Assert.True(sendEnded(), "peer: [" + peerText() + "]");
                    Assert.True(SpinWait.SpinUntil(() => peerText() == "ABCDEDE", 2000), "peer: [" + peerText() + "]");

                    // 一条失败后发送线程不再显示忙
                    session.Send(new List<CSendParam> { new CSendParam(SendParamFormat.ASCII, SendParamMode.SendAfterLastSend, 0, "F") }, 1);
                    Assert.True(sendEnded());
                    Assert.False(session.IsItemSending());
                    session.WaitForSendIdle();
                }
                finally
                {
                    // Stops the session in finally, so the port closes even after a failed assert
                    // and before the using block disposes the peer.
                    session.Stop();
                }
            }
        }
    }
}
