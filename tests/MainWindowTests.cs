using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace mibeRex.Tests
{
    public class MainWindowTests
    {
        /// <summary>
        /// Controls and handlers of frmMain are private instance members, so the tests reach them
        /// through reflection with these flags.
        /// </summary>
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>
        /// A name that matches no field makes GetField return null and GetValue throw, so a renamed
        /// control fails the test here instead of passing unnoticed.
        /// </summary>
        private static T Field<T>(frmMain form, string name)
        {
            return (T)typeof(frmMain).GetField(name, Private).GetValue(form);
        }

        private static void SetField(frmMain form, string name, object value)
        {
            typeof(frmMain).GetField(name, Private).SetValue(form, value);
        }

        /// <summary>像 Program 一样打开主窗体, 执行 body, 再关闭; 返回期间界面线程上的异常</summary>
        private static List<Exception> WithMainWindow(Action<frmMain> body)
        {
            var errors = new List<Exception>();
            // Exceptions raised while DoEvents pumps messages go to Application.ThreadException
            // instead of being thrown, so callers must assert on the returned list. A failed
            // Assert inside body is thrown directly.
            ThreadExceptionEventHandler onError = (s, e) => errors.Add(e.Exception);
            Application.ThreadException += onError;
            try
            {
                var form = new mibeRex.frmMain();
                form.Show();
                // One pump lets the Load and Shown work finish before body looks at the form.
                Application.DoEvents();
                body(form);
                // Close and one more pump run the closing work while the handler is still
                // attached, so errors there are collected too.
                form.Close();
                Application.DoEvents();
                form.Dispose();
            }
            finally
            {
                // The handler is detached even when body throws, so later tests do not add to a
                // list that nobody reads.
                Application.ThreadException -= onError;
            }
            return errors;
        }

        [Fact]
        public void MainWindowOpensAndCloses()
        {
            List<Exception> errors = WithMainWindow(form =>
            {
                Assert.StartsWith("mibeRex", form.Text);
                // Version.ToString gives all four parts of the assembly version.
                Assert.EndsWith(typeof(frmMain).Assembly.GetName().Version.ToString(), form.Text);
                Assert.True(Field<Form>(form, "normalSendForm").Visible);
                Assert.False(Field<GroupBox>(form, "TerminalGroup").Visible);
                // SelectedItem is compared as an object, so this passes only if the combo holds
                // int items, not the string "8".
                Assert.Equal(8, Field<ComboBox>(form, "dataBitsBox").SelectedItem);
            });
            Assert.Empty(errors);
        }

        [Fact]
        public void CountersResetWithoutTouchingStatusLine()
        {
            // Counters and labels are paired by index: label i must clear counter i.
            string[] counters = { "receivedBytes", "sentBytes", "receivedPackets", "sentPackets" };
            string[] labels = { "receivedBytesLabel", "sentBytesLabel", "receivedPacketsLabel", "sentPacketsLabel" };
            WithMainWindow(form =>
            {
                Label status = Field<Label>(form, "portStatusLabel");
                string statusText = status.Text;
                // OnDoubleClick is protected on Control, so the event is raised through
                // reflection, and its handlers run before Invoke returns.
                MethodInfo doubleClick = typeof(Control).GetMethod("OnDoubleClick", Private);

                // 双击一个计数标签只清零它自己的计数
                for (int i = 0; i < counters.Length; i++)
                {
                    // Every round sets all four counters to 5 again, so clearing the wrong counter
                    // shows up as a 0 somewhere else.
                    foreach (string counter in counters)
                    {
                        SetField(form, counter, 5UL);
                    }
                    doubleClick.Invoke(Field<Label>(form, labels[i]), new object[] { EventArgs.Empty });
                    for (int j = 0; j < counters.Length; j++)
                    {
                        // Only counter i drops to 0. The other three keep 5.
                        Assert.Equal(i == j ? 0UL : 5UL, Field<ulong>(form, counters[j]));
                    }
                    // Clearing a counter must not rewrite the port status line.
                    Assert.Equal(statusText, status.Text);
                }

                // 清零按钮清零全部四个
                foreach (string counter in counters)
                {
                    SetField(form, counter, 5UL);
                }
                Field<Button>(form, "ResetCountersButton").PerformClick();
                foreach (string counter in counters)
                {
                    Assert.Equal(0UL, Field<ulong>(form, counter));
                }
                Assert.Equal(statusText, status.Text);
            });
        }

        [Fact]
        public void ChoicesComeBackAfterRestart()
        {
            WithMainWindow(form =>
            {
                // 115200 is what shows with no saved settings. The Reset in finally restores this
                // for the next run.
                Assert.Equal("115200", Field<ComboBox>(form, "baudRateBox").Text);
                // /tmp/ttyTest is never opened. Only its text is checked after the restart.
                Field<ComboBox>(form, "portNameBox").Text = "/tmp/ttyTest";
                Field<ComboBox>(form, "baudRateBox").Text = "9600";
                Field<ComboBox>(form, "parityBox").SelectedItem = Parity.Even;
                Field<ComboBox>(form, "stopBitsBox").SelectedItem = StopBits.Two;
                Field<CheckBox>(form, "HexCheck").Checked = true;
                Field<NumericUpDown>(form, "packetGapBox").Value = 20;
            });
            // Reload drops the values cached in Settings.Default, so the second window reads what
            // was actually stored.
            Properties.Settings.Default.Reload();
            try
            {
                WithMainWindow(form =>
                {
                    Assert.Equal("/tmp/ttyTest", Field<ComboBox>(form, "portNameBox").Text);
                    Assert.Equal("9600", Field<ComboBox>(form, "baudRateBox").Text);
                    Assert.Equal(Parity.Even, Field<ComboBox>(form, "parityBox").SelectedItem);
                    Assert.Equal(StopBits.Two, Field<ComboBox>(form, "stopBitsBox").SelectedItem);
                    Assert.True(Field<CheckBox>(form, "HexCheck").Checked);
                    Assert.Equal(20, Field<NumericUpDown>(form, "packetGapBox").Value);

                    // 全部参数归位
                    form.GetType().GetMethod("ResetAllSettings", Private).Invoke(form, new object[] { null, EventArgs.Empty });
                    Assert.Equal("115200", Field<ComboBox>(form, "baudRateBox").Text);
                    Assert.Equal(Parity.None, Field<ComboBox>(form, "parityBox").SelectedItem);
                    Assert.False(Field<CheckBox>(form, "HexCheck").Checked);
                    Assert.Equal(3, Field<NumericUpDown>(form, "packetGapBox").Value);
                });
            }
            finally
            {
                // Restores the stored defaults so the saved port name and baud rate do not carry
                // into other tests or later runs.
                Properties.Settings.Default.Reset();
            }
        }

        [Fact]
        public void FirstSaveKeepsDefaultsOfUntouchedValues()
        {
            // 首次运行: 还没有用户设置文件
            string appData = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            // Only user.config files under a path containing this test assembly's name and "_" are
            // deleted. Other applications' settings stay in place.
            foreach (string file in Directory.GetFiles(appData, "user.config", SearchOption.AllDirectories))
            {
                if (file.Contains(typeof(MainWindowTests).Assembly.GetName().Name + "_"))
                {
                    File.Delete(file);
                }
            }
            // A new Settings instance, not Default, so this save does not depend on what earlier
            // tests left in Default.
            var settings = new Properties.Settings();
            try
            {
                settings.portName = "/tmp/ttyKeep";
                // Only portName differs from its default when Save runs.
                settings.Save();
                var reloaded = new Properties.Settings();
                Assert.Equal("/tmp/ttyKeep", reloaded.portName);
                // baudRate, updateFeedUrl and receiveFont were never assigned. After the first
                // save they must read back as their defaults, not empty or null.
                Assert.Equal("115200", reloaded.baudRate);
                Assert.StartsWith("https://", reloaded.updateFeedUrl);
                Assert.NotNull(reloaded.receiveFont);
            }
            finally
            {
                settings.Reset();
            }
        }

        [Fact]
        public void TerminalTextTakesBackspaceInsideAndAtStartOfChunk()
        {
            List<Exception> errors = WithMainWindow(form =>
            {
                RichTextBox box = Field<RichTextBox>(form, "receiveTextBox");
                MethodInfo processText = typeof(frmMain).GetMethod("ProcessText", Private);
                box.Clear();
                // The backspace inside the chunk removes C, so the box holds "ABD".
                processText.Invoke(form, new object[] { "ABC\bD" });
                // A backspace at the start of a chunk removes D, which the previous call wrote.
                processText.Invoke(form, new object[] { "\bE\r\n" });
                // RichTextBox keeps line breaks as "\n", so the "\r\n" comes back as "\n".
                Assert.Equal("ABE\n", box.Text);
            });
            Assert.Empty(errors);
        }

        /// <summary>等待条件成立, 其间处理界面消息</summary>
        private static bool WaitFor(Func<bool> condition)
        {
            // At most 300 rounds of 10 ms, roughly three seconds plus the time spent on messages.
            for (int i = 0; i < 300 && !condition(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            // The condition is checked again after the loop, so the result reflects the final
            // state.
            return condition();
        }

        [Fact]
        public void PortOpensReceivesTakesTerminalKeysAndCloses()
        {
            // With a buffer size of 1 the FileStream does not buffer, so each write reaches the
            // pty at once.
            using (SerialLine line = new SerialLine())
            using (FileStream peer = new FileStream(line.PeerPath, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1))
            {
                var arrived = new StringBuilder();
                // Collects everything the program sends to the device side. The loop ends when
                // Read returns 0 or throws as the pty goes away. IsBackground keeps it from
                // holding the process open.
                var reader = new Thread(() =>
                {
                    byte[] buffer = new byte[256];
                    try
                    {
                        for (int n; (n = peer.Read(buffer, 0, buffer.Length)) > 0;)
                        {
                            // Takes the same lock as peerText, because the UI thread reads while
                            // this thread appends.
                            lock (arrived) arrived.Append(Encoding.ASCII.GetString(buffer, 0, n));
                        }
                    }
                    catch (Exception)
                    {
                    }
                });
                reader.IsBackground = true;
                reader.Start();
                Func<string> peerText = () => { lock (arrived) return arrived.ToString(); };

                List<Exception> errors = WithMainWindow(form =>
                {
                    Button connect = Field<Button>(form, "openPortButton");
                    RichTextBox box = Field<RichTextBox>(form, "receiveTextBox");
                    Field<ComboBox>(form, "portNameBox").Text = line.PortPath;
                    connect.PerformClick();
                    Assert.Equal("断开", connect.Text);
                    // The status line starts with the chosen path and the default 115200.
                    Assert.StartsWith(line.PortPath + ", 115200 bps", Field<Label>(form, "portStatusLabel").Text);

                    peer.Write(new byte[] { (byte)'h', (byte)'i' }, 0, 2);
                    peer.Flush();
                    Assert.True(WaitFor(() => box.Text.Contains("hi")), box.Text);
                    // The byte counter can lag behind the displayed text, so it is waited on
                    // separately.
                    Assert.True(WaitFor(() => Field<ulong>(form, "receivedBytes") == 2));

                    // 终端模式: 逐字发送, 再按行发送并追加回车换行
                    Field<Button>(form, "TerminalModeButton").PerformClick();
                    Assert.True(Field<GroupBox>(form, "TerminalGroup").Visible);
                    MethodInfo keyPress = typeof(Control).GetMethod("OnKeyPress", Private);
                    // In per-character mode, 'a' goes out as soon as it is typed.
                    keyPress.Invoke(box, new object[] { new KeyPressEventArgs('a') });
                    Field<CheckBox>(form, "SendByLineCheck").Checked = true;
                    Field<ComboBox>(form, "LineEndingBox").SelectedIndex = 1;
                    keyPress.Invoke(box, new object[] { new KeyPressEventArgs('b') });
                    keyPress.Invoke(box, new object[] { new KeyPressEventArgs('x') });
                    // In line mode the backspace removes the pending 'x' before anything is sent.
                    keyPress.Invoke(box, new object[] { new KeyPressEventArgs('\b') });
                    keyPress.Invoke(box, new object[] { new KeyPressEventArgs('\r') });
                    // The expected "ab\r\n" is 'a' from character mode, then "b" and the line
                    // ending picked at index 1, sent on '\r'.
                    Assert.True(WaitFor(() => peerText() == "ab\r\n"), "peer: [" + peerText() + "]");
                    Field<Button>(form, "ExitTerminalButton").PerformClick();
                    Assert.False(Field<GroupBox>(form, "TerminalGroup").Visible);
                    // Leaving terminal mode must also clear the flag, not only hide the group.
                    Assert.False(Field<bool>(form, "terminalMode"));

                    connect.PerformClick();
                    Assert.Equal("连接", connect.Text);
                });
                Assert.Empty(errors);
            }
        }
    }
}
