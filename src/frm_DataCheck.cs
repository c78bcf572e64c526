/*
 * Turns caller-supplied text into bytes and shows an 8-, 16- or 32-bit checksum or CRC for them in
 * a dialog. CalculateCheckData stores the bytes in checkData, which every later calculation reads.
 * Until then, the type-change handler and CalculateCrc return early. Picking a CRC type fills the
 * parameter boxes from DataCheck's preset, and CalculateCrc then reads those boxes back so the
 * user can edit them. The last value and width are kept so the byte-order checkbox can reformat
 * without recalculating.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace mibeRex
{
    public partial class frm_DataCheck : Form
    {
        /// <summary>
        /// Result width in bits, read by FormatCrc; only 8, 16 and 32 produce text.
        /// </summary>
        private int crcWidth;
        private byte[] checkData;
        /// <summary>
        /// Last computed value, kept so chkHighByteFirst_CheckedChanged can re-render it without
        /// touching checkData.
        /// </summary>
        private uint crcValue;

        public frm_DataCheck()
        {
            InitializeComponent();
        }

        /// <summary>
        /// If this runs before the form loads, the combo box has no items and CalculateCrc stops at
        /// index -1. Setting SelectedIndex in Load then raises the change handler, which fills the
        /// parameters and computes.
        /// </summary>
        public void CalculateCheckData(string text, bool IsHex)
        {
            try
            {
                // Hex text is converted as hex, other text as ASCII; the mode and the 0 passed
                // here play no part in the bytes used.
                CSendParam sendData = new CSendParam(IsHex ? SendParamFormat.Hex : SendParamFormat.ASCII, SendParamMode.SendAfterLastSend, 0, text);
                this.checkData = sendData.DataBytes;
                this.CalculateCrc();
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        private void frm_DataCheck_Load(object sender, EventArgs e)
        {
            this.cmbCheckType.Items.Clear();
            this.cmbCheckType.Items.Add("累加和(16位)");
            this.cmbCheckType.Items.Add("累加和(8位)");
            this.cmbCheckType.Items.Add("异或(XOR)");
            this.cmbCheckType.Items.Add("CRC-IBM");
            this.cmbCheckType.Items.Add("CRC-MAXIM");
            this.cmbCheckType.Items.Add("CRC-USB");
            this.cmbCheckType.Items.Add("CRC-MODBUS");
            this.cmbCheckType.Items.Add("CRC-CCITT");
            this.cmbCheckType.Items.Add(StringTable.StringDecoder.Decode(5248));
            this.cmbCheckType.Items.Add(StringTable.StringDecoder.Decode(5334));
            this.cmbCheckType.Items.Add(StringTable.StringDecoder.Decode(5398));
            this.cmbCheckType.Items.Add("CRC-DNP");
            this.cmbCheckType.Items.Add("CRC-32");
            this.cmbCheckType.Items.Add("CRC-32/MPEG-2");
            this.grpCrcParams.Enabled = false;
            // Selects "CRC-MODBUS" and raises SelectedIndexChanged, so a result appears at once
            // when data is already set.
            this.cmbCheckType.SelectedIndex = 6;
        }

        private void cmbCheckType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reset before the null check, so the width is 8 even when no data is loaded yet.
            this.crcWidth = 8;
            if (this.checkData == null)
            {
                return;
            }
            this.grpCrcParams.Enabled = false;
            int index = this.cmbCheckType.SelectedIndex;
            if (index == 0)
            {
                this.crcWidth = 16;
            }
            else if (index == 1 || index == 2)
            {
                this.crcWidth = 8;
            }
            else
            {
                this.grpCrcParams.Enabled = true;
                // Combo items from index 3 onward are cast to CRCType by offset, so index 3
                // becomes value 0; the item order in Load must match the enum order.
                CRCType crcType = (CRCType)(index - 3);
                CRCInfo crcInfo = DataCheck.GetCRCInfo(crcType);
                this.chkRefIn.Checked = crcInfo.RefIn;
                this.chkRefOut.Checked = crcInfo.RefOut;
                // Only zero versus nonzero survives here; CalculateCrc turns a checked box back
                // into 0xFFFFFFFF.
                this.chkXorOut.Checked = crcInfo.XorOut != 0;
                if (crcType >= CRCType.CRC16_IBM && crcType <= CRCType.CRC16_DNP)
                {
                    // The preset is written as lowercase hex without a prefix, which is the form
                    // Convert.ToUInt32(text, 16) parses back in CalculateCrc.
                    this.txtPoly.Text = $"{crcInfo.Poly:x}";
                    this.txtInit.Text = $"{crcInfo.Init:x}";
                    this.crcWidth = 16;
                }
                else if (crcType >= CRCType.CRC32 && crcType <= CRCType.CRC32_MPEG2)
                {
                    this.txtPoly.Text = $"{crcInfo.Poly:x}";
                    this.txtInit.Text = $"{crcInfo.Init:x}";
                    this.crcWidth = 32;
                }
            }
            this.CalculateCrc();
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            this.CalculateCrc();
        }

        /// <summary>
        /// Splits crc into four big-endian bytes and emits the low count bytes as two-digit
        /// uppercase hex. For example, 0x1234 at width 16 gives bytes 00 00 12 34 and count 2.
        /// High-first yields "1234" and low-first yields "3412". Any other width returns an empty
        /// string.
        /// </summary>
        private string FormatCrc(uint crc, bool highByteFirst, int width)
        {
            byte[] bytes = new byte[4];
            bytes[0] = Convert.ToByte((crc >> 24) & 0xFFu);
            bytes[1] = Convert.ToByte((crc >> 16) & 0xFFu);
            bytes[2] = Convert.ToByte((crc >> 8) & 0xFFu);
            bytes[3] = Convert.ToByte(crc & 0xFFu);
            StringBuilder stringBuilder = new StringBuilder();
            int count;
            switch (width)
            {
                case 8:
                    count = 1;
                    break;
                case 16:
                    count = 2;
                    break;
                case 32:
                    count = 4;
                    break;
                default:
                    return stringBuilder.ToString();
            }
            if (highByteFirst)
            {
                for (int i = 4 - count; i < 4; i++)
                {
                    stringBuilder.AppendFormat("{0:X2}", bytes[i]);
                }
            }
            else
            {
                // Walks backwards from the least significant byte, so the low byte comes first.
                for (int i = 3; i >= 4 - count; i--)
                {
                    stringBuilder.AppendFormat("{0:X2}", bytes[i]);
                }
            }
            return stringBuilder.ToString();
        }

        private void CalculateCrc()
        {
            try
            {
                uint crc = 0u;
                if (this.checkData == null)
                {
                    return;
                }
                this.grpCrcParams.Enabled = false;
                int index = this.cmbCheckType.SelectedIndex;
                if (index == -1)
                {
                    return;
                }
                // Indexes 0 and 1 mask the same sum to 16 and 8 bits respectively.
                if (index == 0)
                {
                    crc = Convert.ToUInt16(DataCheck.GetCheckSum(this.checkData) & 0xFFFFu);
                    this.crcWidth = 16;
                }
                else if (index == 1)
                {
                    crc = Convert.ToByte(DataCheck.GetCheckSum(this.checkData) & 0xFFu);
                    this.crcWidth = 8;
                }
                else if (index == 2)
                {
                    crc = DataCheck.GetXor(this.checkData);
                    this.crcWidth = 8;
                }
                else
                {
                    this.grpCrcParams.Enabled = true;
                    CRCType crcType = (CRCType)(index - 3);
                    CRCInfo crcInfo = DataCheck.GetCRCInfo(crcType);
                    // Parameters come from the text boxes rather than the preset, so user edits
                    // are used. Non-hex or out-of-range text throws, which clears the result
                    // below.
                    crcInfo.Poly = Convert.ToUInt32(this.txtPoly.Text, 16);
                    crcInfo.Init = Convert.ToUInt32(this.txtInit.Text, 16);
                    crcInfo.RefIn = this.chkRefIn.Checked;
                    crcInfo.RefOut = this.chkRefOut.Checked;
                    // A checked box XORs all ones; an unchecked box XORs nothing.
                    crcInfo.XorOut = this.chkXorOut.Checked ? 0xFFFFFFFFu : 0u;
                    if (crcType >= CRCType.CRC16_IBM && crcType <= CRCType.CRC16_DNP)
                    {
                        crc = DataCheck.GetCRC16(crcInfo, this.checkData);
                        this.crcWidth = 16;
                    }
                    else if (crcType >= CRCType.CRC32 && crcType <= CRCType.CRC32_MPEG2)
                    {
                        crc = DataCheck.GetCRC32(crcInfo, this.checkData);
                        this.crcWidth = 32;
                    }
                }
                this.crcValue = crc;
                this.txtResult.Text = this.FormatCrc(this.crcValue, this.chkHighByteFirst.Checked, this.crcWidth);
            }
            catch (Exception ex)
            {
                // A failed calculation leaves an empty result, which btnOK_Click treats as a
                // reason to keep the dialog open.
                this.txtResult.Text = "";
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            base.DialogResult = DialogResult.Cancel;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.CalculateCrc();
            // Setting DialogResult to None keeps the modal dialog open. OK closes it, and callers
            // can then read the text via CrcResult.
            base.DialogResult = this.txtResult.Text == "" ? DialogResult.None : DialogResult.OK;
        }

        private void chkHighByteFirst_CheckedChanged(object sender, EventArgs e)
        {
            // Only the display changes; crcValue and crcWidth come from the last successful
            // CalculateCrc.
            this.txtResult.Text = this.FormatCrc(this.crcValue, this.chkHighByteFirst.Checked, this.crcWidth);
        }

        private void btnCopy_Click(object sender, EventArgs e)
        {
            // An empty result is skipped so the clipboard is left unchanged.
            if (!string.IsNullOrEmpty(this.txtResult.Text))
            {
                Clipboard.SetText(this.txtResult.Text);
            }
        }
    }
}
