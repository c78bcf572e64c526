/*
 * Pairs a QueueEntryKind with an optional data object so a queue can carry both an entry's kind
 * and its payload; the constructors store the two values and the getters return them.
 */
namespace Wrapping
{
    internal partial class ProxyHolder
    {
        /// <summary>
        /// Entries with no payload chain here with null, so GetData returns null for them.
        /// </summary>
        public ProxyHolder(QueueEntryKind kind) : this(kind, null)
        {
        }

        public ProxyHolder(QueueEntryKind kind, object data)
        {
            this.kind = kind;
            this.data = data;
        }

        public QueueEntryKind GetKind()
        {
            return this.kind;
        }

        public object GetData()
        {
            return this.data;
        }

        private QueueEntryKind kind;

        private object data;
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
