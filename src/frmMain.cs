/*
 * Main serial-terminal window: OnFormLoad builds the UI, embeds the three send-mode child forms
 * and restores saved settings, and ToggleConnection opens or closes the port through a shared
 * SerialPortSession. While the port is connected, the session's data and send callbacks are
 * subscribed and a background display thread runs until displayRunning is cleared. The
 * port-setting handlers write each combo box change straight into serialPort and roll it back if
 * the setter throws. UpdatePortStatus keeps the status label in step after each change. The
 * edit-menu handlers forward to editBox.
 */
using System;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.IO;
using System.IO.Ports;
using SerialPortComms;
using System.Text;

namespace mibeRex
{
    /// <summary>
    /// 主窗体
    /// </summary>
    public partial class frmMain : Form
    {
        #region 构造和窗口加载
        /// <summary>
        /// 窗口加载, 初始化控件和发送窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnFormLoad(object sender, EventArgs e)
        {
            FillComboBoxes();
            // The session wraps the same serialPort object that the handlers below configure, so
            // it must exist before any connect or disconnect can run.
            portSession = new SerialPortSession(serialPort);
            statusPicture.Image = IconList.Images[5];
            topMostPicture.Image = StatusIcons.Images[StringTable.StringDecoder.Decode(6936)];
            portNameBox.DataSource = SerialPort.GetPortNames();
            flowControlBox.SelectedIndex = 0;
            serialPort.RtsEnable = rtsCheck.Checked;

            currentVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            this.Text = string.Format("{0}{1}{2}", Application.ProductName, StringTable.StringDecoder.Decode(7288), currentVersion);
            Control.CheckForIllegalCrossThreadCalls = false;

            // These delegates are created before LoadSettings and the child forms, so anything
            // that appends info or sets label text during the rest of loading already has a
            // target.
            appendInfoHandler = new AppendInfoHandler(AppendInfo);
            setLabelTextHandler = new SetLabelTextHandler(SetLabelText);
            LineEndingBox.SelectedIndex = 0;
            LoadSettings();
            sendPanel.Visible = false;

            //普通发送窗口
            normalSendForm = new frm_NormalSend();
            normalSendForm.OnSendByCtrlEnter += new frm_NormalSend.SendByCtrlEnterHandler(OnSendButtonRelay);
            normalSendForm.Dock = DockStyle.Fill;
            normalSendForm.FormBorderStyle = FormBorderStyle.None;
            normalSendForm.TopLevel = false;
            normalSendForm.Parent = MainSplitter.Panel2;
            normalSendForm.Show();

            //队列发送窗口
            queueSendForm = new frm_QueueSend();
            queueSendForm.ParamSetOpened += new EventHandler(OnParamSetOpened);
            queueSendForm.ParamSetClosed += new EventHandler(OnParamSetClosed);
            queueSendForm.ManualSendEvent += new frm_QueueSend.ManualSendEventHandler(OnManualSendRequested);
            queueSendForm.Dock = DockStyle.Fill;
            queueSendForm.FormBorderStyle = FormBorderStyle.None;
            queueSendForm.TopLevel = false;
            queueSendForm.Parent = MainSplitter.Panel2;
            queueSendForm.Show();

            //文件发送窗口
            fileSendForm = new frm_FileSend();
            fileSendForm.SendToUartEvent += new fileTransfer.SendToUartEventHandler(OnSendToUart);
            fileSendForm.StartTransmitFile += new EventHandler(OnFileTransmitStarted);
            fileSendForm.EndTransmitFile += new EventHandler(OnFileTransmitEnded);
            fileSendForm.Dock = DockStyle.Fill;
            fileSendForm.FormBorderStyle = FormBorderStyle.None;
            fileSendForm.TopLevel = false;
            fileSendForm.Parent = MainSplitter.Panel2;
            fileSendForm.Show();

            //发送模式
            normalModeRadio.Checked = true;
            // The saved mode index is trusted only in the range 0..2, one per radio button. For
            // example, a saved 5 is reset to 0, ShowSendForm is skipped and the normal-mode radio
            // is checked.
            int modeIndex = global::mibeRex.Properties.Settings.Default.sendModeIndex;
            if (modeIndex >= 0 && modeIndex < 3)
            {
                ShowSendForm((SendModeType)modeIndex);
            }
            else
            {
                modeIndex = 0;
            }
            sendModeButtons = new RadioButton[] { normalModeRadio, queueModeRadio, fileModeRadio };
            sendModeButtons[modeIndex].Checked = true;

            // The splitter position is stored as a fraction of the splitter height, e.g. distance
            // 300 with height 600 gives 0.5.
            splitterRatio = (double)MainSplitter.SplitterDistance / (double)MainSplitter.Height;

            //编码
            string encodingName = global::mibeRex.Properties.Settings.Default.Encoding;
            encodingComboBox.DataSource = Encoding.GetEncodings();
            encodingComboBox.DisplayMember = "DisplayName";
            encodingComboBox.ValueMember = "Name";
            // An empty saved name means no encoding was chosen yet, so the system default body
            // name is used. SelectEncoding then also saves it.
            if (encodingName == string.Empty)
            {
                encodingName = Encoding.Default.BodyName;
            }
            SelectEncoding(encodingName);

            // The thread is a background thread, so an update check still running does not keep
            // the process alive after the form closes.
            updateCheckThread = new Thread(new ThreadStart(CheckForUpdate));
            updateCheckThread.IsBackground = true;
            updateCheckThread.Start();
        }
        #endregion 构造和窗口加载

