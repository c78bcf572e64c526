/*
 * Holds the YModem variant and the transfer direction as two read/write properties over private
 * fields.
 */
using System;

namespace mibeRex.fileTransfer
{
    public partial class YModemInfo
    {

        /// <summary>
        /// Delegates to the two-argument constructor, so a default instance means a plain YModem
        /// send.
        /// </summary>
        public YModemInfo() : this(YModemType.YModem, TransmitMode.Send)
        {
        }

        public YModemType Type
        {
            get
            {
                return this.type;
            }
            set
            {
                this.type = value;
            }
        }

        public TransmitMode TransMode
        {
            get
            {
                return this.transMode;
            }
            set
            {
                this.transMode = value;
            }
        }

		private YModemType type;

		private TransmitMode transMode;
	}
}
