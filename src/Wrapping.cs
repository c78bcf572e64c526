using System.Diagnostics;

namespace Wrapping
{
    internal partial class ProxyHolder
    {
        [DebuggerNonUserCode]
        public ProxyHolder(QueueEntryKind e) : this(e, null)
        {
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
}
