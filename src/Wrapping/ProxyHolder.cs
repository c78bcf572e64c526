using System.Diagnostics;

namespace Wrapping
{
    internal partial class ProxyHolder
    {
        [DebuggerNonUserCode]
        public ProxyHolder(QueueEntryKind e) : this(e, null)
        {
        }

        public ProxyHolder(QueueEntryKind e, object state)
        {
            this.target = e;
            this.state = state;
        }

        public QueueEntryKind GetTarget()
        {
            return this.target;
        }

        public object GetState()
        {
            return this.state;
        }

        private QueueEntryKind target;

        private object state;
    }

    /// <summary>
    /// YModem队列项的种类
    /// </summary>
    internal enum QueueEntryKind
    {
        DataPacket,         //数据包
        BadPacket,          //错误数据包
        EndOfTransmission,  //传输完成
        Cancel,             //终止
        Nak,                //错误
        Ack,                //确认
        RequestCrc          //请求开始
    }
}
