using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Xunit;

namespace mibeRex.Tests
{
    public class UpdateCheckTests
    {
        private static string ServerScript([CallerFilePath] string here = "")
        {
            // CallerFilePath gives this source file's path at build time, so the script is found
            // relative to the source tree.
            return Path.Combine(Path.GetDirectoryName(here), "..", "stubs", "update-server.py");
        }

        /// <summary>以给定版本启动发布源替身, 交给 body 其地址</summary>
        private static void WithFeed(string tag, Action<string> body)
        {
            Process server = Process.Start(new ProcessStartInfo("python3", "\"" + ServerScript() + "\" " + tag + " 0")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            });
            try
            {
                // The stub's first output line is its address; ReadLine blocks until it is
                // printed.
                body(server.StandardOutput.ReadLine());
            }
            finally
            {
                // Runs even when an assertion fails, so no stub process outlives the test.
                server.Kill();
                server.WaitForExit();
                server.Dispose();
            }
        }

        /// <summary>打开主窗体 (SetupLayout 记下当前版本), 对 url 检查更新, 返回更新按钮检查前后的文字</summary>
        private static string[] CheckAgainst(string url)
        {
            string savedUrl = Properties.Settings.Default.updateFeedUrl;
            // This setting is shared, so it is restored in finally for the other tests.
            Properties.Settings.Default.updateFeedUrl = url;
            var form = new frmMain();
            try
            {
                form.Show();
                var button = (Button)typeof(frmMain).GetField("CheckUpdateButton", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                string before = button.Text;
                form.CheckForUpdate();
                return new[] { before, button.Text };
            }
            finally
            {
                Properties.Settings.Default.updateFeedUrl = savedUrl;
                form.Dispose();
            }
        }

        private static Version Running => typeof(frmMain).Assembly.GetName().Version;

        [Fact]
        public void NewerReleaseShowsOnUpdateButton()
        {
            // Build is -1 for a two-part version; clamping to 0 gives x.y.1. Running 1.2.3 gives
            // v1.2.4.
            string newer = Running.Major + "." + Running.Minor + "." + (Math.Max(Running.Build, 0) + 1);
            WithFeed("v" + newer, url =>
            {
                string[] text = CheckAgainst(url);
                Assert.NotEqual(text[0], text[1]);
                Assert.Contains(newer, text[1]);
            });
        }

        [Fact]
        public void SameReleaseOrNoAnswerChangesNothing()
        {
            // 与当前版本相同 (只写三段, 即 x.y.z.0)
            WithFeed("v" + Running.ToString(3), url =>
            {
                string[] text = CheckAgainst(url);
                Assert.Equal(text[0], text[1]);
            });

            // 无应答: 没有任何程序监听的端口
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            string[] none = CheckAgainst("http://127.0.0.1:" + port + "/repos/BrareNiannn/SiamSerialPortDebugTool/releases/latest");
            // An unreachable feed must leave the button text unchanged.
            Assert.Equal(none[0], none[1]);
        }
    }
}
