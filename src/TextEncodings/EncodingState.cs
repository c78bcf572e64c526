using System.Text;

namespace TextEncodings
{
    /// <summary>
    /// 当前选用的文本编码，收发的字符数据都按它编解码
    /// </summary>
    public static class EncodingState
    {
        /// <summary>
        /// Process-wide and unsynchronised; a change affects every later encode and decode.
        /// </summary>
        private static Encoding currentEncoding = Encoding.Default;

        /// <summary>
        /// 当前编码
        /// </summary>
        public static Encoding CurrentEncoding
        {
            get { return currentEncoding; }
            set { currentEncoding = value; }
        }
    }
}
