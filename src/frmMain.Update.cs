using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Web.Script.Serialization;

namespace mibeRex
{
    public partial class frmMain
    {
        #region 检查更新

        /// <summary>
        /// 检查更新(后台线程): 向发布源 (设置 updateFeedUrl) 询问最新版本 (tag_name),
        /// 比当前版本新时, 更新按钮显示新版本号; 无应答、应答有误或没有新版本时不做任何改变
        /// </summary>
        internal void CheckForUpdate()
        {
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(Properties.Settings.Default.updateFeedUrl);
                // The request sends a User-Agent of product name and version, which the GitHub API
                // requires.
                request.UserAgent = System.Windows.Forms.Application.ProductName + "/" + currentVersion;
                request.Accept = "application/vnd.github+json";
                // Timeouts, HTTP errors and parse failures all land in the silent catch below.
                request.Timeout = 15000;
                string answer;
                using (WebResponse response = request.GetResponse())
                using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                {
                    answer = reader.ReadToEnd();
                }

                Dictionary<string, object> release = new JavaScriptSerializer().Deserialize<Dictionary<string, object>>(answer);
                string tag = ((string)release["tag_name"]).Trim();
                // A leading v is dropped, so "v1.2" and "1.2" are read the same. A tag that is
                // still not a version makes Version.Parse throw.
                string latestText = tag.TrimStart('v', 'V');
                Version latest = FullVersion(Version.Parse(latestText));
                if (latest <= FullVersion(Version.Parse(currentVersion)))
                {
                    return;
                }

                Action showNewVersion = () => CheckUpdateButton.Text = "新版 v" + latestText;
                // This runs on the background update thread. BeginInvoke posts the text change to
                // the UI thread without waiting.
                if (CheckUpdateButton.InvokeRequired)
                {
                    CheckUpdateButton.BeginInvoke(showNewVersion);
                }
                else
                {
                    showNewVersion();
                }
            }
            catch (Exception)
            {
                //无应答或应答有误: 不提示
            }
        }

        /// <summary>
        /// 补齐未写出的版本段 (1.2 即 1.2.0.0), 以便比较
        /// </summary>
        private static Version FullVersion(Version v)
        {
            // Version reports unwritten parts as -1, so they are raised to 0.
            return new Version(v.Major, v.Minor, Math.Max(v.Build, 0), Math.Max(v.Revision, 0));
        }

        #endregion 检查更新
    }
}
