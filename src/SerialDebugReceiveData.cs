using System;
using TextEncodings;

namespace mibeRex
{
    /// <summary>
    /// 串口数据流方向
    /// </summary>
    public enum SerialStreamType
    {
        Receive,
        Send
    }

    /// <summary>
    /// 一次接收到的串口数据
    /// </summary>
    public class SerialDebugReceiveData
    {
        private readonly byte[] receiveData;
        /// <summary>
        /// The time is taken when the object is built, not when its properties are read.
        /// </summary>
        private readonly DateTime time = DateTime.Now;

        public SerialDebugReceiveData(byte[] data)
        {
            // The caller's array is kept without copying, and ReceiveData returns that same array.
            this.receiveData = data;
        }

        /// <summary>
        /// 接收到的字节
        /// </summary>
        public byte[] ReceiveData
        {
            get { return this.receiveData; }
        }

        /// <summary>
        /// 字节数
        /// </summary>
        public int DataLen
        {
            get { return this.receiveData.Length; }
        }

        /// <summary>
        /// 16进制文本
        /// </summary>
        public string HexString
        {
            get { return BaseConversion.ArrayToHexString(this.receiveData); }
        }

        /// <summary>
        /// 按当前编码解出的文本
        /// </summary>
        public string ASCIIString
        {
            get { return BaseConversion.ArrayToAsciiString(EncodingState.CurrentEncoding, this.receiveData); }
        }

        /// <summary>
        /// 接收时间
        /// </summary>
        public string TimeString
        {
            // Time of day only, 24-hour with milliseconds. The date is not included.
            get { return this.time.ToString("HH:mm:ss.fff"); }
        }
    }

    /// <summary>
    /// 一条数据发送完成
    /// </summary>
    public class SendCompletedEventArgs : EventArgs
    {
        private readonly CSendParam sendParam;
        /// <summary>
        /// This records when the event args were created, right after the write.
        /// </summary>
        private readonly DateTime time = DateTime.Now;

        public SendCompletedEventArgs(CSendParam param)
        {
            this.sendParam = param;
        }

        /// <summary>
        /// 发送的数据
        /// </summary>
        public CSendParam SendParam
        {
            get { return this.sendParam; }
        }

        /// <summary>
        /// 发送时间
        /// </summary>
        public string TimeString
        {
            get { return this.time.ToString("HH:mm:ss.fff"); }
        }
    }
}
