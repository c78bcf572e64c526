/*
 * Menu and context-menu handlers for the main form: converting selected text between ASCII, hex,
 * binary and decimal, editing, font choice, settings reset, always-on-top, counters and the about
 * dialog. Each conversion handler reads editBox.SelectedText, turns it into bytes through
 * BaseConversion (using the current text encoding for ASCII forms), and formats the bytes the
 * other way. The result is put on the clipboard and pasted over the selection in editBox. The
 * shared field editBox decides which text box these actions work on, and the right-click handlers
 * attach ReceiveContextMenu to a box only until the menu closes again.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace mibeRex
{
    public partial class frmMain : Form
    {
        #region 文本相关菜单

        /// <summary>
        /// 将选中文本由ASCII转换为十六进制
        /// </summary>
        private void CopyAsciiAsHex(object sender, EventArgs e)
        {
            // An empty result returns before the clipboard is touched. Any failure in parsing or
            // formatting jumps to the catch before Paste runs, so the selection stays as it was.
            try
            {
                // Selected text is encoded with the current encoding into bytes, and those bytes
                // are written as a hex string.
                string data = BaseConversion.ArrayToHexString(BaseConversion.AsciiStringToArray(TextEncodings.EncodingState.CurrentEncoding, editBox.SelectedText));
                if (data == "")
                    return;
                // Conversion works by replacing the clipboard with the result and then pasting it,
                // so after a conversion the clipboard keeps the converted text, not what was on it
                // before.
                Clipboard.SetText(data);
                // ReadOnly on receiveTextBox is lifted only for the paste and then set back to its
                // saved value. This lets the converted text replace a selection there when editBox
                // points at the receive box.
                bool isReadOnly = receiveTextBox.ReadOnly;
                receiveTextBox.ReadOnly = false;
                editBox.Paste();
                receiveTextBox.ReadOnly = isReadOnly;
            }
            catch (Exception exception)
            {
                // Errors are shown with the product name as the caption and a Hand icon, and
                // nothing else is changed.
                MessageBox.Show(exception.Message, System.Windows.Forms.Application.ProductName,
                                MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }


        /// <summary>
        /// 将选中文本由十六进制转换为ASCII
        /// </summary>
        private void CopyHexAsAscii(object sender, EventArgs e)
        {
            try
            {
                // Parsing the hex selection is the step most likely to throw. Its exception ends
                // up in the message box below.
                byte[] bytes = BaseConversion.HexStringToArray(editBox.SelectedText);
                // The parsed bytes are decoded as text with the current encoding.
                string content = BaseConversion.ArrayToAsciiString(TextEncodings.EncodingState.CurrentEncoding, bytes);
                if (content == "")
                    return;
                Clipboard.SetText(content);
                bool isReadOnly = receiveTextBox.ReadOnly;
                receiveTextBox.ReadOnly = false;
                editBox.Paste();
                receiveTextBox.ReadOnly = isReadOnly;
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, System.Windows.Forms.Application.ProductName,
                                MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// 将选中文本由二进制转换为十六进制
        /// </summary>
        private void CopyBinaryAsHex(object sender, EventArgs e)
        {
            try
            {
                // The selection is read as binary digits and the resulting bytes are written out
                // as hex.
                byte[] bytes = BaseConversion.BinaryStringToArray(editBox.SelectedText);
                string content = BaseConversion.ArrayToHexString(bytes);
                if (content == "")
                    return;
                Clipboard.SetText(content);
                bool isReadOnly = receiveTextBox.ReadOnly;
                receiveTextBox.ReadOnly = false;
                editBox.Paste();
                receiveTextBox.ReadOnly = isReadOnly;
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, System.Windows.Forms.Application.ProductName,
                                MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// 转换为二进制
        /// </summary>
        private void CopyHexAsBinary(object sender, EventArgs e)
        {
            try
            {
                // Hex input is parsed to bytes, and each byte is then written as binary digits.
                byte[] bytes = BaseConversion.HexStringToArray(editBox.SelectedText);
                string content = BaseConversion.ArrayToBinaryString(bytes);

                if (content == "")
                    return;
                Clipboard.SetText(content);
                bool isReadOnly = receiveTextBox.ReadOnly;
                receiveTextBox.ReadOnly = false;
                editBox.Paste();
                receiveTextBox.ReadOnly = isReadOnly;
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, System.Windows.Forms.Application.ProductName,
                                MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }


        /// <summary>
        /// 将选中文本由十六进制转换为十进制
        /// </summary>
        private void CopyHexAsText(object sender, EventArgs e)
        {
            try
            {
                // ArrayToString is given base 10 here, so the bytes from the hex selection are
                // written as decimal numbers.
                byte[] bytes = BaseConversion.HexStringToArray(editBox.SelectedText);
                string content = BaseConversion.ArrayToString(bytes, 10);
                if (content == "")
                    return;
                Clipboard.SetText(content);
                bool isReadOnly = receiveTextBox.ReadOnly;
                receiveTextBox.ReadOnly = false;
                editBox.Paste();
                receiveTextBox.ReadOnly = isReadOnly;
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, System.Windows.Forms.Application.ProductName,
                                MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }


        /// <summary>
        /// 将选中文本由十进制转换为十六进制
        /// </summary>
        private void CopyDecimalAsHex(object sender, EventArgs e)
        {
            try
            {
                // The decimal selection is parsed to bytes, and ArrayToString with base 16 writes
                // them as hex.
                byte[] bytes = BaseConversion.DecimalStringToArray(editBox.SelectedText);
                string content = BaseConversion.ArrayToString(bytes, 16);
                if (content == "")
                    return;
                Clipboard.SetText(content);
                bool isReadOnly = receiveTextBox.ReadOnly;
                receiveTextBox.ReadOnly = false;
                editBox.Paste();
                receiveTextBox.ReadOnly = isReadOnly;
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, System.Windows.Forms.Application.ProductName,
                                MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }


        /// <summary>
        /// 将选中文本由ASCII转换为十进制
        /// </summary>
        private void CopyAsciiAsDecimal(object sender, EventArgs e)
        {
            try
            {
                // Text is encoded with the current encoding and the bytes are written in base 10.
                byte[] bytes = BaseConversion.AsciiStringToArray(TextEncodings.EncodingState.CurrentEncoding, editBox.SelectedText);
                string content = BaseConversion.ArrayToString(bytes, 10);
                if (content == "")
                    return;
                Clipboard.SetText(content);
                bool isReadOnly = receiveTextBox.ReadOnly;
                receiveTextBox.ReadOnly = false;
                editBox.Paste();
                receiveTextBox.ReadOnly = isReadOnly;
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, System.Windows.Forms.Application.ProductName,
                                MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// 十进制粘贴为文本
        /// </summary>
        private void CopyDecimalAsAscii(object sender, EventArgs e)
        {
            try
            {
                // Decimal numbers are parsed to bytes, and the bytes go through a list into a new
                // array before they are decoded as text.
                byte[] bytes = BaseConversion.DecimalStringToArray(editBox.SelectedText);
                List<byte> byteList = new List<byte>();
                foreach (byte b in bytes)
                {
                    byteList.Add(b);
                }
                string content = BaseConversion.ArrayToAsciiString(TextEncodings.EncodingState.CurrentEncoding, byteList.ToArray());
                if (content == "")
                    return;
                Clipboard.SetText(content);
                bool isReadOnly = receiveTextBox.ReadOnly;
                receiveTextBox.ReadOnly = false;
                editBox.Paste();
                receiveTextBox.ReadOnly = isReadOnly;
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, System.Windows.Forms.Application.ProductName,
                                MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }



        /// <summary>
        /// 点击“编辑”菜单项，检查是否有权允许执行剪切、复制、粘贴等功能
        /// </summary>
        private void UpdateEditMenuState(object sender, EventArgs e)
        {
            // Runs when the Edit menu opens, so each item's state matches the current editBox just
            // before it is shown.
            UndoMenuItem.Enabled = editBox.CanUndo;
            // Cut, copy, delete and the listed conversions need a non-empty selection, because
            // each one works only on SelectedText.
            bool hasSelection = editBox.SelectionLength > 0;
            CutMenuItem.Enabled = hasSelection;
            CopyMenuItem.Enabled = hasSelection;
            DeleteMenuItem.Enabled = hasSelection;
            AsciiToHexMenuItem.Enabled = hasSelection;
            HexToAsciiMenuItem.Enabled = hasSelection;
            HexToDecimalMenuItem.Enabled = hasSelection;
            DecimalToHexMenuItem.Enabled = hasSelection;
            AsciiToDecimalMenuItem.Enabled = hasSelection;
            DecimalToAsciiMenuItem.Enabled = hasSelection;
            // Select All depends on the box having any text at all, not on a selection.
            SelectAllMenuItem.Enabled = editBox.Text != "";
        }

        /// <summary>
        /// 选用接收文本框
        /// </summary>
        private void UseMainTextBox(object sender, EventArgs e)
        {
            // Points editBox at the receive box, so the Edit menu and the conversions act on
            // receiveTextBox from here on.
            editBox = this.receiveTextBox;
        }

        /// <summary>
        /// Handler with an empty body: raising the event has no effect.
        /// </summary>
        private void HandleNoOp(object sender, EventArgs e)
        {
        }
        #endregion

        #region 右键菜单功能

        /// <summary>
        /// 鼠标右键菜单弹出
        /// </summary>
        private void ShowSendContentContextMenu(object sender, MouseEventArgs e)
        {
            // The menu is only assigned on a right button press. Other buttons leave the box
            // without a context menu.
            if (e.Button == MouseButtons.Right)
            {
                // The send box is given the same ReceiveContextMenu strip as the receive box.
                sendContentBox.ContextMenuStrip = ReceiveContextMenu;
            }
        }

        /// <summary>
        /// 鼠标右键菜单弹出
        /// </summary>
        private void ShowReceiveContextMenu(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                receiveTextBox.ContextMenuStrip = ReceiveContextMenu;
            }
        }

        /// <summary>
        /// 鼠标右键菜单隐藏
        /// </summary>
        private void DetachContextMenu(object sender, ToolStripDropDownClosedEventArgs e)
        {
            // Runs when the menu closes and clears the strip from whichever box editBox points at,
            // so the menu shows again only after the next right-click attaches it.
            editBox.ContextMenuStrip = null;
        }
        #endregion
        //将十六进制字符串转换为字节
        private byte ParseHexByte(string text)
        {
            // Parses one hex byte, for example "1F" gives 31. Input above FF such as "100" throws
            // OverflowException, and non-hex characters throw FormatException.
            return Convert.ToByte(text, 16);
        }
        //将十进制字符串转换为字节
        private byte ParseDecimalByte(string text)
        {
            // Decimal form of the same parse: "200" gives 200, while "256" overflows the byte
            // range and throws.
            return Convert.ToByte(text, 10);
        }

        //设置字体
        private void ChooseFont(object sender, EventArgs e)
        {
            // The dialog opens on the receive box's current font.
            fontDialog.Font = receiveTextBox.Font;//初始字体
            if (fontDialog.ShowDialog() == DialogResult.OK)
            {
                receiveTextBox.Font = fontDialog.Font;
                // A chosen font is applied and saved to user settings at once, so it is kept
                // across restarts. Cancelling changes nothing.
                mibeRex.Properties.Settings.Default.receiveFont = fontDialog.Font;
                mibeRex.Properties.Settings.Default.Save();
            }
        }
        #region 底部菜单

        //全部参数归位
        private void ResetAllSettings(object sender, EventArgs e)
        {
            // Reset sets every user setting back to its default. LoadSettings then applies those
            // values to this form.
            mibeRex.Properties.Settings.Default.Reset();
            LoadSettings();//——初始化参数
            // Each send form may still be null if it was never created, so only existing forms
            // reload their config.
            if (normalSendForm != null)
            {
                normalSendForm.LoadConfig();//加载初始化参数
            }
            if (queueSendForm != null)
            {
                queueSendForm.LoadConfig();//加载初始化参数
            }
            if (fileSendForm != null)
            {
                fileSendForm.LoadConfig();//加载初始化参数
            }
        }





        //置顶开关
        private void ToggleTopMost(object sender, EventArgs e)
        {
            // TopMost is flipped first. The branches below then set the title, icon and tooltip
            // from the new state.
            TopMost = !TopMost;
            string toolTipText;
            if (TopMost)
            {
                // When pinned, the title gets an extra suffix after the version. The unpinned
                // branch leaves it out.
                this.Text = System.Windows.Forms.Application.ProductName + StringTable.StringDecoder.Decode(7288) + currentVersion + StringTable.StringDecoder.Decode(7296);
                topMostPicture.Image = StatusIcons.Images[StringTable.StringDecoder.Decode(7312)];
                toolTipText = StringTable.StringDecoder.Decode(7328);
            }
            else
            {
                this.Text = System.Windows.Forms.Application.ProductName + StringTable.StringDecoder.Decode(7288) + currentVersion;
                topMostPicture.Image = StatusIcons.Images[StringTable.StringDecoder.Decode(6936)];
                toolTipText = StringTable.StringDecoder.Decode(7340);
            }
            // The tooltip text picked in either branch is set on the pin icon.
            HelpToolTip.SetToolTip(topMostPicture, toolTipText);
        }

        //单击就清空
        private void ClearReceiveBox(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Clearing the text affects only the receive box. The byte and packet counters stay as
            // they are.
            receiveTextBox.Clear();
        }

        private void ClearSendBox(object sender, LinkLabelLinkClickedEventArgs e)
        {
            sendContentBox.Clear();
        }


        //清零(接收字节、发送字节)
        private void ResetCounters(object sender, EventArgs e)
        {
            // Each counter is reset together with its label, so what is shown matches the stored
            // count.
            receivedBytesLabel.Text = StringTable.StringDecoder.Decode(7348);
            receivedBytes = 0;
            sentBytesLabel.Text = StringTable.StringDecoder.Decode(7362);
            sentBytes = 0;
            receivedPacketsLabel.Text = StringTable.StringDecoder.Decode(7376);
            receivedPackets = 0;
            sentPacketsLabel.Text = StringTable.StringDecoder.Decode(7390);
            sentPackets = 0;
        }
        #endregion

        private void ResetReceivedBytes(object sender, EventArgs e)
        {
            // Resets only the received-byte count and its label. Packet counts are left alone.
            receivedBytesLabel.Text = StringTable.StringDecoder.Decode(7348);
            receivedBytes = 0;
        }

        private void ResetSentBytes(object sender, EventArgs e)
        {
            // Same as above for the sent-byte count.
            sentBytesLabel.Text = StringTable.StringDecoder.Decode(7362);
            sentBytes = 0;
        }

        private void ShowAboutDialog(object sender, EventArgs e)
        {
            // The current TopMost value is saved and then turned off so the modal dialog is not
            // kept behind this window. It is restored once the dialog closes.
            bool hasTop = TopMost;
            TopMost = false;
            // The using block disposes the dialog after ShowDialog returns.
            using (Dialogs.DialogForm dialog = new Dialogs.DialogForm())
            {
                dialog.ShowDialog();
            }
            TopMost = hasTop;
        }


        private void ExitApplication(object sender, EventArgs e)
        {
            // Closing the main form goes through the normal close events and does not end the
            // process directly.
            this.Close();
        }
    }
}
