/*
 * Starts the main form under global exception handlers and turns any exception that reaches them
 * into a report for the user. Three routes lead to ReportException: the WinForms ThreadException
 * event for the UI thread, the AppDomain UnhandledException event for other threads, and a catch
 * around Application.Run. ReportException builds a text report from the current time, the assembly
 * version, and the exception's type, message and stack trace. It then asks the user in a
 * Yes/No/Cancel box, and only Yes sends that report through SendReport, which rewrites the body
 * and hands one formatted string to Process.Start.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace SerialMonitor
{
    static internal class Program
    {
        [STAThread]
        static void Main()
        {
            try
            {
                // CatchException routes UI-thread exceptions to the ThreadException event, so they
                // reach ReportException instead of the default WinForms error dialog; it has to be
                // set before any form is created.
                Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
                Application.ThreadException += OnThreadException;
                // This covers exceptions on threads other than the UI thread; its ExceptionObject
                // is typed object and may not be an Exception.
                AppDomain.CurrentDomain.UnhandledException += OnUnhandledException;
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new mibeRex.frmMain());
            }
            catch (Exception e)
            {
                // Reached only when an exception escapes Application.Run itself or the setup calls
                // above it.
                ReportException(e);
            }
        }
        static void ReportException(Exception e)
        {
            try
            {
                // A null argument comes from OnUnhandledException when the thrown object is not an
                // Exception; it gets a plain OK box with the same caption and no report.
                if (e != null)
                {
                    StringBuilder report = new StringBuilder();
                    report.AppendFormat(StringTable.StringDecoder.Decode(12668), DateTime.Now.ToString());
                    string version = Assembly.GetExecutingAssembly().GetName().Version.ToString();
                    report.AppendFormat(StringTable.StringDecoder.Decode(12722), version);
                    report.AppendFormat(StringTable.StringDecoder.Decode(12768), e.GetType().Name);
                    report.AppendFormat(StringTable.StringDecoder.Decode(12814), e.Message);
                    report.AppendFormat(StringTable.StringDecoder.Decode(12860), e.StackTrace);
                    if (MessageBox.Show(StringTable.StringDecoder.Decode(12906), StringTable.StringDecoder.Decode(13070), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Hand) == DialogResult.Yes)
                    {
                        string subject = string.Format(StringTable.StringDecoder.Decode(13106), version);
                        SendReport(StringTable.StringDecoder.Decode(13162), subject, report.ToString());
                    }
                }
                else
                {
                    MessageBox.Show(StringTable.StringDecoder.Decode(13198), StringTable.StringDecoder.Decode(13070), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            catch (Exception exc)
            {
                Console.WriteLine(exc.ToString());
            }
        }
        static void SendReport(string recipient, string subject, string body)
        {
            // Six substitutions on the body run in sequence, each on the result of the previous
            // one, so their order matters.
            string text = body.Replace(StringTable.StringDecoder.Decode(7830), StringTable.StringDecoder.Decode(13314));
            text = text.Replace(StringTable.StringDecoder.Decode(2596), StringTable.StringDecoder.Decode(13324));
            text = text.Replace(StringTable.StringDecoder.Decode(13334), StringTable.StringDecoder.Decode(13340));
            text = text.Replace(StringTable.StringDecoder.Decode(13350), StringTable.StringDecoder.Decode(13356));
            text = text.Replace(StringTable.StringDecoder.Decode(13366), StringTable.StringDecoder.Decode(13372));
            text = text.Replace(StringTable.StringDecoder.Decode(13382), StringTable.StringDecoder.Decode(13388));
            // Recipient, subject and rewritten text are formatted into a single string, which
            // Process.Start launches through the shell.
            Process.Start(string.Format(StringTable.StringDecoder.Decode(13398), recipient, subject, text));
        }
        static void OnThreadException(object sender, ThreadExceptionEventArgs args)
        {
            ReportException(args.Exception);
        }
        static void OnUnhandledException(object sender, UnhandledExceptionEventArgs args)
        {
            // The as cast yields null for a thrown object that is not an Exception, which
            // ReportException handles separately.
            ReportException(args.ExceptionObject as Exception);
        }
    }
}
