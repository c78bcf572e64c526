using System;

namespace mibeRex.fileTransfer
{
    /// <summary>
    /// 文件发送方式（与发送窗口的方式列表顺序一致）
    /// </summary>
    public enum FileTransmitMode
    {
        /// <summary>
        /// Values follow positions in the send window's mode list, so reordering changes which mode
        /// each entry selects.
        /// </summary>
        ASCII,
        Binary,
        Xmodem,
        Xmodem_1K,
        Ymodem,
        Ymodem_1K
    }

    /// <summary>
    /// 传送方向
    /// </summary>
    public enum TransmitMode
    {
        Send,
        Receive
    }

    public enum XModemType
    {
        XModem,         //128字节包
        XModem_1K       //1024字节包
    }

    public enum YModemType
    {
        YModem,         //128字节包
        YModem_1K       //1024字节包
    }

    /// <summary>
    /// XModem校验方式
    /// </summary>
    public enum XModemCheckMode
    {
        CheckSum,       //8位累加和
        CRC16           //CRC16校验
    }

    /// <summary>
    /// XModem从串口解析出的数据种类
    /// </summary>
    public enum PacketKind
    {
        Error,          //错误数据包
        Data,           //数据包
        Eot,            //传送结束
        Cancel,         //取消
        Nak,            //重传
        Ack,            //确认
        CrcRequest      //CRC验证请求
    }

    /// <summary>
    /// 传送回路的状态
    /// </summary>
    public enum TransferState
    {
        /// <summary>
        /// Waiting, Sending and Ending drive the XModem sender; WaitFileInfo, FileInfoReceived and
        /// ReceivingData drive the YModem receiver.
        /// </summary>
        Waiting,            //等待对方请求
        Sending,            //发送数据中
        Ending,             //已发送结束码
        WaitFileInfo,       //等待文件信息包
        FileInfoReceived,   //已收到文件信息包
        ReceivingData       //接收数据中
    }

    /// <summary>
    /// YModem发送端的阶段
    /// </summary>
    public enum TransferStage
    {
        /// <summary>
        /// The YModem sender moves Idle to FileInfoAcked and EotSent to EotAcked on Ack;
        /// SendingData is entered on a C after FileInfoAcked.
        /// </summary>
        Idle,               //尚未发送文件信息
        FileInfoAcked,      //文件信息包已确认
        SendingData,        //发送数据中
        EotSent,            //已发送结束码
        EotAcked            //结束码已确认
    }

    /// <summary>
    /// XModem接收端的状态
    /// </summary>
    public enum XModemReceiveState
    {
        /// <summary>
        /// While in Handshake the XModem receiver sends a start request on every loop pass.
        /// </summary>
        Handshake,          //握手，请求对方开始
        Receiving           //接收数据中
    }

    /// <summary>
    /// XModem传送文件信息
    /// </summary>
    public class XModemInfo
    {
        public XModemInfo(XModemType type, TransmitMode mode)
        {
            Type = type;
            TransMode = mode;
        }

        public XModemType Type { get; set; }

        public TransmitMode TransMode { get; set; }

        /// <summary>
        /// Not set by the constructor, so it starts as CheckSum until the handshake sets it; it
        /// decides one checksum byte or two CRC bytes.
        /// </summary>
        public XModemCheckMode CheckMode { get; set; }
    }

    public partial class YModemInfo
    {
        public YModemInfo(YModemType type, TransmitMode mode)
        {
            this.type = type;
            this.transMode = mode;
        }
    }

    /// <summary>
    /// 数据包：包号及数据
    /// </summary>
    public class PacketEventArgs : EventArgs
    {
        /// <summary>
        /// The array is kept by reference, not copied.
        /// </summary>
        public PacketEventArgs(int packetNo, byte[] packet)
        {
            PacketNo = packetNo;
            Packet = packet;
        }

        public int PacketNo { get; }

        public byte[] Packet { get; }
    }

    public delegate void PacketEventHandler(object sender, PacketEventArgs e);

    /// <summary>
    /// 要写入串口的数据
    /// </summary>
    public class SendToUartEventArgs : EventArgs
    {
        public SendToUartEventArgs(byte[] data)
        {
            Data = data;
        }

        public byte[] Data { get; }
    }

    public delegate void SendToUartEventHandler(object sender, SendToUartEventArgs e);

    /// <summary>
    /// 从串口解析出的一项：种类及附带的数据
    /// </summary>
    public class TransferEvent
    {
        private readonly PacketKind kind;
        private readonly object data;

        /// <summary>
        /// Command kinds carry no data; only a Data entry holds a PacketEventArgs.
        /// </summary>
        public TransferEvent(PacketKind kind) : this(kind, null)
        {
        }

        public TransferEvent(PacketKind kind, object data)
        {
            this.kind = kind;
            this.data = data;
        }

        public PacketKind GetKind()
        {
            return kind;
        }

        public object GetData()
        {
            return data;
        }
    }
}
