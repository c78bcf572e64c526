/*
 * Provides the serial terminal side of the main form: saving and loading the receive and send
 * boxes, drawing incoming text with terminal-style backspace and carriage-return handling, sending
 * keystrokes in terminal mode, and turning receive and send events into display strings. Receive
 * and send-completion handlers both enqueue SerialStreamContent items into the shared streamQueue
 * under a lock. The send-finished, send-completed and file-transmit handlers drive SetSending. In
 * File send mode, clearing the sending state is left to the file-transmit events, and received
 * bytes are also handed to fileSendForm.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Text;
using System.Windows.Forms;

namespace mibeRex
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Writes the receive box text unchanged, even when the .bin filter is picked.
        /// </summary>
        private void SaveTextToFile(object sender, EventArgs e)
        {
            SaveDialog.Filter = "文本文件|*.txt|BIN文件|*.bin";

            if (SaveDialog.ShowDialog() == DialogResult.OK)
            {
                File.WriteAllText(SaveDialog.FileName, receiveTextBox.Text);
                MessageBox.Show("文件已保存至： " + SaveDialog.FileName, SaveDialog.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        /// <summary>
        /// Encodes the receive box with Encoding.Default, the system code page, and writes the raw
        /// bytes with no length prefix.
        /// </summary>
        private void ExportTextBytes(object sender, EventArgs e)
        {
            SaveDialog.Filter = "文本(ASCII)格式|*.txt";

            if (SaveDialog.ShowDialog() != DialogResult.OK)
                return;

            FileStream fileStream = new FileStream(SaveDialog.FileName, FileMode.Create);
            BinaryWriter binaryWriter = new BinaryWriter(fileStream);

            try
            {
                byte[] data = Encoding.Default.GetBytes(receiveTextBox.Text);
                binaryWriter.Write(data);

                MessageBox.Show("文件已保存至： " + SaveDialog.FileName, SaveDialog.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, SaveDialog.Title, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                binaryWriter.Close();
                fileStream.Close();
            }
        }

        /// <summary>
        /// Treats the receive box as space-separated hex tokens and writes one byte per token, so
        /// "0A FF 10" gives a three-byte file.
        /// </summary>
        private void ExportHexBytes(object sender, EventArgs e)
        {
            FileStream fileStream = null;
            BinaryWriter binaryWriter = null;

            SaveDialog.Filter = "文本(ASCII)格式|*.txt";

            if (SaveDialog.ShowDialog() != DialogResult.OK)
                return;

            fileStream = new FileStream(SaveDialog.FileName, FileMode.Create);
            binaryWriter = new BinaryWriter(fileStream);

            try
            {
                // TrimEnd with an empty array strips trailing whitespace. If ParseHexByte throws,
                // Write is never reached and the created file stays empty.
                var data = Array.ConvertAll<string, byte>(receiveTextBox.Text.TrimEnd(new char[0]).
                                            Replace(Environment.NewLine, "").Split(
                                            new char[1] { ' ' }, StringSplitOptions.RemoveEmptyEntries),
                                            ParseHexByte);
                binaryWriter.Write(data);

                MessageBox.Show("文件已保存至： " + SaveDialog.FileName, SaveDialog.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, SaveDialog.Title, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                binaryWriter.Close();
                fileStream.Close();
            }
        }

        /// <summary>
        /// Loads a non-.bin file as plain text. A .bin file is read whole and shown as hex pairs.
        /// </summary>
        private void OpenFileForView(object sender, LinkLabelLinkClickedEventArgs e)
        {
            LoadFileDialog.Filter = "二进制格式|*.bin";

            if (LoadFileDialog.ShowDialog() != DialogResult.OK)
                return;

            if (Path.GetExtension(LoadFileDialog.FileName).ToUpper() != ".BIN")
            {
                sendContentBox.Text = File.ReadAllText(LoadFileDialog.FileName);
                return;
            }

            FileStream fileStream = new FileStream(LoadFileDialog.FileName, FileMode.Open);
            BinaryReader binaryReader = new BinaryReader(fileStream);

            try
            {
                byte[] data = binaryReader.ReadBytes((int)fileStream.Length);
                // BitConverter gives "01-AB" for bytes 0x01 and 0xAB, and the dashes become
                // spaces.
                sendContentBox.Text = BitConverter.ToString(data).Replace('-', ' ').TrimEnd(new char[0]);
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, LoadFileDialog.Title, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                binaryReader.Close();
                fileStream.Close();
            }
        }

        private void ProcessText(string text)
        {
            ProcessTextLines(text);
        }
        /// <summary>
        /// Splits the text on CRLF or LF and writes each piece into the receive box at the caret.
        /// Backspaces delete characters and carriage returns overwrite the current line, as a
        /// terminal would.
        /// </summary>
        private void ProcessTextLines(string text)
        {
            string[] lines = text.Split(new string[] { Environment.NewLine, "\n" }, StringSplitOptions.None);
            int lineCount = 0;
            foreach (string s in lines)
            {
                string subString = s;
                string replaceString;
                int charIndex;
                int x = 0;

                while (x < subString.Length)
                {
                    charIndex = subString.IndexOf('\b', x);
                    // A backspace after a character removes both, so "ab\bc" becomes "ac".
                    if (charIndex > 0)
                    {
                        subString = subString.Remove(charIndex - 1, 2);
                        // Rescans from one before the removed pair because the following
                        // characters shifted left by two.
                        x = charIndex - 1;
                    }
                    else if (charIndex == 0)
                    {
                        // A leading backspace has nothing to erase in this piece, so it deletes
                        // the character before the caret already in the box.
                        subString = subString.Remove(0, 1);
                        if (receiveTextBox.SelectionStart > 0)
                        {
                            receiveTextBox.SelectionStart--;
                            receiveTextBox.SelectionLength = 1;
                            receiveTextBox.SelectedText = "";
                        }
                        x = 0;
                    }
                    else
                    {
                        break;
                    }
                }

                replaceString = "";
                x = 0;
                while (x < subString.Length)
                {
                    // Each segment before a '\r' overwrites existing text, then the caret returns
                    // to the start of the current line, so the next segment overwrites it again.
                    charIndex = subString.IndexOf('\r', x);
                    if (charIndex < 0)
                    {
                        replaceString = subString.Substring(x, subString.Length - x);
                        break;
                    }
                    if (charIndex == 0)
                    {
                        receiveTextBox.SelectionStart = receiveTextBox.GetFirstCharIndexOfCurrentLine();
                    }
                    else
                    {
                        // Selecting as many characters as the segment holds makes SelectedText
                        // replace them rather than insert.
                        receiveTextBox.SelectionLength = charIndex - x;
                        receiveTextBox.SelectedText = subString.Substring(x, charIndex - x);
                        receiveTextBox.SelectionStart = receiveTextBox.GetFirstCharIndexOfCurrentLine();
                    }
                    x = charIndex + 1;
                }

                lineCount++;
                // The remainder after the last '\r' overwrites the same way.
                receiveTextBox.SelectionLength = replaceString.Length;
                receiveTextBox.SelectedText = replaceString;
                // A newline is added after every piece but the last, so "a\nb" puts one newline
                // after "a" and leaves "b" open for the next call to continue.
                if (lineCount < lines.Length)
                {
                    receiveTextBox.SelectionStart = receiveTextBox.Text.Length;
                    receiveTextBox.SelectedText = Environment.NewLine;
                }
            }
        }
        /// <summary>
        /// Ignored unless terminal mode is on and the port is open. In line mode keys are buffered
        /// and sent on Enter; otherwise each key goes out at once.
        /// </summary>
        private void OnTerminalKeyPress(object sender, KeyPressEventArgs e)
        {
            if (!terminalMode)
            {
                return;
            }

            if (!serialPort.IsOpen)
            {
                return;
            }

            if (SendByLineCheck.Checked)
            {
                // A backspace on an empty buffer is dropped; the else-if below keeps it out of the
                // buffer either way.
                if (e.KeyChar == '\b' && inputBuffer.Length > 0)
                {
                    inputBuffer = inputBuffer.Remove(inputBuffer.Length - 1, 1);
                }
                if (e.KeyChar == '\r')
                {
                    // Enter sends the buffer followed by the chosen line ending, so "AT" with CRLF
                    // sends "AT\r\n".
                    serialPort.Write(string.Format("{0}{1}", inputBuffer, lineEnding));
                    inputBuffer = string.Empty;
                }
                else if (e.KeyChar != '\b')
                {
                    inputBuffer += e.KeyChar;
                }
            }
            else
            {
                // The cast keeps only the low 8 bits of the character.
                serialPort.Write(new byte[] { (byte)e.KeyChar }, 0, 1);
            }

            if (LocalEchoCheck.Checked)
            {
                // The echo includes control keys such as backspace and Enter as typed.
                receiveTextBox.AppendText(e.KeyChar.ToString());
            }
        }

        private void EnterTerminalMode(object sender, EventArgs e)
        {
            SetTerminalMode(true);
        }

        private void ExitTerminalMode(object sender, EventArgs e)
        {
            SetTerminalMode(false);
        }
        /// <summary>
        /// Maps the line-ending choice to a string. Index 0 means none, 1 CRLF, 2 and 5 CR, 3 and 4
        /// LF. Any other index leaves lineEnding unchanged.
        /// </summary>
        private void OnLineEndingChanged(object sender, EventArgs e)
        {
            int index = LineEndingBox.SelectedIndex;
            if (index == 0)
            {
                lineEnding = string.Empty;
                return;
            }
            switch (index)
            {
                case 1:
                    lineEnding = "\r\n";
                    break;
                case 2:
                    lineEnding = "\r";
                    break;
                case 3:
                    lineEnding = "\n";
                    break;
                case 4:
                    lineEnding = "\n";
                    break;
                case 5:
                    lineEnding = "\r";
                    break;
            }
        }
        /// <summary>
        /// Counts the packet and builds its display text only when showing received data is on. An
        /// entry carrying e.DataLen is enqueued even when that text is empty.
        /// </summary>
        private void OnDataReceived(object sender, SerialDebugReceiveData e)
        {
            if (e != null)
            {
                receivedPackets += 1;
                StringBuilder stringBuilder = new StringBuilder();
                if (showReceiveCheck.Checked)
                {
                    if (TimeStampCheck.Checked)
                    {
                        stringBuilder.AppendFormat("[{0}] ", e.TimeString);
                    }
                    if (HexCheck.Checked)
                    {
                        stringBuilder.AppendFormat("{0} ", e.HexString);
                    }
                    else
                    {
                        stringBuilder.AppendFormat("{0} ", e.ASCIIString);
                    }
                    // Timestamped entries always end with a newline, so each stamp starts its own
                    // line.
                    if (WrapLinesCheck.Checked || TimeStampCheck.Checked)
                    {
                        stringBuilder.Append(Environment.NewLine);
                    }
                }
                // The lock guards streamQueue, which this handler and OnSendCompleted both fill.
                lock (streamQueue)
                {
                    streamQueue.Enqueue(new SerialStreamContent
                                       (SerialStreamType.Receive, stringBuilder.ToString(), e.DataLen));
                }
            }
            // In File send mode the raw received bytes are also forwarded to the file send form.
            if (e != null && sendMode == SendModeType.File)
            {
                fileSendForm.ReceivedFromUart(e.ReceiveData);
            }
        }

        /// <summary>
        /// A null SendParam marks the end of sending with no payload. Outside File mode it clears
        /// the sending state, and in File mode OnFileTransmitEnded does that instead.
        /// </summary>
        private void OnSendCompleted(object sender, SendCompletedEventArgs e)
        {
            if (e.SendParam == null)
            {
                if (sendMode != SendModeType.File)
                {
                    SetSending(false);
                }
                return;
            }
            // Builds the echo with the same timestamp, hex or ASCII, and newline rules as received
            // data, then queues it as a Send entry.
            StringBuilder stringBuilder = new StringBuilder();
            if (SendEchoCheck.Checked)
            {
                if (TimeStampCheck.Checked)
                {
                    stringBuilder.AppendFormat("[{0}] ", e.TimeString);
                }
                if (HexCheck.Checked)
                {
                    stringBuilder.AppendFormat("{0} ", e.SendParam.HexString);
                }
                else
                {
                    stringBuilder.AppendFormat("{0} ", e.SendParam.ASCIIString);
                }
                if (TimeStampCheck.Checked || WrapLinesCheck.Checked)
                {
                    stringBuilder.Append(Environment.NewLine);
                }
            }
            lock (streamQueue)
            {
                streamQueue.Enqueue(new SerialStreamContent
                                           (SerialStreamType.Send, stringBuilder.ToString(), e.SendParam.DataLen));
            }
            sentPackets += 1;
        }
        private void OnSendFinished(object sender, EventArgs e)
        {
            if (sendMode != SendModeType.File)
            {
                SetSending(false);
            }
        }
        /// <summary>
        /// File transmission start and end set the sending state directly, whatever the send mode.
        /// </summary>
        private void OnFileTransmitEnded(object sender, EventArgs e)
        {
            SetSending(false);
        }
        private void OnFileTransmitStarted(object sender, EventArgs e)
        {
            SetSending(true);
        }
    }
}
