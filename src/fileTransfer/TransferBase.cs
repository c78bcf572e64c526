using System;

namespace mibeRex.fileTransfer
{
    /// <summary>
    /// 文件传送控制器：发送窗口通过它驱动每一种传送方式
    /// </summary>
    public interface TransferBase
    {
        /// <summary>
        /// 开始传送
        /// </summary>
        void Start();

        /// <summary>
        /// 正常结束传送
        /// </summary>
        void Stop();

        /// <summary>
        /// 强制终止传送
        /// </summary>
        void Abort();

        /// <summary>
        /// 发送一个数据包
        /// </summary>
        void SendPacket(PacketEventArgs packet);

        /// <summary>
        /// 传进从串口收到的数据
        /// </summary>
        void ReceivedFromUart(byte[] data);

        /// <summary>
        /// 传送结束
        /// </summary>
        event EventHandler EndOfTransmit;

        /// <summary>
        /// 传送被终止
        /// </summary>
        event EventHandler AbortTransmit;

        /// <summary>
        /// 重发最后一个数据包
        /// </summary>
        event EventHandler ReSendPacket;

        /// <summary>
        /// 发送下一个数据包
        /// </summary>
        event EventHandler SendNextPacket;

        /// <summary>
        /// 传送超时
        /// </summary>
        event EventHandler TransmitTimeOut;

        /// <summary>
        /// 开始发送
        /// </summary>
        event EventHandler StartSend;

        /// <summary>
        /// 向串口写数据
        /// </summary>
        event SendToUartEventHandler SendToUartEvent;
    }

    /// <summary>
    /// 文件接收方的事件
    /// </summary>
    public interface IFileTransfer
    {
        /// <summary>
        /// 开始接收
        /// </summary>
        event EventHandler StartReceive;

        /// <summary>
        /// 收到一个数据包
        /// </summary>
        event PacketEventHandler ReceivedPacket;
    }
}
