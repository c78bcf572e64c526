using System;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace mibeRex.Tests
{
    /// <summary>
    /// 串口设备的替身：socat 连接的一对伪终端（见 stubs/serial-line.sh）。
    /// 程序打开 PortPath，测试在 PeerPath 上扮演设备；需以 LD_PRELOAD 加载 stubs 的 libptyioctl.so。
    /// </summary>
    internal sealed class SerialLine : IDisposable
    {
        private readonly Process socat;

        public string PortPath { get; }

        public string PeerPath { get; }

        public SerialLine()
        {
            // A random suffix keeps parallel runs from sharing link paths.
            string stem = Path.Combine(Path.GetTempPath(), "mibeRex-" + Guid.NewGuid().ToString("N").Substring(0, 8));
            PortPath = stem + "-port";
            PeerPath = stem + "-peer";
            // raw with echo=0 passes bytes unchanged and does not echo writes back into reads.
            socat = Process.Start(new ProcessStartInfo("socat",
                "pty,raw,echo=0,link=" + PortPath + " pty,raw,echo=0,link=" + PeerPath)
            {
                UseShellExecute = false,
            });
            // socat creates the links after it starts. Polls up to 100 × 50 ms, about 5 s, and
            // stops early if socat has exited.
            for (int i = 0; !(File.Exists(PortPath) && File.Exists(PeerPath)); i++)
            {
                if (i >= 100 || socat.HasExited)
                {
                    Dispose();
                    throw new InvalidOperationException("socat did not make the pty pair");
                }
                Thread.Sleep(50);
            }
        }

        public void Dispose()
        {
            try
            {
                if (!socat.HasExited)
                {
                    socat.Kill();
                    socat.WaitForExit(2000);
                }
            }
            catch (InvalidOperationException)
            {
            }
            socat.Dispose();
            // File.Delete does not throw for a missing path, so this also serves the
            // failed-constructor case.
            File.Delete(PortPath);
            File.Delete(PeerPath);
        }
    }
}
