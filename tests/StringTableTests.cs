using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using StringTable;
using Xunit;

namespace mibeRex.Tests
{
    /// <summary>
    /// 字符串表：源码用到的每个编号都有字符串，GUID 格式字母给出单选框标签所示的样式
    /// </summary>
    public class StringTableTests
    {
        /// <summary>本文件旁边的 src 目录</summary>
        private static string SourceRoot([CallerFilePath] string here = "")
        {
            // here is the compile-time path of this file, so two GetDirectoryName calls reach the
            // folder above tests, whose src holds the sources.
            return Path.Combine(Path.GetDirectoryName(Path.GetDirectoryName(here)), "src");
        }

        [Fact]
        public void EveryIdUsedInSourcesHasOneString()
        {
            // Only calls with a literal integer argument are counted. An id passed in a variable
            // is not found.
            Regex call = new Regex(@"\bDecode\((\d+)\)");
            SortedSet<int> ids = new SortedSet<int>();
            foreach (string file in Directory.GetFiles(SourceRoot(), "*.cs", SearchOption.AllDirectories))
            {
                foreach (Match m in call.Matches(File.ReadAllText(file)))
                {
                    ids.Add(int.Parse(m.Groups[1].Value));
                }
            }
            // The lower bound catches a path or pattern that silently matches nothing.
            Assert.True(ids.Count >= 360, "ids found: " + ids.Count);

            List<int> missing = new List<int>();
            foreach (int id in ids)
            {
                try
                {
                    // An empty string and an out-of-range id both count as missing, so a single
                    // assert lists every gap.
                    if (string.IsNullOrEmpty(StringDecoder.Decode(id)))
                    {
                        missing.Add(id);
                    }
                }
                catch (ArgumentOutOfRangeException)
                {
                    missing.Add(id);
                }
            }
            Assert.Empty(missing);
        }

        [Theory]
        [InlineData("rbtn_Default", @"^[0-9a-f]{8}(-[0-9a-f]{4}){3}-[0-9a-f]{12}$")]
        [InlineData("rbtn_Parentheses", @"^\([0-9a-f]{8}(-[0-9a-f]{4}){3}-[0-9a-f]{12}\)$")]
        [InlineData("rbtn_LaBrace", @"^\{[0-9a-f]{8}(-[0-9a-f]{4}){3}-[0-9a-f]{12}\}$")]
        [InlineData("rbtn_Dot", @"^\.[0-9a-f]{32}$")]
        [InlineData("rbtn_Plugn", @"^""[0-9a-f]{32}""$")]
        [InlineData("rbtn_Dollar", @"\$[0-9a-f]{32}$")]
        public void GuidFormatGivesTheShapeOfItsLabel(string option, string shape)
        {
            using (frm_CreateGuid form = new frm_CreateGuid())
            {
                BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
                // Every radio button except the case options is set, so that only the option under
                // test is checked.
                foreach (FieldInfo f in form.GetType().GetFields(flags).Where(f => f.FieldType == typeof(RadioButton) && f.Name != "rbtn_Upper" && f.Name != "rbtn_Lower"))
                {
                    ((RadioButton)f.GetValue(form)).Checked = f.Name == option;
                }
                form.GetType().GetMethod("btn_Create_Click", flags).Invoke(form, new object[] { null, EventArgs.Empty });
                string result = ((Control)form.GetType().GetField("lbl_Result", flags).GetValue(form)).Text;
                // IgnoreCase, because the case choice is left at its default.
                Assert.Matches(new Regex(shape, RegexOptions.IgnoreCase), result);
            }
        }
    }
}