        #region 菜单栏事件
        /// <summary>
        /// Scans the bound EncodingInfo items for an exact Name match. On a match it selects it and
        /// sets the shared current encoding, and it saves the name to settings only if it differs
        /// from the stored one. For example, stored "utf-8" and a call with "gb2312" selects,
        /// applies and saves "gb2312". A name with no match changes nothing, and the previous
        /// CurrentEncoding stays in effect.
        /// </summary>
        private void SelectEncoding(string encodingName)
        {
            foreach (EncodingInfo ei in encodingComboBox.Items)
            {
                if (ei.Name != encodingName)
                {
                    continue;
                }
                encodingComboBox.SelectedItem = ei;
                TextEncodings.EncodingState.CurrentEncoding = Encoding.GetEncoding(encodingName);
                if (encodingName == global::mibeRex.Properties.Settings.Default.Encoding)
                {
                    break;
                }
                global::mibeRex.Properties.Settings.Default.Encoding = encodingName;
                global::mibeRex.Properties.Settings.Default.Save();
                return;
            }
        }
        /// <summary>
        /// 退出系统
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnFormClosing(object sender, FormClosingEventArgs e)
        {
            try //以防出异常导使程序无法退出
            {
                // Settings are saved first, so a failure in the later shutdown steps cannot lose
                // them.
                SaveSettings();//保存设置

                //关停所有窗口
                if (normalSendForm != null)
                {
                    normalSendForm.Close();
                }
                if (queueSendForm != null)
                {
                    queueSendForm.Close();
                }
                if (fileSendForm != null)
                {
                    fileSendForm.Close();
                }

                //关停串口
                if (serialPort.IsOpen)
                {
                    serialPort.Close();
                }

                //关闭线程
                if (autoSendThread != null && autoSendThread.IsAlive)
                {
                    autoSendThread.Abort();
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
            finally
            {
                // Cleared in finally, so the field is null after closing even if an earlier step
                // threw.
                autoSendThread = null;
            }
        }

        /// <summary>
        /// 打开和关闭串口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToggleConnection(object sender, EventArgs e)
        {
            try
            {
                // The button caption is the connection state: "连接" means the port is closed and
                // this click connects, and the finally block swaps the caption to match.
                if (openPortButton.Text == "连接")
                {
                    displayRunning = true;
                    // Old queued data is dropped and the display thread started before the port
                    // opens, so received data has a consumer from the start.
                    streamQueue.Clear();

                    displayThread = new Thread(ProcessStreamQueue);
                    displayThread.IsBackground = true; // 当主线程关闭时， 线程自动关闭
                    displayThread.Start();

                    serialPort.PortName = portNameBox.Text;
                    serialPort.BaudRate = Convert.ToInt32(baudRateBox.Text);
                    serialPort.Parity = (Parity)parityBox.SelectedItem;
                    serialPort.DataBits = (int)dataBitsBox.SelectedItem;
                    serialPort.StopBits = (StopBits)stopBitsBox.SelectedItem;
                    // 1024 * 1024 * 2 = 2,097,152 bytes of driver read buffer, set while the port
                    // is still closed.
                    serialPort.ReadBufferSize = 1024 * 1024 * 2;


                    // The packet gap from packetGapBox is passed to SetPollInterval. The box is
                    // locked read-only while connected, so the interval cannot drift from what the
                    // session uses.
                    portSession.SetPollInterval(Convert.ToInt32(packetGapBox.Value)); // 组包间隔时间

                    portSession.Start();
                    // Handlers are added only after Start succeeds. If Start throws, control jumps
                    // to the catch and nothing is subscribed.
                    portSession.AddDataReceived(new SerialPortSession.DataReceivedHandler(OnDataReceived));
                    portSession.AddSendCompleted(new SerialPortSession.SendCompletedHandler(OnSendCompleted));
                    portSession.AddSendFinished(new EventHandler(OnSendFinished));
                    packetGapBox.ReadOnly = true;
                }
                else
                {
                    // Clearing displayRunning lets the display thread loop end on its own.
                    displayRunning = false;

                    // In normal or queue mode pending sends are waited out before stopping. In
                    // file mode the file transfer and its progress bar are stopped instead.
                    if (sendMode != SendModeType.File)
                    {
                        portSession.WaitForSendIdle();
                    }
                    else
                    {
                        //关闭发送文件进度条
                        fileSendForm.Stop();
                    }

                    // The same three handlers added on connect are removed before Stop, so a later
                    // reconnect does not subscribe them twice.
                    portSession.RemoveDataReceived(new SerialPortSession.DataReceivedHandler(OnDataReceived));
                    portSession.RemoveSendCompleted(new SerialPortSession.SendCompletedHandler(OnSendCompleted));
                    portSession.RemoveSendFinished(new EventHandler(OnSendFinished));
                    portSession.Stop();
                    packetGapBox.ReadOnly = false;
                }
            }
            catch (IOException ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // The UI is set from the real serialPort.IsOpen rather than from the branch taken.
                // If opening throws, the form returns to its disconnected look, and in that case
                // sending state is also reset through SetSending(false).
                if (serialPort.IsOpen)//打开串口后
                {
                    statusPicture.Image = IconList.Images[14];
                    openPortButton.Text = "断开";

                    portNameBox.Enabled = false;

                    UpdatePortStatus();
                }
                else
                {
                    statusPicture.Image = IconList.Images[5];
                    openPortButton.Text = "连接";

                    portNameBox.Enabled = true;

                    UpdatePortStatus();

                    SetSending(false);
                }
            }
        }
        #endregion 菜单栏事件


        #region 串口设置子菜单栏及其工具栏

        /// <summary>
        /// 设置波特率
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BaudRateChanged(object sender, EventArgs e)
        {
            // The old rate is kept so a rejected value can be undone. Here only the box text is
            // put back, since a throwing setter leaves the port's rate unchanged.
            int baudRate = serialPort.BaudRate;
            try
            {
                serialPort.BaudRate = Convert.ToInt32(baudRateBox.Text);
                UpdatePortStatus();
            }
            catch (Exception ex)
            {
                baudRateBox.Text = baudRate.ToString();
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 设置奇偶校验
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ParityChanged(object sender, EventArgs e)
        {
            Parity parity = serialPort.Parity;
            try
            {
                // The other setting handlers keep the old port value and assign it back to
                // serialPort if the new one is rejected.
                serialPort.Parity = (Parity)parityBox.SelectedItem;
                UpdatePortStatus();
            }
            catch (Exception ex)
            {
                serialPort.Parity = parity;
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 设置数据位
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataBitsChanged(object sender, EventArgs e)
        {
            int dataBits = serialPort.DataBits;
            try
            {
                serialPort.DataBits = Convert.ToInt32(dataBitsBox.SelectedItem);
                UpdatePortStatus();
            }
            catch (Exception ex)
            {
                serialPort.DataBits = dataBits;
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 设置停止位
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void StopBitsChanged(object sender, EventArgs e)
        {
            StopBits stopBits = serialPort.StopBits;
            try
            {
                serialPort.StopBits = (StopBits)stopBitsBox.SelectedItem;
                UpdatePortStatus();
            }
            catch (Exception ex)
            {
                serialPort.StopBits = stopBits;
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 设置硬件流控制类型
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HandshakeChanged(object sender, EventArgs e)
        {
            try
            {
                // Indices follow the flowControlBox order. In modes 0 and 1 RTS and DTR follow the
                // check boxes again. In modes 2 and 3 RTS is left alone because SerialPort drives
                // it for RTS/CTS handshaking and rejects RtsEnable there. Any other index changes
                // nothing.
                switch (flowControlBox.SelectedIndex)
                {
                    case 0: /* 无硬件流控制 */
                        serialPort.Handshake = Handshake.None;
                        serialPort.RtsEnable = rtsCheck.Checked;
                        serialPort.DtrEnable = dtrCheck.Checked;
                        break;
                    case 1: /* Xon/Xoff软件流控制 */
                        serialPort.Handshake = Handshake.XOnXOff;
                        serialPort.RtsEnable = rtsCheck.Checked;
                        serialPort.DtrEnable = dtrCheck.Checked;
                        break;
                    case 2: /* RTS/CTS流控制 */
                        serialPort.Handshake = Handshake.RequestToSend;
                        break;
                    case 3: /* RTS/CTS和 Xon/Xoff流控制*/
                        serialPort.Handshake = Handshake.RequestToSendXOnXOff;
                        break;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 读取COM口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RefreshPortList(object sender, EventArgs e)
        {
            // Rebinding the data source resets the selection, so the previous port name is
            // restored if it is still present. Otherwise the list's default selection stands.
            string portName = portNameBox.Text;//记录当前串口号
            portNameBox.DataSource = SerialPort.GetPortNames();
            if (portNameBox.Items.Contains(portName))
            {
                portNameBox.SelectedItem = portName;
            }
        }
        #endregion 串口设置子菜单栏及其工具栏

        #region RTS/DTR 控制
        /// <summary>
        /// 设置RTS
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RtsCheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // While an RTS handshake is active the check box change is undone and reported,
                // since RtsEnable may not be set in those modes.
                if (serialPort.Handshake == Handshake.RequestToSend || serialPort.Handshake == Handshake.RequestToSendXOnXOff)
                {
                    rtsCheck.Checked = !rtsCheck.Checked;
                    MessageBox.Show("RTS软件控制已经被使用为reqtosend/cts", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                serialPort.RtsEnable = rtsCheck.Checked;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 设置DTR
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DtrCheckedChanged(object sender, EventArgs e)
        {
            try
            {
                serialPort.DtrEnable = dtrCheck.Checked;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion RTS/DTR 控制

        #region 窗体工具栏函数
        /// <summary>
        /// 更新串口参数设置
        /// </summary>
        private void UpdatePortStatus()
        {
            if (serialPort.IsOpen)
            {
                // StopBits.OnePointFive has the enum value 3, so a plain cast would print 3. It is
                // mapped to 1.5, while None, One and Two print 0, 1 and 2. Example: "COM3, 115200
                // bps, None, 8, 1".
                portStatusLabel.Text = string.Format("{0}, {1:d} bps, {2}, {3}, {4}", serialPort.PortName, serialPort.BaudRate, serialPort.Parity, serialPort.DataBits, serialPort.StopBits == StopBits.OnePointFive ? 1.5f : (float)serialPort.StopBits);
            }
            else
            {
                // When the port is closed the label shows this fixed text, not the values
                // currently chosen in the boxes.
                portStatusLabel.Text = "未打开串口------ 115200, None, 8, 1";
            }
        }
        #endregion

        #region 编辑菜单
        /// <summary>
        /// 撤销
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UndoEdit(object sender, EventArgs e)
        {
            editBox.Undo();
        }

        /// <summary>
        /// 剪切
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CutText(object sender, EventArgs e)
        {
            editBox.Cut();
        }

        /// <summary>
        /// 复制
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CopyText(object sender, EventArgs e)
        {
            editBox.Copy();
        }

        /// <summary>
        /// 粘贴
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PasteText(object sender, EventArgs e)
        {
            editBox.Paste();
        }

        /// <summary>
        /// 删除选中内容
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DeleteText(object sender, EventArgs e)
        {
            // Replaces the selection with an empty string. With no selection nothing is removed.
            editBox.SelectedText = "";
        }

        /// <summary>
        /// 全选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SelectAllText(object sender, EventArgs e)
        {
            editBox.SelectAll();
        }
        #endregion 编辑菜单
    }
}
