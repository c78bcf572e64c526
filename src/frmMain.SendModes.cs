/*
 * Part of the main form that drives the send side. Data from the file-transfer component and from
 * manual send requests is wrapped into send parameter lists for portSession. Radio buttons pick
 * one of three send panels, and the chosen mode is saved to application settings. The splitter
 * resizes as the queue panel's parameter area opens or closes. Menu items open tool windows and
 * web pages, the counter handlers zero the byte totals, and Dispose releases the designer
 * components.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text;
using mibeRex.fileTransfer;

namespace mibeRex
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// 收到文件传输传来的uart数据
        /// </summary>
        private void OnSendToUart(object sender, SendToUartEventArgs e)
        {
            // The incoming bytes go out as a single hex-format parameter spanning e.Data.Length
            // bytes, using SendAfterLastSend mode.
            List<CSendParam> list = new List<CSendParam>();
            list.Add(
                    new CSendParam(
                        SendParamFormat.Hex,
                        SendParamMode.SendAfterLastSend,
                        0,
                        e.Data,
                        0,
                        e.Data.Length)
                );
            portSession.Send(list);
        }

        #region common form event

        /// <summary>
        /// 触发按钮点击
        /// </summary>
        private void OnSendButtonRelay(object sender, EventArgs e)
        {
            // Lets other controls reuse the send button's click handling instead of duplicating
            // it.
            this.SendButton.PerformClick();
        }

        /// <summary>
        /// 收到手动发送数据
        /// </summary>
        private void OnManualSendRequested(object sender, ManualSendEventArgs e)
        {
            // A null argument is ignored and nothing is sent.
            if(e != null)
            {
                portSession.Send(e.SendList);
            }
        }

        /// <summary>
        /// 增高发送参数设置层
        /// </summary>
        private void OnParamSetClosed(object sender, EventArgs e)
        {
            // Undoes the reduction made when the area opened. With a distance of 300 and
            // ParamSetHeight 80, opening gives 220 and closing restores 300. Opens and closes must
            // therefore stay paired.
            this.MainSplitter.SplitterDistance += queueSendForm.ParamSetHeight;
        }

        /// <summary>
        /// 降低发送参数设置层
        /// </summary>
        private void OnParamSetOpened(object sender, EventArgs e)
        {
            // Shrinks the upper pane by the parameter area's height so the expanded settings fit
            // below it.
            this.MainSplitter.SplitterDistance -= queueSendForm.ParamSetHeight;
        }

        private void OnSendModeChanged(object sender, EventArgs e)
        {
            RadioButton rbtn = sender as RadioButton;
            // Senders that are not radio buttons, or whose Name matches none of the three, change
            // nothing.
            if(rbtn != null)
            {
                if(rbtn.Name == this.normalModeRadio.Name)
                {
                    ShowSendForm(SendModeType.Normal);
                }
                else if (rbtn.Name == this.queueModeRadio.Name)
                {
                    ShowSendForm(SendModeType.Queue);
                }
                else if (rbtn.Name == this.fileModeRadio.Name)
                {
                    ShowSendForm(SendModeType.File);
                }
            }
        }

       

        /// <summary>
        /// 选择改变选中的显示
        /// </summary>
        private void ShowSendForm(SendModeType mode)
        {
            // All panels are hidden first so only the selected one ends up visible. An unmatched
            // mode leaves all three hidden but is still recorded and saved.
            queueSendForm.Hide();
            fileSendForm.Hide();
            normalSendForm.Hide();
            sendMode = mode;
            switch (mode)
            {
                case SendModeType.Normal:
                    normalSendForm.Show();
                    break;
                case SendModeType.Queue:
                    queueSendForm.Show();
                    break;
                case SendModeType.File:
                    fileSendForm.Show();
                    break;
                default:
                    break;
            }
            // Stores the mode as its integer value and saves right away, so every switch persists.
            Properties.Settings.Default.sendModeIndex = (int)mode;
            Properties.Settings.Default.Save();
        }

        private void OnEncodingSelected(object sender, EventArgs e)
        {
            // With no selection there is no encoding to apply.
            if (this.encodingComboBox.SelectedItem == null)
                return;
            // Hands the selected encoding's name to SelectEncoding.
            SelectEncoding((this.encodingComboBox.SelectedItem as EncodingInfo).Name);
        }

        private void OnOpenHomePage(object sender, EventArgs e)
        {
            // Opens a fixed web address through the shell's default handler.
            System.Diagnostics.Process.Start("https://github.com/BrareNiannn/SiamSerialPortDebugTool");
        }

        private void OnHomeLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Same address as the menu handler, reached from the link label.
            System.Diagnostics.Process.Start("https://github.com/BrareNiannn/SiamSerialPortDebugTool");
        }

        private void ResetReceivedPackets(object sender, EventArgs e)
        {
            // The label and counter are reset together so the display matches the running total.
            this.receivedPacketsLabel.Text = "RxBytes:0";
            receivedPackets = 0;
        }
        private void ResetSentPackets(object sender, EventArgs e)
        {
            this.sentPacketsLabel.Text = "TxBytes:0";
            sentPackets = 0;
        }
        #endregion 

        #region  menu_operation
        private void OnOpenMaterialReading(object sender, EventArgs e)
        {
            // Each click opens a new modeless window with its caption set here.
            new frm_MaterialReading
            {
                Text="物料-编码统计"
            }.Show();
        }
        private void OnOpenCreateGuid(object sender, EventArgs e)
        {
            new frm_CreateGuid().Show();
        }
        private void OnOpenBaseConversion(object sender, EventArgs e)
        {
            new frm_BaseConversion().Show();
        }
        private void OnOpenManual(object sender, EventArgs e)
        {
            // Opens the manual's web page through the shell.
            System.Diagnostics.Process.Start("https://www.freebuf.com/sectool/219776.html");
        }
        private void OnOpenAsciiToHex(object sender, EventArgs e)
        {
            new frm_ASCIIToHex().Show();
        }
        #endregion
        //*******************************************
        // dispose
        //*******************************************

        protected override void Dispose(bool disposing)
        {
            // Designer-created components are released only on explicit disposal, before the base
            // form disposes itself.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
