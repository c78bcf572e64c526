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
        private void OnSendToUart(object e, SendToUartEventArgs o)
        {
            List<CSendParam> list = new List<CSendParam>();
            list.Add(
                    new CSendParam(
                        SendParamFormat.Hex,
                        SendParamMode.SendAfterLastSend,
                        0,
                        o.Data,
                        0,
                        o.Data.Length)
                );
            portSettings.Send(list);
        }

        #region common form event

        /// <summary>
        /// 触发按钮点击
        /// </summary>
        private void OnSendButtonRelay(object e, EventArgs o)
        {
            this.BrowseButton.PerformClick();
        }

        /// <summary>
        /// 收到手动发送数据
        /// </summary>
        private void OnManualSendRequested(object e, ManualSendEventArgs o)
        {
            if(o != null)
            {
                portSettings.Send(o.SendList);
            }
        }

        /// <summary>
        /// 增高发送参数设置层
        /// </summary>
        private void OnParamSetExpand(object e, EventArgs o)
        {
            this.MainSplitter.SplitterDistance += queueSendForm.ParamSetHeight;
        }

        /// <summary>
        /// 降低发送参数设置层
        /// </summary>
        private void OnParamSetCollapse(object e, EventArgs o)
        {
            this.MainSplitter.SplitterDistance -= queueSendForm.ParamSetHeight;
        }

        private void OnSendModeChanged(object e, EventArgs o)
        {
            RadioButton rbtn = e as RadioButton;
            if(rbtn != null)
            {
                if(rbtn.Name == this.fileModeButton.Name)
                {
                    showSenderForm(SendModeType.Normal);
                }
                else if (rbtn.Name == this.fileModeRadio.Name)
                {
                    showSenderForm(SendModeType.Queue);
                }
                else if (rbtn.Name == this.fileModeRadio2.Name)
                {
                    showSenderForm(SendModeType.File);
                }
            }
        }

       

        /// <summary>
        /// 选择改变选中的显示
        /// </summary>
        private void showSenderForm(SendModeType e)
        {
            queueSendForm.Hide();
            fileSendForm.Hide();
            normalSendForm.Hide();
            sendMode = e;
            switch (e)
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
            Properties.Settings.Default.sendModeIndex = (int)e;
            Properties.Settings.Default.Save();
        }

        private void OnEncodingSelected(object e, EventArgs o)
        {
            string encoding = "";

            if (this.encodingComboBox.SelectedItem == null)
                return;
            encoding = (this.encodingComboBox.SelectedItem as EncodingInfo).Name;
            SelectEncoding(encoding);
        }

        private void OnOpenHomePage(object e, EventArgs o)
        {
            System.Diagnostics.Process.Start("https://github.com/BrareNiannn/SiamSerialPortDebugTool");
        }

        private void OnLinkClicked(object e, LinkLabelLinkClickedEventArgs o)
        {
            System.Diagnostics.Process.Start("https://github.com/BrareNiannn/SiamSerialPortDebugTool");
        }

        private void OnResetSentCount(object e, EventArgs o)
        {
            this.SendCountLabel.Text = "RxBytes:0";
            errorBytes = 0;
        }
        private void OnResetReceivedCount(object e, EventArgs o)
        {
            this.receivedTotalLabel.Text = "TxBytes:0";
            receiveCount = 0;
        }
        #endregion 

        #region  menu_operation
        private void OnOpenMaterialReading(object e, EventArgs o)
        {
            new frm_MaterialReading
            {
                Text="物料-编码统计"
            }.Show();
        }
        private void OnOpenCreateGuid(object e, EventArgs o)
        {
            frm_CreateGuid b = new frm_CreateGuid();
            b.Show();
        }
        private void OnOpenBaseConversion(object e, EventArgs o)
        {
            frm_BaseConversion b = new frm_BaseConversion();
            b.Show();
        }
        private void OnOpenWebsite(object e, EventArgs o)
        {
            System.Diagnostics.Process.Start("https://www.freebuf.com/sectool/219776.html");
        }
        private void OnOpenAsciiToHex(object e, EventArgs o)
        {
             frm_ASCIIToHex f = new frm_ASCIIToHex();
            f.Show();
        }
        #endregion
        //*******************************************
        // dispose
        //*******************************************

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
