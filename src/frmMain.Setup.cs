using System.IO.Ports;
using System.Windows.Forms;
using mibeRex.Properties;

namespace mibeRex
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// 构造主窗体
        /// </summary>
        public frmMain()
        {
            // Starting with terminal mode off keeps the receive box editable, and
            // OnTerminalKeyPress returns at once for every key.
            InitializeComponent();
            receiveTextBox.KeyPress += OnTerminalKeyPress;
            SetTerminalMode(false);
        }

        /// <summary>
        /// 填充校验位、数据位、停止位列表, 选中默认值 None/8/One
        /// </summary>
        private void FillComboBoxes()
        {
            // Items are boxed Parity, int and StopBits values. The SelectedItem assignments here
            // and in LoadSettings, and the casts in SaveSettings and ToggleConnection, depend on
            // these exact types.
            parityBox.Items.Clear();
            parityBox.Items.AddRange(new object[] { Parity.None, Parity.Odd, Parity.Even, Parity.Mark, Parity.Space });
            parityBox.SelectedItem = Parity.None;

            dataBitsBox.Items.Clear();
            dataBitsBox.Items.AddRange(new object[] { 5, 6, 7, 8 });
            dataBitsBox.SelectedItem = 8;

            stopBitsBox.Items.Clear();
            stopBitsBox.Items.AddRange(new object[] { StopBits.One, StopBits.OnePointFive, StopBits.Two });
            stopBitsBox.SelectedItem = StopBits.One;
        }

        /// <summary>
        /// 加载主窗体的设置: 串口参数、接收选项、组包间隔、接收字体
        /// </summary>
        private void LoadSettings()
        {
            // FillComboBoxes must have run first, so the saved values have items to match.
            Settings settings = Settings.Default;
            portNameBox.Text = settings.portName;
            baudRateBox.Text = settings.baudRate;
            parityBox.SelectedItem = (Parity)settings.parity;
            dataBitsBox.SelectedItem = settings.dataBits;
            stopBitsBox.SelectedItem = (StopBits)settings.stopBits;

            showReceiveCheck.Checked = settings.showReceive;
            HexCheck.Checked = settings.hexReceive;
            WrapLinesCheck.Checked = settings.wrapLines;
            TimeStampCheck.Checked = settings.timeStamp;
            SendEchoCheck.Checked = settings.sendEcho;
            packetGapBox.Value = settings.packetGap;
            receiveTextBox.Font = settings.receiveFont;
        }

        /// <summary>
        /// 保存主窗体的设置
        /// </summary>
        private void SaveSettings()
        {
            Settings settings = Settings.Default;
            settings.portName = portNameBox.Text;
            settings.baudRate = baudRateBox.Text;
            // Each box needs a selection. A null SelectedItem cannot be unboxed, and the cast
            // throws.
            settings.parity = (int)(Parity)parityBox.SelectedItem;
            settings.dataBits = (int)dataBitsBox.SelectedItem;
            settings.stopBits = (int)(StopBits)stopBitsBox.SelectedItem;

            settings.showReceive = showReceiveCheck.Checked;
            settings.hexReceive = HexCheck.Checked;
            settings.wrapLines = WrapLinesCheck.Checked;
            settings.timeStamp = TimeStampCheck.Checked;
            settings.sendEcho = SendEchoCheck.Checked;
            settings.packetGap = (int)packetGapBox.Value;
            settings.receiveFont = receiveTextBox.Font;
            settings.Save();
        }

        /// <summary>
        /// 显示或隐藏终端面板; 显示时接收框内的按键发往串口
        /// </summary>
        /// <param name="enter">是否进入终端模式</param>
        private void SetTerminalMode(bool enter)
        {
            // ReadOnly stops keys from editing the text directly. In terminal mode they still
            // raise KeyPress, so they go to the port and only appear again through local echo.
            TerminalGroup.Visible = enter;
            receiveTextBox.ReadOnly = enter;
            terminalMode = enter;
        }
    }
}
