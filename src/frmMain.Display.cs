/*
 * Moves serial traffic from a shared queue onto the form's display and drives the send controls. A
 * background loop drains streamQueue and gathers consecutive items of the same direction into one
 * buffer. It hands each batch to DisplayStreamData, which appends colored text and refreshes the
 * counter labels. The helpers move UI updates onto the control's thread with Invoke or
 * BeginInvoke, so the loop thread can call them. The send button toggles between starting a send
 * in the chosen mode and stopping it, and SetSending locks the mode radios and the active form's
 * editing while a send runs.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO.Ports;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using SerialPortComms;

namespace mibeRex
{
	public partial class frmMain : Form
	{
		private void SetLabelText(Label label, string text)
		{
			// BeginInvoke posts the call and re-enters this method on the UI thread, so a
			// worker-thread caller does not wait for the label to change.
			if (label.InvokeRequired)
			{
				label.BeginInvoke(new MethodInvoker(() => this.SetLabelText(label, text)));
				return;
			}
			label.Text = text;
		}

		private void AppendInfo(string text)
		{
			AppendColoredText(Color.Black, text);
		}

		private void AppendColoredText(Color color, string text)
		{
			// Invoke blocks the caller until the text is appended, so the queue loop cannot run
			// ahead of what is on screen.
			if (this.receiveTextBox.InvokeRequired)
			{
				this.receiveTextBox.Invoke(new MethodInvoker(() => this.AppendColoredText(color, text)));
				return;
			}
			if (text == string.Empty)
			{
				return;
			}
			// In terminal mode the text goes to ProcessText instead, and the color argument is not
			// applied.
			if (this.terminalMode)
			{
				this.ProcessText(text);
				return;
			}
			// Moving the selection to the end before setting SelectionColor makes only the
			// appended text take that color.
			this.receiveTextBox.SelectionStart = this.receiveTextBox.Text.Length;
			this.receiveTextBox.SelectionColor = color;
			this.receiveTextBox.AppendText(text);
			this.receiveTextBox.ScrollToCaret();
		}

		private void PacketGapChanged(object sender, EventArgs e)
		{
			if (this.portSession != null)
			{
				// The box value is a decimal, and Convert.ToInt32 rounds it to the nearest integer
				// before it becomes the poll interval.
				this.portSession.SetPollInterval(Convert.ToInt32(this.packetGapBox.Value));
			}
		}

		private void DisplayStreamData(SerialStreamType type, string data)
		{
			// Empty data is ignored, so flushing an empty buffer leaves the text and the labels
			// untouched.
			if (data == "")
			{
				return;
			}
			if (type == SerialStreamType.Receive)
			{
				this.AppendColoredText(this.receiveColor, data);
				this.SetLabelText(this.receivedBytesLabel, string.Format(StringTable.StringDecoder.Decode(7404), this.receivedBytes));
				this.SetLabelText(this.receivedPacketsLabel, string.Format(StringTable.StringDecoder.Decode(7422), this.receivedPackets));
			}
			else if (type == SerialStreamType.Send)
			{
				this.AppendColoredText(this.sentColor, data);
				this.SetLabelText(this.sentBytesLabel, string.Format(StringTable.StringDecoder.Decode(7440), this.sentBytes));
				this.SetLabelText(this.sentPacketsLabel, string.Format(StringTable.StringDecoder.Decode(7458), this.sentPackets));
			}
		}

		private void ProcessStreamQueue()
		{
			// currentType holds the direction of the last item, so a change of direction flushes
			// the other buffer first. For example, Receive "ab", Receive "c", Send "x" displays
			// "abc" once and then buffers "x".
			SerialStreamType currentType = SerialStreamType.Receive;
			StringBuilder receiveBuffer = new StringBuilder();
			StringBuilder sendBuffer = new StringBuilder();
			// displayRunning is checked on each pass; once it is cleared, the loop ends and the
			// remaining queue is discarded.
			while (this.displayRunning)
			{
				SerialStreamContent serialStreamContent = null;
				// Other threads enqueue, so access is locked, but only for the dequeue, never
				// while displaying.
				lock (this.streamQueue)
				{
					if (this.streamQueue.Count > 0)
					{
						serialStreamContent = this.streamQueue.Dequeue();
					}
				}
				if (serialStreamContent != null)
				{
					SerialStreamType itemType = serialStreamContent.Type;
					if (itemType == SerialStreamType.Receive)
					{
						if (currentType != SerialStreamType.Receive)
						{
							this.DisplayStreamData(currentType, sendBuffer.ToString());
							sendBuffer.Remove(0, sendBuffer.Length);
						}
						// The byte counters grow here as items are dequeued, and they are read
						// later when the labels are formatted.
						this.receivedBytes += (ulong)serialStreamContent.DataLen;
						currentType = serialStreamContent.Type;
						receiveBuffer.Append(serialStreamContent.Content);
					}
					else if (itemType == SerialStreamType.Send)
					{
						if (currentType != SerialStreamType.Send)
						{
							this.DisplayStreamData(currentType, receiveBuffer.ToString());
							receiveBuffer.Remove(0, receiveBuffer.Length);
						}
						this.sentBytes += (ulong)serialStreamContent.DataLen;
						currentType = serialStreamContent.Type;
						sendBuffer.Append(serialStreamContent.Content);
					}
					currentType = serialStreamContent.Type;
				}
				else
				{
					// With the queue empty, pending batches are flushed, and the loop then sleeps
					// 10 ms instead of spinning.
					if (receiveBuffer.Length > 0)
					{
						this.DisplayStreamData(currentType, receiveBuffer.ToString());
						receiveBuffer.Remove(0, receiveBuffer.Length);
					}
					if (sendBuffer.Length > 0)
					{
						this.DisplayStreamData(currentType, sendBuffer.ToString());
						sendBuffer.Remove(0, sendBuffer.Length);
					}
					Thread.Sleep(10);
				}
			}
			lock (this.streamQueue)
			{
				this.streamQueue.Clear();
			}
		}

		private void SetSendContentText(string text)
		{
			if (this.sendContentBox.InvokeRequired)
			{
				this.sendContentBox.BeginInvoke(new MethodInvoker(() => this.sendContentBox.Text = text));
			}
			else
			{
				this.sendContentBox.Text = text;
			}
		}

		private void SendContentKeyDown(object sender, KeyEventArgs e)
		{
			string text = "";
			// ctrlArmed records whether Control alone was held, so the following KeyPress can drop
			// the newline.
			if (e.Modifiers == Keys.Control)
			{
				this.ctrlArmed = true;
			}
			else
			{
				this.ctrlArmed = false;
			}
			// Ctrl+Enter clicks the send button and marks the key handled, so no line break is
			// inserted.
			if (e.Modifiers == Keys.Control && e.KeyCode == Keys.Return)
			{
				this.SendButton.PerformClick();
				e.Handled = true;
				return;
			}
			if (e.KeyCode == Keys.Up)
			{
				// Up decrements historyIndex, clamped at 0 with a beep.
				this.historyIndex--;
				if (this.historyIndex < 0)
				{
					this.historyIndex = 0;
					Console.Beep();
				}
			}
			else if (e.KeyCode == Keys.Down)
			{
				this.historyIndex++;
				// Down can reach Count, one past the last entry; at that index text stays empty,
				// so the box is cleared.
				if (this.historyIndex > this.commandHistory.Count)
				{
					this.historyIndex = this.commandHistory.Count;
					Console.Beep();
				}
			}
			else
			{
				// Any other key returns before e.Handled is set, so normal editing applies.
				return;
			}
			e.Handled = true;
			lock (this.commandHistory)
			{
				if (this.commandHistory.Count > 0 && this.historyIndex < this.commandHistory.Count)
				{
					text = this.commandHistory[this.historyIndex];
				}
			}
			this.sendContentBox.Clear();
			this.sendContentBox.Text = text;
		}

		private void SendContentKeyPress(object sender, KeyPressEventArgs e)
		{
			// Drops the newline character from an Enter that KeyDown already turned into a send.
			if (this.ctrlArmed && (e.KeyChar == '\r' || e.KeyChar == '\n'))
			{
				e.Handled = true;
			}
		}

		private void ToggleSending(object sender, EventArgs e)
		{
			try
			{
				// Button text equal to the idle label written by SetSending(false) means no send
				// is running, so a click starts one; otherwise it stops the send.
				if (this.SendButton.Text == StringTable.StringDecoder.Decode(7476))
				{
					if (!this.serialPort.IsOpen)
					{
						System.Windows.Forms.MessageBox.Show(StringTable.StringDecoder.Decode(7488), StringTable.StringDecoder.Decode(7516), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						return;
					}
					// Defaults to the normal form, so activeSendForm is set even if sendMode
					// matches no case.
					this.activeSendForm = this.normalSendForm;
					switch (this.sendMode)
					{
					case SendModeType.Normal:
						this.activeSendForm = this.normalSendForm;
						break;
					case SendModeType.File:
						this.activeSendForm = this.fileSendForm;
						this.showDataStream = this.fileSendForm.ShowDataStream;
						this.fileSendForm.Start();
						break;
					case SendModeType.Queue:
						this.activeSendForm = this.queueSendForm;
						break;
					}
					// File mode is already running through fileSendForm.Start. Other modes pass
					// their list and loop count to portSession, but only if the list is non-empty.
					if (this.sendMode == SendModeType.File)
					{
						this.SetSending(true);
					}
					else
					{
						List<CSendParam> sendList = this.activeSendForm.GetSendList();
						if (sendList.Count > 0)
						{
							this.SetSending(true);
							this.portSession.Send(sendList, this.activeSendForm.LoopCount);
						}
						else
						{
							System.Windows.Forms.MessageBox.Show(StringTable.StringDecoder.Decode(7528), StringTable.StringDecoder.Decode(7516), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						}
					}
				}
				else
				{
					if (this.sendMode == SendModeType.File)
					{
						this.fileSendForm.Stop();
					}
					else
					{
						// Stopping a non-file send waits for the session to go idle before the
						// controls are re-enabled.
						this.portSession.WaitForSendIdle();
					}
					this.SetSending(false);
					this.SetLabelText(this.sentBytesLabel, string.Format(StringTable.StringDecoder.Decode(7552), this.sentBytes));
				}
			}
			catch (Exception ex)
			{
				// Any exception from starting or stopping is shown in a message box and not thrown
				// out of the click handler.
				System.Windows.Forms.MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		private void SetSending(bool sending)
		{
			if (base.InvokeRequired)
			{
				base.BeginInvoke(new MethodInvoker(() => this.SetSending(sending)));
				return;
			}
			if (sending)
			{
				// The text comparison makes repeated calls with the same state do nothing.
				if (this.SendButton.Text != StringTable.StringDecoder.Decode(7568))
				{
					this.SendButton.Text = StringTable.StringDecoder.Decode(7568);
					this.normalModeRadio.Enabled = false;
					this.queueModeRadio.Enabled = false;
					this.fileModeRadio.Enabled = false;
					if (this.activeSendForm != null)
					{
						this.activeSendForm.EditEnable = false;
					}
				}
			}
			else
			{
				if (this.SendButton.Text != StringTable.StringDecoder.Decode(7476))
				{
					this.SendButton.Text = StringTable.StringDecoder.Decode(7476);
					this.normalModeRadio.Enabled = true;
					this.queueModeRadio.Enabled = true;
					this.fileModeRadio.Enabled = true;
					if (this.activeSendForm != null)
					{
						this.activeSendForm.EditEnable = true;
					}
				}
			}
		}

		private void SaveLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// The save menu is disabled while the receive box is empty.
			if (this.receiveTextBox.Text == "")
			{
				this.SaveContextMenu.Enabled = false;
			}
			else
			{
				this.SaveContextMenu.Enabled = true;
			}
			// The menu opens directly below the link.
			this.SaveContextMenu.Show(this.SaveLink, 0, this.SaveLink.Height);
		}

		private void SaveLinkEnter(object sender, EventArgs e)
		{
		}
	}
}
