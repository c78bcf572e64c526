/*
 * Sends one file over a serial link in one of six modes (ASCII, binary, XModem, XModem-1K, YModem,
 * YModem-1K). Start builds a transfer controller for the chosen mode and subscribes to its events.
 * When the controller asks for a new packet, the form reads the next piece of the file and hands
 * it back through SendPacket; the controller's outgoing bytes are re-raised through
 * SendToUartEvent, and the host passes incoming bytes in through ReceivedFromUart. The handlers
 * share CurrentPacketNo, FilePosition, SendBuf and PackLen, which Start resets before the
 * controller begins. User settings are loaded when the form loads and saved when it closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using mibeRex.Properties;
using mibeRex.fileTransfer;
using System.Threading;
using System.Timers;

using Timer = System.Timers.Timer;

namespace mibeRex
{
    public class frm_FileSend : Form, ISendForm
    {
        /// <summary>
        /// Only the XModem and YModem controllers built in Start receive this limit; the ASCII and
        /// binary controllers are built without it.
        /// </summary>
        private readonly int m_MaxTimeouts;

        /// <summary>
        /// 定义传送模式
        /// </summary>
        FileTransmitMode m_tMode;

        /// <summary>
        /// 文件传送控制器
        /// </summary>
        TransferBase m_FileTransfer;

        /// <summary>
        /// Designer container that owns toolTip1; Dispose releases it.
        /// </summary>
        System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tb_FilePath;
        private System.Windows.Forms.Button btn_Browse;
        private System.Windows.Forms.ProgressBar m_pBar;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cb_FileMode;
        private System.Windows.Forms.CheckBox cb_SendFileLine;
        private System.Windows.Forms.NumericUpDown nud_PackLen;
        private System.Windows.Forms.CheckBox cb_AddCRLF;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown nud_SendDelay;
        private System.Windows.Forms.CheckBox cb_ShowData;
        private System.Windows.Forms.CheckBox cb_CheckSum;
        private System.Windows.Forms.Label m_lblCom;
        private ToolTip toolTip1;

        public frm_FileSend()
        {
            InitializeComponent();
            m_MaxTimeouts = 10; // 允许连续超时10次(每次3秒)
        }

        /// <summary>
        /// 开始传送
        /// </summary>
        public event System.EventHandler StartTransmitFile;

        /// <summary>
        /// 停止传送
        /// </summary>
        public event System.EventHandler EndTransmitFile;

        /// <summary>
        /// Raised with the controller as sender, each time the controller has bytes to write to the
        /// port.
        /// </summary>
        public event fileTransfer.SendToUartEventHandler SendToUartEvent;

        /// <summary>
        /// 加载保存的用户设定
        /// </summary>
        public void LoadConfig()
        {
            // Setting SelectedIndex fires cb_FileMode_SelectedIndexChanged, which sets m_tMode and
            // control visibility, so the saved mode takes effect here. A saved index outside the
            // six items throws.
            this.cb_FileMode.SelectedIndex = Settings.Default.fileTransMode;
            this.cb_AddCRLF.Checked = Settings.Default.fileSendCRLF;
            this.cb_CheckSum.Checked = Settings.Default.fileSendByPacket;
            this.tb_FilePath.Text = Settings.Default.filePath;
            this.cb_ShowData.Checked = Settings.Default.fileShowStream;
            // The saved values must lie within each control's range (delay 0 to 999999, packet
            // length 0 to 4096), or assigning Value throws.
            this.nud_SendDelay.Value = Settings.Default.fileSendDelay;
            this.cb_SendFileLine.Checked = Settings.Default.fileSendByLine;
            this.nud_PackLen.Value = Settings.Default.filePacketLen;
        }

        /// <summary>
        /// 保存用户设定
        /// </summary>
        public void SaveConfig()
        {
            Settings.Default.filePath = this.tb_FilePath.Text;
            Settings.Default.fileSendCRLF = this.cb_AddCRLF.Checked;
            Settings.Default.fileSendByLine = this.cb_SendFileLine.Checked;
            Settings.Default.fileTransMode = this.cb_FileMode.SelectedIndex;
            Settings.Default.fileShowStream = this.cb_ShowData.Checked;
            Settings.Default.filePacketLen = (int)this.nud_PackLen.Value;
            Settings.Default.fileSendDelay = (int)this.nud_SendDelay.Value;
            Settings.Default.fileSendByPacket = this.cb_CheckSum.Checked;
            // Persists all eight values written above in one call.
            Settings.Default.Save();
        }

        private void frm_FileSend_Load(object sender, EventArgs e)
        {
            // Items must be added in the same order as FileTransmitMode, because the selection
            // handler casts the selected index straight to that enum.
            this.cb_FileMode.Items.Clear();
            this.cb_FileMode.Items.Add(StringTable.StringDecoder.Decode(320));
            this.cb_FileMode.Items.Add(StringTable.StringDecoder.Decode(14800));
            this.cb_FileMode.Items.Add(StringTable.StringDecoder.Decode(14816));
            cb_FileMode.Items.Add(StringTable.StringDecoder.Decode(14832));
            this.cb_FileMode.Items.Add(StringTable.StringDecoder.Decode(14854));
            this.cb_FileMode.Items.Add(StringTable.StringDecoder.Decode(14870));
            // Index 0 gives a defined mode before LoadConfig, which then replaces it with the
            // saved selection.
            cb_FileMode.SelectedIndex = 0;
            m_tMode = FileTransmitMode.ASCII;
            this.m_lblCom.Text = "";
            LoadConfig();
        }

        private void frm_FileSend_FormClosing(object sender, FormClosingEventArgs e)
        {
            SaveConfig();
        }

        /// <summary>
        /// 传送模式
        /// </summary>
        public FileTransmitMode Mode { get { return this.m_tMode; } }

        /// <summary>
        /// 显示数据流
        /// </summary>
        public bool ShowDataStream { get { return this.cb_ShowData.Checked; } }

        /// <summary>
        /// 每包大小
        /// </summary>
        int PackLen;

        /// <summary>
        /// 发送数据的缓存
        /// </summary>
        byte[] SendBuf;

        /// <summary>
        /// 当前文件位置
        /// </summary>
        int FilePosition;

        /// <summary>
        /// 开始传送
        /// </summary>
        public void Start()
        {
            // A path is required before any controller is created, so an empty box leaves the
            // previous controller untouched.
            if (tb_FilePath.Text == string.Empty)
                throw new Exception(StringTable.StringDecoder.Decode(14892));

            switch (m_tMode)
            {
                case FileTransmitMode.ASCII:
                    // ASCII and binary use the same controller with the chosen send delay. They
                    // differ only in how SendNextPacket builds packets.
                    m_FileTransfer = new fileTransfer.BinarySend(System.Convert.ToInt32(nud_SendDelay.Value));
                    break;
                case FileTransmitMode.Binary:
                    // Only binary mode takes its packet size from the control. The protocol modes
                    // fix it at 128 or 1024 bytes, which StartSend and SendNextPacket use to size
                    // SendBuf.
                    PackLen = System.Convert.ToInt32(nud_PackLen.Value);
                    m_FileTransfer = new fileTransfer.BinarySend(System.Convert.ToInt32(nud_SendDelay.Value));
                    break;
                case FileTransmitMode.Xmodem:
                    m_FileTransfer = new fileTransfer.XModem(
                        fileTransfer.TransmitMode.Send,
                        fileTransfer.XModemType.XModem, m_MaxTimeouts);
                    PackLen = 128;
                    break;
                case FileTransmitMode.Xmodem_1K:
                    m_FileTransfer = new fileTransfer.XModem(
                        fileTransfer.TransmitMode.Send,
                        fileTransfer.XModemType.XModem_1K, m_MaxTimeouts);
                    PackLen = 1024;
                    break;
                case FileTransmitMode.Ymodem:
                    m_FileTransfer = new fileTransfer.YModem(
                        fileTransfer.TransmitMode.Send,
                        fileTransfer.YModemType.YModem, m_MaxTimeouts);
                    PackLen = 128;
                    break;
                case FileTransmitMode.Ymodem_1K:
                    m_FileTransfer = new fileTransfer.YModem(
                        fileTransfer.TransmitMode.Send,
                        fileTransfer.YModemType.YModem_1K, m_MaxTimeouts);
                    PackLen = 1024;
                    break;
                default:
                    break;
            }

            // A new controller is made on every Start, so handlers are attached to that fresh
            // object each time.
            if (m_FileTransfer != null)
            {
                m_FileTransfer.EndOfTransmit += new System.EventHandler(
                    m_FileTransfer_EndOfTransmit);

                m_FileTransfer.AbortTransmit += new System.EventHandler(
                    m_FileTransfer_AbortTransmit);

                m_FileTransfer.ReSendPacket += new System.EventHandler(
                    m_FileTransfer_ReSendPacket);

                m_FileTransfer.SendNextPacket += new System.EventHandler(
                    m_FileTransfer_SendNextPacket);

                m_FileTransfer.TransmitTimeOut += new System.EventHandler(
                    m_FileTransfer_TransmitTimeOut);

                m_FileTransfer.StartSend += new System.EventHandler(
                    m_FileTransfer_StartSend);

                m_FileTransfer.SendToUartEvent += new fileTransfer.SendToUartEventHandler(
                    m_FileTransfer_SendToUartEvent);
            }

            // Counters are reset before the controller starts, because its packet events read and
            // advance them.
            CurrentPacketNo = 1;
            FilePosition = 0;

            // Starting the controller can lead to StartSend or SendNextPacket, which read the file
            // at FilePosition.
            m_FileTransfer.Start();

            // Listeners hear about the start only after the controller has begun.
            if (this.StartTransmitFile != null)
                this.StartTransmitFile(this, null);
        }

        /// <summary>
        /// 结束传送
        /// </summary>
        public void Stop()
        {
            // The controller is aborted first, then the progress bar is hidden and EndTransmitFile
            // is raised. The handlers come off last, so events from a stopped controller no longer
            // reach this form.
            if (m_FileTransfer != null)
                m_FileTransfer.Abort();

            ClearUI();

            if (m_FileTransfer != null)
            {
                m_FileTransfer.EndOfTransmit -= m_FileTransfer_EndOfTransmit;
                m_FileTransfer.AbortTransmit -= m_FileTransfer_AbortTransmit;
                m_FileTransfer.ReSendPacket -= m_FileTransfer_ReSendPacket;
                m_FileTransfer.SendNextPacket -= m_FileTransfer_SendNextPacket;
                m_FileTransfer.TransmitTimeOut -= m_FileTransfer_TransmitTimeOut;
                m_FileTransfer.StartSend -= m_FileTransfer_StartSend;
                m_FileTransfer.SendToUartEvent -= m_FileTransfer_SendToUartEvent;
            }
        }

        /// <summary>
        /// 接收传送数据
        /// </summary>
        /// <param name="data"></param>
        public void ReceivedFromUart(byte[] data)
        {
            // Incoming bytes go straight to the current controller, so Start must have run first.
            m_FileTransfer.ReceivedFromUart(data);
        }

        private void TxtMsg(string s)
        {
            // When called from another thread, the method posts itself to the label's UI thread
            // with BeginInvoke and returns at once, so the update happens later.
            if (m_lblCom.InvokeRequired)
            {
                m_lblCom.BeginInvoke((System.Windows.Forms.MethodInvoker)delegate()
                {
                    TxtMsg(s);
                });
            }
            else
            {
                this.m_lblCom.Text = s;
            }

        }
        void SetPBar(bool visible, int value, int maximum)
        {
            // Marshals the call to the form's UI thread in the same way as TxtMsg.
            if (InvokeRequired) {
                BeginInvoke((MethodInvoker)delegate()
                {
                    SetPBar(visible, value, maximum);
                });
            }
            else
            {
                m_pBar.Visible = visible;
                // Maximum is set before Value so that the new value is checked against the new
                // range, not the old one.
                m_pBar.Maximum = maximum;
                m_pBar.Value = value;
            }
        }



        /// <summary>
        /// 复位进度条并通知传送结束
        /// </summary>
        void ClearUI()
        {
            // Resetting to hidden with a range of 0 to 100 leaves a valid state for the next run.
            // Every end path goes through here (stop, abort, timeout and normal end), so
            // EndTransmitFile is raised on each of them.
            SetPBar(false, 0, 100);

            if (EndTransmitFile != null)
                EndTransmitFile(this, null);
        }

        /// <summary>
        /// 加载下一帧的二进制数据块
        /// </summary>
        private int FileLoadBlock(int StartPoint, byte[] buf, int bufLen)
        {
            // The file is reopened on every call and closed in finally, so no handle stays open
            // between packets. The result is the number of bytes read into buf, and 0 once
            // StartPoint is at or past the end.
            FileStream myFileStream = null;
            BinaryReader br = null;
            int curLen;
            try
            {
                myFileStream = new FileStream(tb_FilePath.Text, FileMode.Open, FileAccess.Read);
                br = new BinaryReader(myFileStream);

                if (StartPoint < myFileStream.Length)
                {
                    myFileStream.Seek(StartPoint, SeekOrigin.Begin);
                    curLen = br.Read(buf, 0, bufLen);
                    // Progress shows the offset where this block starts, not where it ends. For a
                    // 300-byte file read in 128-byte blocks, the bar shows 0, 128 and 256 out of
                    // 300.
                    SetPBar(true, StartPoint, (int)myFileStream.Length);
                    return curLen;
                }
                return 0;
            }
            catch (Exception eError)
            {
                throw eError;
            }
            finally
            {
                if (br != null) br.Close();
                if (myFileStream != null) myFileStream.Close();
            }
        }

        #region 文件读取

        #region 二进制发送
        /// <summary>
        /// 读取整个文件
        /// </summary>
        byte[] FileLoadAll()
        {
            // 打开文件
            FileStream myFileStream = null;
            BinaryReader br = null;
            try
            {
                myFileStream = new FileStream(tb_FilePath.Text, FileMode.Open, FileAccess.Read);
                br = new BinaryReader(myFileStream);
                // The buffer is sized to the whole file and filled by one Read call, so the file
                // is held in memory all at once.
                byte[] buf = new byte[(UInt32)myFileStream.Length];
                br.Read(buf, 0, buf.Length);
                return buf;
            }
            catch (Exception eError)
            {
                throw eError;
            }
            finally
            {
                if (br != null) br.Close();
                if (myFileStream != null) myFileStream.Close();
            }
        }
        #endregion

        #region ASCII发送

        /// <summary>
        /// ASCII数据加载
        /// </summary>
        string FileLoadLine()
        {
            // FilePosition counts bytes in the file. Each call seeks there with a new reader,
            // skips any line breaks, reads one line and skips the breaks after it. Example: for
            // "AB\r\nCD", the first call returns "AB" and moves FilePosition to 4; the second
            // returns "CD" and moves it to 6; the third returns null.
            FileStream myFileStream = null;
            StreamReader sr = null;
            string data = "";

            try
            {
                //打开文件
                myFileStream = new FileStream(tb_FilePath.Text, FileMode.Open, FileAccess.Read);
                sr = new StreamReader(myFileStream, Encoding.Default);

                if (FilePosition < myFileStream.Length)
                {
                    myFileStream.Seek(FilePosition, SeekOrigin.Begin);

                    // Leading CR and LF are skipped so that blank lines never produce empty
                    // packets. Each one adds 1 to FilePosition.
                    while (sr.Peek() == '\r' || sr.Peek() == '\n')
                    {
                        sr.Read();
                        this.FilePosition++;
                    }

                    string line = sr.ReadLine();
                    if (line != null)
                    {
                        // The line's length is measured in Encoding.Default bytes, matching the
                        // encoding used to read it, so FilePosition stays a byte offset.
                        this.FilePosition += Encoding.Default.GetBytes(line).Length;
                        data += line;
                    }

                    //跳过回车字符
                    while (sr.Peek() == '\r' || sr.Peek() == '\n')
                    {
                        sr.Read();
                        this.FilePosition++;
                    }
                    SetPBar(true, FilePosition, (int)myFileStream.Length);
                }
                else
                    return null;

                // The decoded suffix is appended only to non-empty lines. A trailing run of line
                // breaks yields an empty string, which is sent as an empty packet.
                if (cb_AddCRLF.Checked == true && data != string.Empty)
                {
                    data += StringTable.StringDecoder.Decode(7792);
                }
                return data;
            }
            catch (Exception eError)
            {
                throw eError;
            }
            finally
            {
                if (sr != null) sr.Close();
                if (myFileStream != null) myFileStream.Close();
            }
        }
        #endregion
        #endregion

        #region 程序的文件传送方法

        #region 文件传送事件
        /// <summary>
        /// 发送数据到串口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_FileTransfer_SendToUartEvent(object sender, SendToUartEventArgs e)
        {
            // Forwards the controller's outgoing bytes to whoever listens on this form.
            if (SendToUartEvent != null)
                SendToUartEvent(sender, e);
        }

        /// <summary>
        /// 开始传送事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_FileTransfer_StartSend(object sender, System.EventArgs e)
        {
            //--------开始发送第一个数据包
            SendBuf = new byte[PackLen];

            // Runs when the controller is ready for the first packet. A fresh zeroed buffer of
            // PackLen bytes is allocated.
            switch (m_tMode)
            {
                case FileTransmitMode.Xmodem:
                case FileTransmitMode.Xmodem_1K:
                    CurrentPacketNo = 1;
                    // For XModem, an empty file stops the transfer at once. Otherwise packet 1
                    // carries the first block. Unread bytes in a short block stay zero, because
                    // the buffer is new.
                    if (FileLoadBlock(FilePosition, SendBuf, PackLen) > 0)
                    {
                        m_FileTransfer.SendPacket(new fileTransfer.PacketEventArgs(CurrentPacketNo, SendBuf));
                    }
                    else
                    {
                        m_FileTransfer.Stop();
                    }
                    startTransmitTime = System.DateTime.Now;
                    break;
                case FileTransmitMode.Ymodem:
                case FileTransmitMode.Ymodem_1K:
                    // For YModem, packet 0 carries the file name, a zero byte and the file size as
                    // decimal text. The file data starts from packet 1.
                    CurrentPacketNo = 0;
                    byte[] fileNameBytes;
                    int i = 0;
                    //文件的名称
                    FileInfo fileInfo = new FileInfo(tb_FilePath.Text);
                    fileNameBytes = Encoding.Default.GetBytes(fileInfo.Name);
                    //名称过长时截短，名称、0、文件大小及其后的0须在一包之内
                    Array.Resize(ref fileNameBytes, Math.Min(fileNameBytes.Length, PackLen - 2 - fileInfo.Length.ToString().Length));
                    Array.Copy(fileNameBytes, 0, SendBuf, 0, fileNameBytes.Length);
                    i += fileNameBytes.Length;
                    SendBuf[i] = 0x00;
                    i += 1;

                    //文件的大小
                    byte[] fileLengthBytes;
                    fileLengthBytes = Encoding.Default.GetBytes((fileInfo.Length.ToString()));
                    Array.Copy(fileLengthBytes, 0, SendBuf, i, fileLengthBytes.Length);
                    // FilePosition and CurrentPacketNo are set to 0 after the header, so the first
                    // data request in SendNextPacket can tell it follows the header.
                    m_FileTransfer.SendPacket(new fileTransfer.PacketEventArgs(0, SendBuf));
                    FilePosition = 0;
                    CurrentPacketNo = 0;
                    startTransmitTime = System.DateTime.Now;
                    break;
            }

            TxtMsg(StringTable.StringDecoder.Decode(14924));
        }

        /// <summary>
        /// 当前包
        /// </summary>
        int CurrentPacketNo;

        /// <summary>
        /// 时间超时事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_FileTransfer_TransmitTimeOut(object sender, System.EventArgs e)
        {
            // A timeout ends the run in the UI and raises EndTransmitFile, but the handlers stay
            // attached until Stop.
            TxtMsg(StringTable.StringDecoder.Decode(14940));
            ClearUI();
        }

        /// <summary>
        /// 获得新的数据包开始传送事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_FileTransfer_SendNextPacket(object sender, System.EventArgs e)
        {
            byte[] data;
            string asciiString;
            int blockLength;
            int i;

            // The status shows the packet number as it stands on entry, before this call advances
            // it.
            TxtMsg(string.Format(StringTable.StringDecoder.Decode(14952), CurrentPacketNo));

            switch (m_tMode)
            {
                case FileTransmitMode.ASCII: //处理ascii文件
                    // Timing starts at the first packet. In ASCII and binary modes StartSend does
                    // not set startTransmitTime.
                    if (CurrentPacketNo == 1)
                        startTransmitTime = System.DateTime.Now;

                    if (cb_SendFileLine.Checked)
                    {
                        // In line mode, each request sends the next line as its own packet. A null
                        // line means end of file and stops the controller.
                        asciiString = FileLoadLine(); //按行发送
                        if (asciiString == null)
                        {
                            m_FileTransfer.Stop();
                            return;
                        }
                        m_FileTransfer.SendPacket(
                            new fileTransfer.PacketEventArgs(CurrentPacketNo,
                            Encoding.Default.GetBytes(asciiString)));
                        CurrentPacketNo++;
                    }
                    else
                    {
                        // In whole-file mode, packet 1 carries the entire file and the next
                        // request stops the controller. The file is read on that second call too,
                        // but the result is discarded.
                        data = FileLoadAll(); //全部直接发送
                        if (CurrentPacketNo != 1)
                        {
                            m_FileTransfer.Stop();
                            return;
                        }
                        m_FileTransfer.SendPacket(
                            new fileTransfer.PacketEventArgs(CurrentPacketNo, data));
                        CurrentPacketNo++;
                    }
                    break;
                case FileTransmitMode.Binary: //处理二进制文件
                    // FilePosition is reset only at packet 1, so later packets continue from where
                    // the last one ended.
                    if (CurrentPacketNo == 1)
                    {
                        startTransmitTime = System.DateTime.Now;
                        FilePosition = 0;
                    }

                    if (cb_CheckSum.Checked)
                    {
                        //按包发送
                        SendBuf = new byte[PackLen];
                        // When the packet option is on, the file goes in PackLen-byte chunks.
                        // Example: with PackLen 64 and a 150-byte file, packets of 64, 64 and 22
                        // bytes are sent, and the fourth request reads 0 bytes and stops. A
                        // PackLen of 0 reads nothing, so the first request stops.
                        blockLength = FileLoadBlock(FilePosition, SendBuf, PackLen);
                        if (blockLength <= 0)
                        {
                            m_FileTransfer.Stop();
                            return;
                        }
                        // The final short block is trimmed, so no padding goes out in binary mode.
                        Array.Resize(ref SendBuf, blockLength);
                        m_FileTransfer.SendPacket(
                            new fileTransfer.PacketEventArgs(CurrentPacketNo, SendBuf));
                        CurrentPacketNo++;
                        FilePosition += blockLength;
                    }
                    else
                    {
                        data = FileLoadAll(); //全部直接发送
                        if (CurrentPacketNo != 1)
                        {
                            m_FileTransfer.Stop();
                            return;
                        }
                        m_FileTransfer.SendPacket(
                            new fileTransfer.PacketEventArgs(1, data));
                        CurrentPacketNo++;
                    }
                    break;
                default:
                    // XModem and YModem advance the number and offset before reading. After
                    // YModem's header (packet 0), the number becomes 1 and the offset is forced
                    // back to 0. After XModem's packet 1, the number becomes 2 and the offset
                    // becomes 128 (or 1024).
                    SendBuf = new byte[PackLen];
                    CurrentPacketNo++;
                    FilePosition += PackLen;
                    if (CurrentPacketNo == 1)
                        FilePosition = 0;

                    blockLength = FileLoadBlock(FilePosition, SendBuf, PackLen);
                    //如果文件传送完了，则传送结束
                    if (blockLength <= 0)
                    {
                        m_FileTransfer.Stop();
                        return;
                    }

                    // YModem fills the unused tail of the last block with 0x1A. XModem leaves it
                    // as the zeros of the new buffer.
                    if (m_tMode == FileTransmitMode.Ymodem || m_tMode == FileTransmitMode.Ymodem_1K)
                    {
                        for (i = blockLength; i < PackLen; i++)
                        {
                            SendBuf[i] = 0x1a;
                        }
                    }

                    m_FileTransfer.SendPacket(
                        new fileTransfer.PacketEventArgs(CurrentPacketNo, SendBuf));
                    break;
            }  //switch
        }

        /// <summary>
        /// 重新发送事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_FileTransfer_ReSendPacket(object sender, System.EventArgs e)
        {
            // Sends SendBuf again under CurrentPacketNo. In the XModem and YModem paths, both
            // still describe the last packet sent, because SendNextPacket updates them before each
            // send.
            m_FileTransfer.SendPacket(new fileTransfer.PacketEventArgs(
                CurrentPacketNo, SendBuf));
            TxtMsg(string.Format(StringTable.StringDecoder.Decode(14978), CurrentPacketNo));
        }

        /// <summary>
        /// 停止传送
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_FileTransfer_AbortTransmit(object sender, System.EventArgs e)
        {
            // The UI is reset and EndTransmitFile is raised before the abort message is shown. The
            // handlers remain attached.
            ClearUI();
            TxtMsg(StringTable.StringDecoder.Decode(15000));
        }

        //开始传送时间
        System.DateTime startTransmitTime;


        /// <summary>
        /// 传送结束事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_FileTransfer_EndOfTransmit(object sender, System.EventArgs e)
        {
            System.TimeSpan span;
            ClearUI();
            // The time is measured from startTransmitTime, which is set at the first packet.
            // Example: a run of 83.5 s is shown as 0 h, 1 min, 23 s, 500 ms.
            span = System.DateTime.Now - startTransmitTime;

            TxtMsg(string.Format(StringTable.StringDecoder.Decode(15012), span.Hours,
                span.Minutes, span.Seconds, span.Milliseconds));
        }

        #endregion

        #endregion

        /// <summary>
        /// 打开文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Browse_Click(object sender, EventArgs e)
        {
            // The chosen path only replaces the text box when the dialog returns OK. The text box
            // itself is disabled, so this dialog is the only way to enter a path.
            OpenFileDialog myOpenFileDialog = new OpenFileDialog();
            myOpenFileDialog.Filter = StringTable.StringDecoder.Decode(7676);

            if (myOpenFileDialog.ShowDialog() == DialogResult.OK)
                tb_FilePath.Text = myOpenFileDialog.FileName;
        }

        private void cb_FileMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clearing the items during Load sets the index to -1. That case is ignored so that no
            // invalid mode is cast.
            if (cb_FileMode.SelectedIndex < 0)
                return;

            // All optional controls are hidden first. Only the ASCII and binary modes show any of
            // them back, so the protocol modes show no size or delay settings.
            cb_SendFileLine.Visible = false;
            cb_AddCRLF.Visible = false;
            cb_CheckSum.Visible = false;
            nud_PackLen.Visible = false;
            label3.Visible = false;
            nud_SendDelay.Visible = false;
            m_lblCom.Text = "";
            // The index is cast directly to the enum, which relies on the item order set in Load.
            this.m_tMode = (FileTransmitMode)cb_FileMode.SelectedIndex;

            switch (this.m_tMode)
            {
                case FileTransmitMode.ASCII:
                    cb_SendFileLine.Visible = true;
                    label3.Visible = true;
                    cb_AddCRLF.Visible = true;
                    nud_SendDelay.Visible = true;
                    break;
                case FileTransmitMode.Binary:
                    cb_CheckSum.Visible = true;
                    nud_PackLen.Visible = true;
                    label3.Visible = true;
                    nud_SendDelay.Visible = true;
                    break;
            }
        }

        /// <summary>
        /// This form supplies no send list; callers receive null.
        /// </summary>
        public List<CSendParam> GetSendList()
        {
            return null;
        }

        public int LoopCount
        {
            // This form performs no loops, so the loop count is always zero.
            get { return 0; }
        }

        public bool EditEnable
        {
            get
            {
                // Enables or disables the whole form, and with it every input control.
                return this.Enabled;
            }
            set
            {
                this.Enabled = value;
            }
        }
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Only managed resources are released when disposing. The container also disposes the
            // tooltip it owns.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label1 = new System.Windows.Forms.Label();
            this.tb_FilePath = new System.Windows.Forms.TextBox();
            this.btn_Browse = new System.Windows.Forms.Button();
            this.m_pBar = new System.Windows.Forms.ProgressBar();
            this.label2 = new System.Windows.Forms.Label();
            this.cb_FileMode = new System.Windows.Forms.ComboBox();
            this.cb_CheckSum = new System.Windows.Forms.CheckBox();
            this.nud_PackLen = new System.Windows.Forms.NumericUpDown();
            this.cb_SendFileLine = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.nud_SendDelay = new System.Windows.Forms.NumericUpDown();
            this.cb_AddCRLF = new System.Windows.Forms.CheckBox();
            this.cb_ShowData = new System.Windows.Forms.CheckBox();
            this.m_lblCom = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.nud_PackLen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_SendDelay)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(18, 40);
            this.label1.Name = StringTable.StringDecoder.Decode(1166);
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = StringTable.StringDecoder.Decode(15084);
            // 
            // tb_FilePath
            // 
            this.tb_FilePath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_FilePath.Enabled = false;
            this.tb_FilePath.Location = new System.Drawing.Point(84, 36);
            this.tb_FilePath.Name = StringTable.StringDecoder.Decode(15098);
            this.tb_FilePath.Size = new System.Drawing.Size(359, 21);
            this.tb_FilePath.TabIndex = 1;
            // 
            // btn_Browse
            // 
            this.btn_Browse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Browse.Location = new System.Drawing.Point(446, 35);
            this.btn_Browse.Name = StringTable.StringDecoder.Decode(15116);
            this.btn_Browse.Size = new System.Drawing.Size(75, 23);
            this.btn_Browse.TabIndex = 2;
            this.btn_Browse.Text = StringTable.StringDecoder.Decode(15146);
            this.btn_Browse.UseVisualStyleBackColor = true;
            this.btn_Browse.Click += new System.EventHandler(this.btn_Browse_Click);
            // 
            // m_pBar
            // 
            this.m_pBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_pBar.Location = new System.Drawing.Point(20, 113);
            this.m_pBar.Name = StringTable.StringDecoder.Decode(15160);
            this.m_pBar.Size = new System.Drawing.Size(499, 23);
            this.m_pBar.TabIndex = 3;
            this.m_pBar.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(18, 9);
            this.label2.Name = StringTable.StringDecoder.Decode(1194);
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 4;
            this.label2.Text = StringTable.StringDecoder.Decode(15188);
            // 
            // cb_FileMode
            // 
            this.cb_FileMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_FileMode.FormattingEnabled = true;
            this.cb_FileMode.Location = new System.Drawing.Point(84, 6);
            this.cb_FileMode.Name = StringTable.StringDecoder.Decode(15202);
            this.cb_FileMode.Size = new System.Drawing.Size(187, 20);
            this.cb_FileMode.TabIndex = 5;
            this.cb_FileMode.SelectedIndexChanged += new System.EventHandler(this.cb_FileMode_SelectedIndexChanged);
            // 
            // cb_CheckSum
            // 
            this.cb_CheckSum.AutoSize = true;
            this.cb_CheckSum.Location = new System.Drawing.Point(20, 72);
            this.cb_CheckSum.Name = StringTable.StringDecoder.Decode(15234);
            this.cb_CheckSum.Size = new System.Drawing.Size(144, 16);
            this.cb_CheckSum.TabIndex = 6;
            this.cb_CheckSum.Text = StringTable.StringDecoder.Decode(15264);
            this.cb_CheckSum.UseVisualStyleBackColor = true;
            // 
            // nud_PackLen
            // 
            this.nud_PackLen.Location = new System.Drawing.Point(156, 70);
            this.nud_PackLen.Maximum = new decimal(new int[] {
            4096,
            0,
            0,
            0});
            this.nud_PackLen.Name = StringTable.StringDecoder.Decode(15288);
            this.nud_PackLen.Size = new System.Drawing.Size(55, 21);
            this.nud_PackLen.TabIndex = 7;
            this.nud_PackLen.Value = new decimal(new int[] {
            64,
            0,
            0,
            0});
            // 
            // cb_SendFileLine
            // 
            this.cb_SendFileLine.AutoSize = true;
            this.cb_SendFileLine.Location = new System.Drawing.Point(20, 72);
            this.cb_SendFileLine.Name = StringTable.StringDecoder.Decode(15316);
            this.cb_SendFileLine.Size = new System.Drawing.Size(72, 16);
            this.cb_SendFileLine.TabIndex = 6;
            this.cb_SendFileLine.Text = StringTable.StringDecoder.Decode(15346);
            this.cb_SendFileLine.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(238, 74);
            this.label3.Name = StringTable.StringDecoder.Decode(15358);
            this.label3.Size = new System.Drawing.Size(89, 12);
            this.label3.TabIndex = 8;
            this.label3.Text = StringTable.StringDecoder.Decode(15386);
            // 
            // nud_SendDelay
            // 
            this.nud_SendDelay.Location = new System.Drawing.Point(324, 70);
            this.nud_SendDelay.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.nud_SendDelay.Name = StringTable.StringDecoder.Decode(15408);
            this.nud_SendDelay.Size = new System.Drawing.Size(55, 21);
            this.nud_SendDelay.TabIndex = 7;
            this.nud_SendDelay.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // cb_AddCRLF
            // 
            this.cb_AddCRLF.AutoSize = true;
            this.cb_AddCRLF.Location = new System.Drawing.Point(129, 72);
            this.cb_AddCRLF.Name = StringTable.StringDecoder.Decode(15436);
            this.cb_AddCRLF.Size = new System.Drawing.Size(84, 16);
            this.cb_AddCRLF.TabIndex = 6;
            this.cb_AddCRLF.Text = StringTable.StringDecoder.Decode(15462);
            this.cb_AddCRLF.UseVisualStyleBackColor = true;
            // 
            // cb_ShowData
            // 
            this.cb_ShowData.AutoSize = true;
            this.cb_ShowData.Location = new System.Drawing.Point(301, 10);
            this.cb_ShowData.Name = StringTable.StringDecoder.Decode(15476);
            this.cb_ShowData.Size = new System.Drawing.Size(84, 16);
            this.cb_ShowData.TabIndex = 9;
            this.cb_ShowData.Text = StringTable.StringDecoder.Decode(15514);
            this.toolTip1.SetToolTip(this.cb_ShowData, StringTable.StringDecoder.Decode(15528));
            this.cb_ShowData.UseVisualStyleBackColor = true;
            // 
            // m_lblCom
            // 
            this.m_lblCom.AutoSize = true;
            this.m_lblCom.Location = new System.Drawing.Point(21, 98);
            this.m_lblCom.Name = StringTable.StringDecoder.Decode(15592);
            this.m_lblCom.Size = new System.Drawing.Size(41, 12);
            this.m_lblCom.TabIndex = 10;
            this.m_lblCom.Text = StringTable.StringDecoder.Decode(1222);
            // 
            // frm_FileSend
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.ClientSize = new System.Drawing.Size(536, 142);
            this.Controls.Add(this.m_lblCom);
            this.Controls.Add(this.cb_ShowData);
            this.Controls.Add(this.nud_SendDelay);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.nud_PackLen);
            this.Controls.Add(this.cb_AddCRLF);
            this.Controls.Add(this.cb_SendFileLine);
            this.Controls.Add(this.cb_CheckSum);
            this.Controls.Add(this.cb_FileMode);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.m_pBar);
            this.Controls.Add(this.btn_Browse);
            this.Controls.Add(this.tb_FilePath);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = StringTable.StringDecoder.Decode(15614);
            this.Text = StringTable.StringDecoder.Decode(5058);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frm_FileSend_FormClosing);
            this.Load += new System.EventHandler(this.frm_FileSend_Load);
            ((System.ComponentModel.ISupportInitialize)(this.nud_PackLen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_SendDelay)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
