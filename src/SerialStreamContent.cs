/*
 * Immutable record that pairs a stream type, a content string and a data length, all set once in
 * the constructor and exposed through read-only properties.
 */
using System;

namespace mibeRex
{
    /// <summary>
    /// SerialStream类中的数据
    /// </summary>
    public class SerialStreamContent
    {
        private readonly string content;
        private readonly SerialStreamType type;
        /// <summary>
        /// The length is stored exactly as passed in; the constructor does not compare it with
        /// content.Length.
        /// </summary>
        private readonly int dataLen;

        public SerialStreamContent(SerialStreamType type, string content, int dataLen)
        {
            this.type = type;
            this.content = content;
            this.dataLen = dataLen;
        }

        public SerialStreamType Type
        {
            get { return type; }
        }

        public string Content
        {
            get { return content; }
        }

        public int DataLen
        {
            get { return dataLen; }
        }


    }
}
