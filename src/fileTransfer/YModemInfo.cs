using System;
using System.Diagnostics;

namespace mibeRex.fileTransfer
{
    public partial class YModemInfo
    {

        [DebuggerNonUserCode]
        public YModemInfo() : this(YModemType.YModem, TransmitMode.Send)
        {
        }

        public YModemType Type
        {
            [DebuggerNonUserCode]
            get
            {
                return this.type;
            }
            [DebuggerNonUserCode]
            set
            {
                this.type = value;
            }
        }

        public TransmitMode TransMode
        {
            [DebuggerNonUserCode]
            get
            {
                return this.transMode;
            }
            [DebuggerNonUserCode]
            set
            {
                this.transMode = value;
            }
        }

		private YModemType type;

		private TransmitMode transMode;
	}
}
