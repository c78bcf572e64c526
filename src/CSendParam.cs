using System;
using TextEncodings;

namespace mibeRex
{
    /// <summary>
    /// 发送数据的格式
    /// </summary>
    public enum SendParamFormat
    {
        /// <summary>
        /// 字符
        /// </summary>
        ASCII,
        /// <summary>
        /// 16进制
        /// </summary>
        Hex
    }

    /// <summary>
    /// 发送模式
    /// </summary>
    public enum SendParamMode
    {
        /// <summary>
        /// 上一条发送完成后延时发送
        /// </summary>
        SendAfterLastSend,
        /// <summary>
        /// 接收到数据后延时发送
        /// </summary>
        SendAfterReceived,
        /// <summary>
        /// 直接发送（第一条不延时）
        /// </summary>
        SendDirectly
    }

    /// <summary>
    /// 一条发送数据及其发送参数
    /// </summary>
    public class CSendParam
    {
        /// <summary>
        /// Format, Data and DataBytes are fixed when the object is built. Only Mode and DelayTime
        /// can change afterwards.
        /// </summary>
        private readonly SendParamFormat format;
        private SendParamMode mode;
        private int delayTime;
        private readonly string data;
        private readonly byte[] dataBytes;

        /// <summary>
        /// 由文本创建，16进制文本无效时抛出异常
        /// </summary>
        public CSendParam(SendParamFormat format, SendParamMode mode, int delayTime, string data)
        {
            this.format = format;
            this.mode = mode;
            this.delayTime = delayTime;
            // Hex text is parsed and printed again, so Data is always in "AA 0D 0A" form whatever
            // spacing the input had. Invalid hex makes the constructor throw FormatException.
            if (format == SendParamFormat.Hex)
            {
                this.dataBytes = BaseConversion.HexStringToArray(data);
                this.data = BaseConversion.ArrayToHexString(this.dataBytes);
            }
            else
            {
                // The bytes use the encoding current at construction. A later encoding change
                // leaves DataBytes alone, but ASCIIString decodes again with the new encoding.
                this.dataBytes = BaseConversion.AsciiStringToArray(EncodingState.CurrentEncoding, data);
                this.data = data;
            }
        }

        /// <summary>
        /// 由字节数组的一段创建
        /// </summary>
        public CSendParam(SendParamFormat format, SendParamMode mode, int delayTime, byte[] data, int offset, int count)
        {
            this.format = format;
            this.mode = mode;
            this.delayTime = delayTime;
            // The segment is copied, so later changes to the caller's buffer do not affect what is
            // sent. Array.Copy throws if offset plus count runs past the end.
            this.dataBytes = new byte[count];
            Array.Copy(data, offset, this.dataBytes, 0, count);
            if (format == SendParamFormat.Hex)
            {
                this.data = BaseConversion.ArrayToHexString(this.dataBytes);
            }
            else
            {
                this.data = BaseConversion.ArrayToAsciiString(EncodingState.CurrentEncoding, this.dataBytes);
            }
        }

        /// <summary>
        /// 数据格式
        /// </summary>
        public SendParamFormat Format
        {
            get { return this.format; }
        }

        /// <summary>
        /// 发送模式
        /// </summary>
        public SendParamMode Mode
        {
            get { return this.mode; }
            set { this.mode = value; }
        }

        /// <summary>
        /// 发送前的延时（毫秒）
        /// </summary>
        public int DelayTime
        {
            get { return this.delayTime; }
            set { this.delayTime = value; }
        }

        /// <summary>
        /// 规范后的文本：16进制为 "AA 0D 0A"，字符为原文
        /// </summary>
        public string Data
        {
            get { return this.data; }
        }

        /// <summary>
        /// 要发送的字节
        /// </summary>
        public byte[] DataBytes
        {
            // This is the internal array, not a copy. Writing into it changes what is sent but not
            // Data.
            get { return this.dataBytes; }
        }

        /// <summary>
        /// 字节数
        /// </summary>
        public int DataLen
        {
            get { return this.dataBytes.Length; }
        }

        /// <summary>
        /// 16进制文本
        /// </summary>
        public string HexString
        {
            get { return BaseConversion.ArrayToHexString(this.dataBytes); }
        }

        /// <summary>
        /// 按当前编码解出的文本
        /// </summary>
        public string ASCIIString
        {
            get { return BaseConversion.ArrayToAsciiString(EncodingState.CurrentEncoding, this.dataBytes); }
        }

        /// <summary>
        /// 参数文本 "格式:模式:延时"
        /// </summary>
        public string ParameterString
        {
            // Enum members are written as integers. Hex, SendAfterReceived and 100 ms give
            // "1:1:100".
            get { return string.Format("{0}:{1}:{2}", (int)this.format, (int)this.mode, this.delayTime); }
        }
    }
}
