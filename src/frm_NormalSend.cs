/*
 * A borderless form turns the text the user types into a list of CSendParam packets for whoever
 * consumes GetSendList, and keeps a per-session history of what was sent. The hex-send,
 * hex-display, packet-size and interval controls decide how the text is parsed and split.
 * Ctrl+Enter raises OnSendByCtrlEnter so a subscriber can trigger the send, and Ctrl+Up/Down
 * browse the history through m_HistoryIndex. LoadConfig on Load and SaveConfig on FormClosing copy
 * control states and history to and from application settings. History is stored as hex strings
 * and turned back into ASCII on load.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Collections.Specialized;

namespace mibeRex
{
    public class frm_NormalSend : Form, ISendForm
    {
        public frm_NormalSend()
        {
            InitializeComponent();
        }

        //通过键盘ctrl+enter发送数据事件
        private SendByCtrlEnterHandler m_OnSendByCtrlEnter;
        /// <summary>
        /// Both accessors use a compare-exchange retry loop. Each reads the current delegate,
        /// builds the combined or reduced one, and swaps it in only if no other thread changed the
        /// field meanwhile. Otherwise it retries, so concurrent subscriptions are not lost.
        /// </summary>
        public event SendByCtrlEnterHandler OnSendByCtrlEnter
        {
            add
            {
                SendByCtrlEnterHandler preHandle;
                do
                {
                    preHandle = m_OnSendByCtrlEnter;
                } while (Interlocked.CompareExchange(ref m_OnSendByCtrlEnter, (SendByCtrlEnterHandler)Delegate.Combine(preHandle, value), preHandle) != preHandle);
            }

            remove
            {
                SendByCtrlEnterHandler preHandle;
                do
                {
                    preHandle = m_OnSendByCtrlEnter;
                } while (Interlocked.CompareExchange(ref m_OnSendByCtrlEnter, (SendByCtrlEnterHandler)Delegate.Remove(preHandle, value), preHandle) != preHandle);
            }
        }

        /// <summary>
        /// The CSendParam is built from the text as hex whether or not the text is then replaced,
        /// so hex that cannot be parsed is reported in a message box even when hex send is off. The
        /// box is rewritten with param.Data only when both hex boxes are checked.
        /// </summary>
        private void chk_HexFormat_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                CSendParam param = new CSendParam(SendParamFormat.Hex, SendParamMode.SendAfterLastSend, Convert.ToInt32(numUpDown_Interval.Value), txt_Content.Text);
                if (HexSendCheck.Checked && HexFormatCheck.Checked)
                {
                    txt_Content.Text = param.Data;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// m_HistoryIndex ranges from 0 to m_HistoryCommands.Count. A value of Count points past
        /// the newest entry and shows an empty box.
        /// </summary>
        private List<string> m_HistoryCommands = new List<string>();
        private int m_HistoryIndex;
        /// <summary>
        /// Set in KeyDown and read in KeyPress, because KeyPressEventArgs carries no modifier keys.
        /// </summary>
        private bool m_bCtrlIsDown = false;
        /// <summary>
        /// Only keys pressed with exactly Control are handled here. Any other key clears the Ctrl
        /// flag and goes to the text box unchanged. Example with two history entries and index 1:
        /// Ctrl+Down moves to 2 and clears the box. A second Ctrl+Down tries 3, is clamped back to
        /// 2 and beeps.
        /// </summary>
        private void txt_Content_KeyDown(object sender, KeyEventArgs e)
        {
            string command = "";
            if (e.Modifiers == Keys.Control)
            {
                m_bCtrlIsDown = true;
                if (e.KeyCode == Keys.Enter)
                {
                    if (m_OnSendByCtrlEnter != null)
                    {
                        //执行发送数据
                        m_OnSendByCtrlEnter(this, e);
                    }
                    // Marking the key handled stops the multiline box from acting on Enter in
                    // KeyDown. The matching KeyPress character is swallowed separately.
                    e.Handled = true;
                    return;
                }
            }
            else
            {
                m_bCtrlIsDown = false;
                return;
            }

            if (e.KeyCode == Keys.Up)
            {
                m_HistoryIndex--;
                if (m_HistoryIndex < 0)
                {
                    //自动定位第一条命令
                    m_HistoryIndex = 0;
                    System.Console.Beep();
                }
            }
            else if (e.KeyCode == Keys.Down)
            {
                m_HistoryIndex++;
                if (m_HistoryIndex > m_HistoryCommands.Count)
                {
                    m_HistoryIndex = m_HistoryCommands.Count;
                    System.Console.Beep();
                }
            }
            else
            {
                return;
            }

            // Reached only for Ctrl+Up or Ctrl+Down. When the index equals Count, command stays
            // empty and the box is cleared.
            e.Handled = true;
            lock (m_HistoryCommands)
            {
                if (m_HistoryCommands.Count > 0 && m_HistoryIndex < m_HistoryCommands.Count)
                {
                    command = m_HistoryCommands[m_HistoryIndex];
                }
            }
            txt_Content.Clear();
            txt_Content.AppendText(command);
        }

        private void txt_Content_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (m_bCtrlIsDown)
            {
                // Ctrl+Enter can still produce a line-break character in KeyPress. It is discarded
                // so the send shortcut inserts no newline.
                if (e.KeyChar == '\r' || e.KeyChar == '\n')
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Appends the current text unless it equals the newest entry, so consecutive duplicates
        /// are kept once. If the box is cleared after sending, the index is set to Count so the
        /// first Ctrl+Up recalls the just-sent command. Otherwise the index points at that command.
        /// </summary>
        private void NormalSendSaveHistory()
        {
            lock (m_HistoryCommands)
            {
                if (m_HistoryCommands.Count == 0 || m_HistoryCommands[m_HistoryCommands.Count - 1] != txt_Content.Text)
                {
                    m_HistoryCommands.Add(txt_Content.Text);
                }
                if (ClearAfterSendCheck.Checked)
                {
                    m_HistoryIndex = m_HistoryCommands.Count;
                    txt_Content.Clear();
                }
                else
                {
                    m_HistoryIndex = m_HistoryCommands.Count - 1;
                }
            }
        }

        /// <summary>
        /// Whitespace-only text returns an empty list and leaves the history unchanged. A non-zero
        /// packet size splits the parsed bytes into consecutive slices. Example: DataLen 10 with 4
        /// bytes per packet gives slices (0,4), (4,4) and (8,2). A packet size of 0 returns the
        /// single unsplit parameter. History is saved only after the list is built without an
        /// exception.
        /// </summary>
        public List<CSendParam> GetSendList()
        {
            try
            {
                List<CSendParam> paramList = new List<CSendParam>();
                if (txt_Content.Text.Trim() == String.Empty)
                {
                    return paramList;
                }
                SendParamFormat format = SendParamFormat.ASCII;
                if (HexSendCheck.Checked)
                {
                    format = SendParamFormat.Hex;
                }
                int interval = Convert.ToInt32(numUpDown_Interval.Value);
                CSendParam param = new CSendParam(format, SendParamMode.SendAfterLastSend, interval, txt_Content.Text);

                // The box is rewritten before NormalSendSaveHistory reads it, so the history
                // records the rewritten text.
                if (HexSendCheck.Checked && HexFormatCheck.Checked)
                {
                    txt_Content.Text = param.Data;
                }

                int bytes = Convert.ToInt32(numUpDown_SendBytes.Value);
                if (bytes == 0)
                {
                    paramList.Add(param);
                }
                else
                {
                    Byte[] dataBytes = param.DataBytes;
                    for (int i = 0; i < param.DataLen; )
                    {
                        int len = bytes;
                        if (i + bytes > param.DataLen)
                        {
                            len = param.DataLen - i;
                        }
                        CSendParam p = new CSendParam(format, SendParamMode.SendAfterLastSend, interval, dataBytes, i, len);
                        paramList.Add(p);
                        i += len;
                    }
                }

                NormalSendSaveHistory();
                return paramList;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns 1 when looping is off. When it is on, the control's value is returned as is,
        /// which can be 0 because its minimum keeps the default.
        /// </summary>
        public int LoopCount
        {
            get
            {
                if (LoopCheck.Checked)
                {
                    return Convert.ToInt32(Num_LoopCount.Value);
                }
                else
                {
                    return 1;
                }
            }
        }

        /// <summary>
        /// Setting the form's Enabled also disables every child control, including the text box.
        /// </summary>
        public bool EditEnable
        {
            get
            {
                return this.Enabled;
            }
            set
            {
                this.Enabled = value;
            }
        }

        /// <summary>
        /// The parent's TopMost is cleared so the modal checksum dialog is not hidden behind it,
        /// and it is restored in finally even if the dialog throws. In hex mode the checksum result
        /// is parsed as hex and appended in param.Data form. In ASCII mode it is appended as
        /// returned.
        /// </summary>
        private void CheckLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            bool topMost = this.ParentForm.TopMost;
            try
            {
                if (txt_Content.Text != String.Empty)
                {
                    bool hexFormat = HexSendCheck.Checked;
                    this.ParentForm.TopMost = false;
                    frm_DataCheck check = new frm_DataCheck();
                    check.CalculateCheckData(txt_Content.Text, hexFormat);
                    if (check.ShowDialog() == DialogResult.OK)
                    {
                        if (hexFormat)
                        {
                            CSendParam checkParam = new CSendParam(SendParamFormat.Hex, SendParamMode.SendAfterLastSend, 0, check.CrcResult);
                            txt_Content.AppendText(String.Format("{0}", checkParam.Data));
                        }
                        else
                        {
                            txt_Content.AppendText(String.Format("{0}", check.CrcResult));
                        }
                    }
                    check.Dispose();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                this.ParentForm.TopMost = topMost;
            }
        }

        private void ClearInputLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.txt_Content.Clear();
        }

        private void frm_NormalSend_Load(object sender, EventArgs e)
        {
            LoadConfig();
        }

        private void frm_NormalSend_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.SaveConfig();
        }

        /// <summary>
        /// Setting HexFormatCheck before the content is loaded can run chk_HexFormat_CheckedChanged
        /// against the text already in the box. The saved content is then assigned afterwards
        /// without that rewrite. Assigning a NumericUpDown value outside its range throws, so a
        /// stored interval below 1 fails here.
        /// </summary>
        public void LoadConfig()
        {
            this.HexSendCheck.Checked = Properties.Settings.Default.normalHexSend;
            this.HexFormatCheck.Checked = Properties.Settings.Default.normalHexFormat;
            this.ClearAfterSendCheck.Checked = Properties.Settings.Default.normalSendClear;
            this.LoopCheck.Checked = Properties.Settings.Default.normalLoopSend;
            this.Num_LoopCount.Value = Properties.Settings.Default.normalLoopCount;
            this.numUpDown_SendBytes.Value = Properties.Settings.Default.normalPacketBytes;
            this.numUpDown_Interval.Value = Properties.Settings.Default.normalInterval;
            this.txt_Content.Text = Properties.Settings.Default.normalContent;
            //历史
            m_HistoryIndex = 0;
            // SaveConfig calls Clear on this collection, so it must exist before the first save.
            if (Properties.Settings.Default.HistorySendList == null)
            {
                Properties.Settings.Default.HistorySendList = new StringCollection();
            }
            // Each saved entry is hex and is decoded back to its ASCII text. When the counter
            // reaches 100 the oldest entry is dropped, so at most 99 entries are kept. The index
            // ends equal to Count, so the first Ctrl+Up shows the newest entry.
            for (int i = 0; i < Properties.Settings.Default.HistorySendList.Count; ++i)
            {
                lock (m_HistoryCommands)
                {
                    CSendParam param = new CSendParam(SendParamFormat.Hex, SendParamMode.SendAfterLastSend, 0, Properties.Settings.Default.HistorySendList[i]);
                    m_HistoryCommands.Add(param.ASCIIString);
                    m_HistoryIndex++;
                    if (m_HistoryIndex == 100)
                    {
                        m_HistoryCommands.RemoveAt(0);
                        m_HistoryIndex--;
                    }
                }
            }
        }

        /// <summary>
        /// Each history entry is encoded as a hex string, the inverse of the decoding in
        /// LoadConfig. The stored list is cleared first so it mirrors the in-memory history
        /// exactly. Save then persists all the values.
        /// </summary>
        public void SaveConfig()
        {
            Properties.Settings.Default.normalHexSend = this.HexSendCheck.Checked;
            Properties.Settings.Default.normalHexFormat = this.HexFormatCheck.Checked;
            Properties.Settings.Default.normalSendClear = this.ClearAfterSendCheck.Checked;
            Properties.Settings.Default.normalLoopSend = this.LoopCheck.Checked;
            Properties.Settings.Default.normalLoopCount = (int)this.Num_LoopCount.Value;
            Properties.Settings.Default.normalPacketBytes = (int)this.numUpDown_SendBytes.Value;
            Properties.Settings.Default.normalInterval = (int)this.numUpDown_Interval.Value;
            Properties.Settings.Default.normalContent = this.txt_Content.Text;
            Properties.Settings.Default.HistorySendList.Clear();
            //保存最新的内容
            for (int i = 0; i < this.m_HistoryCommands.Count; ++i)
            {
                CSendParam param = new CSendParam(SendParamFormat.ASCII, SendParamMode.SendAfterLastSend, 0, m_HistoryCommands[i]);
                Properties.Settings.Default.HistorySendList.Add(param.HexString);
            }
            Properties.Settings.Default.Save();
        }

        #region IDisposable 成员

        /// <summary>
        /// Releases the designer container, which owns the tooltip, before the base Form disposes
        /// its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pl_Top = new System.Windows.Forms.Panel();
            this.Num_LoopCount = new System.Windows.Forms.NumericUpDown();
            this.LoopCheck = new System.Windows.Forms.CheckBox();
            this.LoopCountLabel = new System.Windows.Forms.Label();
            this.numUpDown_Interval = new System.Windows.Forms.NumericUpDown();
            this.lab_Interval = new System.Windows.Forms.Label();
            this.IntervalUnitLabel = new System.Windows.Forms.Label();
            this.numUpDown_SendBytes = new System.Windows.Forms.NumericUpDown();
            this.lab_Bytes = new System.Windows.Forms.Label();
            this.PacketUnitLabel = new System.Windows.Forms.Label();
            this.HexFormatCheck = new System.Windows.Forms.CheckBox();
            this.HexSendCheck = new System.Windows.Forms.CheckBox();
            this.txt_Content = new System.Windows.Forms.TextBox();
            this.ClearAfterSendCheck = new System.Windows.Forms.CheckBox();
            this.ClearInputLink = new System.Windows.Forms.LinkLabel();
            this.HeaderLabel = new System.Windows.Forms.Label();
            this.CheckLink = new System.Windows.Forms.LinkLabel();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.pl_Top.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Num_LoopCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_Interval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_SendBytes)).BeginInit();
            this.SuspendLayout();
            // 
            // pl_Top
            // 
            this.pl_Top.Controls.Add(this.Num_LoopCount);
            this.pl_Top.Controls.Add(this.LoopCheck);
            this.pl_Top.Controls.Add(this.LoopCountLabel);
            this.pl_Top.Controls.Add(this.numUpDown_Interval);
            this.pl_Top.Controls.Add(this.lab_Interval);
            this.pl_Top.Controls.Add(this.IntervalUnitLabel);
            this.pl_Top.Controls.Add(this.numUpDown_SendBytes);
            this.pl_Top.Controls.Add(this.lab_Bytes);
            this.pl_Top.Controls.Add(this.PacketUnitLabel);
            this.pl_Top.Controls.Add(this.HexFormatCheck);
            this.pl_Top.Controls.Add(this.HexSendCheck);
            this.pl_Top.Controls.Add(this.txt_Content);
            this.pl_Top.Controls.Add(this.ClearAfterSendCheck);
            this.pl_Top.Controls.Add(this.ClearInputLink);
            this.pl_Top.Controls.Add(this.HeaderLabel);
            this.pl_Top.Controls.Add(this.CheckLink);
            this.pl_Top.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pl_Top.Location = new System.Drawing.Point(0, 0);
            this.pl_Top.Name = "pl_Top";
            this.pl_Top.Size = new System.Drawing.Size(536, 142);
            this.pl_Top.TabIndex = 37;
            // 
            // Num_LoopCount
            // 
            this.Num_LoopCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Num_LoopCount.Location = new System.Drawing.Point(89, 118);
            this.Num_LoopCount.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.Num_LoopCount.Name = "Num_LoopCount";
            this.Num_LoopCount.Size = new System.Drawing.Size(48, 21);
            this.Num_LoopCount.TabIndex = 46;
            this.toolTip.SetToolTip(this.Num_LoopCount, "循环发送次数");
            // 
            // LoopCheck
            // 
            this.LoopCheck.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.LoopCheck.AutoSize = true;
            this.LoopCheck.BackColor = System.Drawing.SystemColors.Control;
            this.LoopCheck.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.LoopCheck.Location = new System.Drawing.Point(15, 120);
            this.LoopCheck.Name = "chk_LoopSend";
            this.LoopCheck.Size = new System.Drawing.Size(90, 17);
            this.LoopCheck.TabIndex = 44;
            this.LoopCheck.Text = "  循环执行命令";
            this.LoopCheck.UseVisualStyleBackColor = false;
            // 
            // LoopCountLabel
            // 
            this.LoopCountLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.LoopCountLabel.AutoSize = true;
            this.LoopCountLabel.BackColor = System.Drawing.Color.Transparent;
            this.LoopCountLabel.Location = new System.Drawing.Point(137, 122);
            this.LoopCountLabel.Name = "lab_LoopCount";
            this.LoopCountLabel.Size = new System.Drawing.Size(17, 12);
            this.LoopCountLabel.TabIndex = 45;
            this.LoopCountLabel.Text = "次数";
            this.LoopCountLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // numUpDown_Interval
            // 
            this.numUpDown_Interval.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.numUpDown_Interval.Location = new System.Drawing.Point(420, 118);
            this.numUpDown_Interval.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.numUpDown_Interval.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numUpDown_Interval.Name = "numUpDown_Interval";
            this.numUpDown_Interval.Size = new System.Drawing.Size(48, 21);
            this.numUpDown_Interval.TabIndex = 43;
            this.toolTip.SetToolTip(this.numUpDown_Interval, "每次发送间隔时间");
            this.numUpDown_Interval.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // lab_Interval
            // 
            this.lab_Interval.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lab_Interval.AutoSize = true;
            this.lab_Interval.Location = new System.Drawing.Point(359, 122);
            this.lab_Interval.Name = "lab_Interval";
            this.lab_Interval.Size = new System.Drawing.Size(65, 12);
            this.lab_Interval.TabIndex = 42;
            this.lab_Interval.Text = "发送间隔时间";
            // 
            // IntervalUnitLabel
            // 
            this.IntervalUnitLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.IntervalUnitLabel.AutoSize = true;
            this.IntervalUnitLabel.BackColor = System.Drawing.Color.Transparent;
            this.IntervalUnitLabel.Location = new System.Drawing.Point(468, 122);
            this.IntervalUnitLabel.Name = "lab_ms";
            this.IntervalUnitLabel.Size = new System.Drawing.Size(29, 12);
            this.IntervalUnitLabel.TabIndex = 41;
            this.IntervalUnitLabel.Text = "ms";
            this.IntervalUnitLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // numUpDown_SendBytes
            // 
            this.numUpDown_SendBytes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.numUpDown_SendBytes.Location = new System.Drawing.Point(261, 118);
            this.numUpDown_SendBytes.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.numUpDown_SendBytes.Name = "numUpDown_SendBytes";
            this.numUpDown_SendBytes.Size = new System.Drawing.Size(48, 21);
            this.numUpDown_SendBytes.TabIndex = 40;
            this.toolTip.SetToolTip(this.numUpDown_SendBytes, "0表示不分包，不为0表示按设定字节数分包");
            // 
            // lab_Bytes
            // 
            this.lab_Bytes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lab_Bytes.AutoSize = true;
            this.lab_Bytes.Location = new System.Drawing.Point(173, 122);
            this.lab_Bytes.Name = "lab_Bytes";
            this.lab_Bytes.Size = new System.Drawing.Size(89, 12);
            this.lab_Bytes.TabIndex = 39;
            this.lab_Bytes.Text = "每包";
            // 
            // PacketUnitLabel
            // 
            this.PacketUnitLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.PacketUnitLabel.AutoSize = true;
            this.PacketUnitLabel.BackColor = System.Drawing.Color.Transparent;
            this.PacketUnitLabel.Location = new System.Drawing.Point(309, 122);
            this.PacketUnitLabel.Name = "PacketUnitLabel";
            this.PacketUnitLabel.Size = new System.Drawing.Size(29, 12);
            this.PacketUnitLabel.TabIndex = 38;
            this.PacketUnitLabel.Text = "字节/发送";
            this.PacketUnitLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // HexFormatCheck
            // 
            this.HexFormatCheck.AutoSize = true;
            this.HexFormatCheck.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.HexFormatCheck.Location = new System.Drawing.Point(329, 2);
            this.HexFormatCheck.Name = "chk_HexFormat";
            this.HexFormatCheck.Size = new System.Drawing.Size(108, 17);
            this.HexFormatCheck.TabIndex = 37;
            this.HexFormatCheck.Text = "显示16进制";
            this.HexFormatCheck.UseVisualStyleBackColor = true;
            this.HexFormatCheck.CheckedChanged += new System.EventHandler(this.chk_HexFormat_CheckedChanged);
            // 
            // HexSendCheck
            // 
            this.HexSendCheck.AutoSize = true;
            this.HexSendCheck.Checked = true;
            this.HexSendCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            this.HexSendCheck.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.HexSendCheck.Location = new System.Drawing.Point(254, 2);
            this.HexSendCheck.Name = "chk_UseHexFormat";
            this.HexSendCheck.Size = new System.Drawing.Size(72, 17);
            this.HexSendCheck.TabIndex = 36;
            this.HexSendCheck.Text = "16进制发送";
            this.HexSendCheck.UseVisualStyleBackColor = true;
            // 
            // txt_Content
            // 
            this.txt_Content.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txt_Content.Location = new System.Drawing.Point(3, 19);
            this.txt_Content.MaxLength = 0;
            this.txt_Content.Multiline = true;
            this.txt_Content.Name = "txt_Content";
            this.txt_Content.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txt_Content.Size = new System.Drawing.Size(530, 97);
            this.txt_Content.TabIndex = 32;
            this.toolTip.SetToolTip(this.txt_Content, "1.双击字节快捷发送\r\n\r\n2.ctrl+Up/Down 溯源历史发送记录");
            this.txt_Content.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_Content_KeyDown);
            this.txt_Content.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_Content_KeyPress);
            // 
            // ClearAfterSendCheck
            // 
            this.ClearAfterSendCheck.AutoSize = true;
            this.ClearAfterSendCheck.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.ClearAfterSendCheck.Location = new System.Drawing.Point(440, 2);
            this.ClearAfterSendCheck.Name = "chk_Clear";
            this.ClearAfterSendCheck.Size = new System.Drawing.Size(90, 17);
            this.ClearAfterSendCheck.TabIndex = 8;
            this.ClearAfterSendCheck.Text = "发送清空";
            this.ClearAfterSendCheck.UseVisualStyleBackColor = true;
            // 
            // ClearInputLink
            // 
            this.ClearInputLink.AutoSize = true;
            this.ClearInputLink.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ClearInputLink.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.ClearInputLink.Location = new System.Drawing.Point(62, 4);
            this.ClearInputLink.Name = "ClearInputLink";
            this.ClearInputLink.Size = new System.Drawing.Size(84, 12);
            this.ClearInputLink.TabIndex = 35;
            this.ClearInputLink.TabStop = true;
            this.ClearInputLink.Text = "<清空发送窗口>";
            this.ClearInputLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.ClearInputLink_LinkClicked);
            // 
            // HeaderLabel
            // 
            this.HeaderLabel.AutoSize = true;
            this.HeaderLabel.BackColor = System.Drawing.Color.Transparent;
            this.HeaderLabel.Location = new System.Drawing.Point(3, 4);
            this.HeaderLabel.Name = "HeaderLabel";
            this.HeaderLabel.Size = new System.Drawing.Size(53, 12);
            this.HeaderLabel.TabIndex = 33;
            this.HeaderLabel.Text = "发送内容";
            this.HeaderLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // CheckLink
            // 
            this.CheckLink.AutoSize = true;
            this.CheckLink.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CheckLink.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.CheckLink.Location = new System.Drawing.Point(161, 4);
            this.CheckLink.Name = "CheckLink";
            this.CheckLink.Size = new System.Drawing.Size(70, 12);
            this.CheckLink.TabIndex = 34;
            this.CheckLink.TabStop = true;
            this.CheckLink.Text = "<校验和计算>";
            this.CheckLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.CheckLink_LinkClicked);
            // 
            // frm_NormalSend
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.ClientSize = new System.Drawing.Size(536, 142);
            this.Controls.Add(this.pl_Top);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frm_NormalSend";
            this.Text = "NormalSend";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frm_NormalSend_FormClosing);
            this.Load += new System.EventHandler(this.frm_NormalSend_Load);
            this.pl_Top.ResumeLayout(false);
            this.pl_Top.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Num_LoopCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_Interval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_SendBytes)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel pl_Top;
        private System.Windows.Forms.TextBox txt_Content;
        internal System.Windows.Forms.CheckBox ClearAfterSendCheck;
        internal System.Windows.Forms.LinkLabel ClearInputLink;
        internal System.Windows.Forms.Label HeaderLabel;
        internal System.Windows.Forms.LinkLabel CheckLink;
        internal System.Windows.Forms.CheckBox HexSendCheck;
        internal System.Windows.Forms.CheckBox HexFormatCheck;
        private System.Windows.Forms.NumericUpDown numUpDown_SendBytes;
        private System.Windows.Forms.Label lab_Bytes;
        internal System.Windows.Forms.Label PacketUnitLabel;
        private System.Windows.Forms.NumericUpDown numUpDown_Interval;
        private System.Windows.Forms.Label lab_Interval;
        internal System.Windows.Forms.Label IntervalUnitLabel;
        private System.Windows.Forms.NumericUpDown Num_LoopCount;
        internal System.Windows.Forms.CheckBox LoopCheck;
        internal System.Windows.Forms.Label LoopCountLabel;
        private System.Windows.Forms.ToolTip toolTip;

        /// <summary>
        /// The delegate type of OnSendByCtrlEnter. KeyDown raises the event with the form as sender
        /// and the KeyEventArgs as e.
        /// </summary>
        public delegate void SendByCtrlEnterHandler(object sender, System.EventArgs e);
    }
}
