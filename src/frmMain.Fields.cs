using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using SerialPortComms;

namespace mibeRex
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// 输出一段信息到接收框
        /// </summary>
        private delegate void AppendInfoHandler(string text);

        /// <summary>
        /// 设置统计标签文本
        /// </summary>
        private delegate void SetLabelTextHandler(Label label, string text);

        #region 控件
        /// <summary>
        /// Holds designer components so they are disposed with the form; it stays null until they
        /// are created.
        /// </summary>
        private IContainer components = null;
        private GroupBox portGroup;
        private CheckBox dtrCheck;
        private CheckBox rtsCheck;
        private Button openPortButton;
        private PictureBox statusPicture;
        private ComboBox flowControlBox;
        private ComboBox stopBitsBox;
        private ComboBox dataBitsBox;
        private ComboBox parityBox;
        private ComboBox baudRateBox;
        private ComboBox portNameBox;
        private Label flowControlLabel;
        private Label stopBitsLabel;
        private Label dataBitsLabel;
        private Label parityLabel;
        private Label baudRateLabel;
        private Label portNameLabel;
        private ImageList IconList;
        /// <summary>
        /// Sending is refused unless this port is open.
        /// </summary>
        private SerialPort serialPort;
        /// <summary>
        /// Images are looked up by key name, not by index.
        /// </summary>
        private ImageList StatusIcons;
        /// <summary>
        /// One menu is shared by the receive and send boxes. It is attached on a right-click and
        /// detached when it closes.
        /// </summary>
        private ContextMenuStrip ReceiveContextMenu;
        private ToolStripMenuItem UndoMenuItem;
        private ToolStripSeparator ReceiveMenuSeparator1;
        private ToolStripMenuItem CutMenuItem;
        private ToolStripMenuItem CopyMenuItem;
        private ToolStripMenuItem PasteMenuItem;
        private ToolStripMenuItem DeleteMenuItem;
        private ToolStripSeparator ReceiveMenuSeparator2;
        private ToolStripMenuItem SelectAllMenuItem;
        private ToolStripSeparator ReceiveMenuSeparator3;
        private ToolStripMenuItem AsciiToHexMenuItem;
        private ToolStripMenuItem HexToAsciiMenuItem;
        private ToolStripSeparator ReceiveMenuSeparator4;
        private ToolStripMenuItem BinaryToHexMenuItem;
        private ToolStripMenuItem HexToBinaryMenuItem;
        private ToolStripSeparator ReceiveMenuSeparator5;
        private ToolStripMenuItem HexToDecimalMenuItem;
        private ToolStripMenuItem DecimalToHexMenuItem;
        private ToolStripSeparator ReceiveMenuSeparator6;
        private ToolStripMenuItem AsciiToDecimalMenuItem;
        private ToolStripMenuItem DecimalToAsciiMenuItem;
        /// <summary>
        /// The four counter labels are updated through SetLabelText, which marshals to the UI
        /// thread. The reset handlers set them directly.
        /// </summary>
        private Label sentBytesLabel;
        private Label portStatusLabel;
        private Label receivedBytesLabel;
        private Button ExitButton;
        private Button AboutButton;
        private Button ResetCountersButton;
        private CheckBox showReceiveCheck;
        private GroupBox ReceiveOptionsGroup;
        private CheckBox HexCheck;
        private Button TerminalModeButton;
        private CheckBox SendEchoCheck;
        private CheckBox TimeStampCheck;
        private CheckBox WrapLinesCheck;
        /// <summary>
        /// Its value is passed to portSession.SetPollInterval whenever it changes, but only while a
        /// session exists.
        /// </summary>
        private NumericUpDown packetGapBox;
        private Label packetGapLabel;
        private GroupBox SendModeGroup;
        /// <summary>
        /// The three mode radios are disabled while sending, so the mode cannot change in the
        /// middle of a send.
        /// </summary>
        private RadioButton fileModeRadio;
        private RadioButton queueModeRadio;
        private RadioButton normalModeRadio;
        /// <summary>
        /// Its text also serves as the send state: ToggleSending compares it and SetSending writes
        /// it.
        /// </summary>
        private Button SendButton;
        private OpenFileDialog LoadFileDialog;
        /// <summary>
        /// The tooltip on topMostPicture is replaced each time TopMost toggles.
        /// </summary>
        private ToolTip HelpToolTip;
        /// <summary>
        /// Takes all stream output outside terminal mode. It may be read-only, so the conversion
        /// items lift ReadOnly around Paste.
        /// </summary>
        private RichTextBox receiveTextBox;
        private Label sentPacketsLabel;
        private Label receivedPacketsLabel;
        /// <summary>
        /// Its image and tooltip follow TopMost.
        /// </summary>
        private PictureBox topMostPicture;
        private PictureBox fontPicture;
        private PictureBox resetSettingsPicture;
        private PictureBox hiddenFontPicture;
        private SaveFileDialog SaveDialog;
        /// <summary>
        /// Disabled when the receive box is empty.
        /// </summary>
        private ContextMenuStrip SaveContextMenu;
        private ToolStripMenuItem SaveTextMenuItem;
        private ToolStripSeparator SaveMenuSeparator1;
        private ToolStripMenuItem SaveAsciiMenuItem;
        private ToolStripSeparator SaveMenuSeparator2;
        private ToolStripMenuItem SaveHexMenuItem;
        private SplitContainer MainSplitter;
        private LinkLabel HomeLink;
        private Label encodingLabel;
        private GroupBox TerminalGroup;
        private ComboBox LineEndingBox;
        private Button ExitTerminalButton;
        private TextBox terminalInputBox;
        private Label lineEndingLabel;
        private CheckBox SendByLineCheck;
        private CheckBox LocalEchoCheck;
        private ComboBox encodingComboBox;
        private LinkLabel ClearReceiveLink;
        private Label ReceiveLabel;
        private LinkLabel SaveLink;
        private Panel sendPanel;
        /// <summary>
        /// Up and Down walk commandHistory, and Ctrl+Enter clicks SendButton.
        /// </summary>
        private TextBox sendContentBox;
        private CheckBox AutoSendCheck;
        private LinkLabel ClearSendLink;
        private Label SendLabel;
        private LinkLabel openFileLink;
        /// <summary>
        /// Opens with the receive box's current font; a chosen font is saved to settings.
        /// </summary>
        private FontDialog fontDialog;
        private Button CheckUpdateButton;
        private GroupBox toolsGroup;
        private Button CreateGuidButton;
        private Button ManualButton;
        private Button AsciiTableButton;
        private Button BaseConversionButton;
        private Button AsciiToHexButton;
        #endregion 控件

        #region 串口与发送窗口
        /// <summary>
        /// 串口通讯控制
        /// </summary>
        private SerialPortSession portSession;

        /// <summary>
        /// 普通发送窗口
        /// </summary>
        private frm_NormalSend normalSendForm;

        /// <summary>
        /// 队列发送窗口
        /// </summary>
        private frm_QueueSend queueSendForm;

        /// <summary>
        /// 文件发送窗口
        /// </summary>
        private frm_FileSend fileSendForm;

        /// <summary>
        /// 当前执行发送的窗口
        /// </summary>
        private ISendForm activeSendForm;

        /// <summary>
        /// 当前发送模式
        /// </summary>
        private SendModeType sendMode = SendModeType.Normal;

        /// <summary>
        /// 三个发送模式单选按钮, 顺序同SendModeType
        /// </summary>
        private RadioButton[] sendModeButtons;
        #endregion 串口与发送窗口

        #region 计数
        /// <summary>
        /// 接收字节数
        /// </summary>
        private ulong receivedBytes;

        /// <summary>
        /// 发送字节数
        /// </summary>
        private ulong sentBytes;

        /// <summary>
        /// 接收包数
        /// </summary>
        private ulong receivedPackets;

        /// <summary>
        /// 发送包数
        /// </summary>
        private ulong sentPackets;
        #endregion 计数

        #region 显示
        /// <summary>
        /// 接收数据的显示颜色
        /// </summary>
        private Color receiveColor = Color.Blue;

        /// <summary>
        /// 发送回显的显示颜色
        /// </summary>
        private Color sentColor = Color.Green;

        /// <summary>
        /// 接收和发送数据的显示队列
        /// </summary>
        private Queue<SerialStreamContent> streamQueue = new Queue<SerialStreamContent>();

        /// <summary>
        /// 编辑菜单作用的文本框
        /// </summary>
        private TextBoxBase editBox;

        /// <summary>
        /// 输出信息
        /// </summary>
        private AppendInfoHandler appendInfoHandler;

        /// <summary>
        /// 更新统计
        /// </summary>
        private SetLabelTextHandler setLabelTextHandler;

        /// <summary>
        /// 接收区与发送区的分隔比例
        /// </summary>
        private double splitterRatio;
        #endregion 显示

        #region 线程与状态
        /// <summary>
        /// 显示队列处理线程
        /// </summary>
        private Thread displayThread;

        /// <summary>
        /// 检查更新线程
        /// </summary>
        private Thread updateCheckThread;

        /// <summary>
        /// 自动发送线程
        /// </summary>
        private Thread autoSendThread;

        /// <summary>
        /// 串口打开中, 显示队列线程运行
        /// </summary>
        private bool displayRunning;

        /// <summary>
        /// 文件发送时显示数据流
        /// </summary>
        private bool showDataStream;

        /// <summary>
        /// 按下了Ctrl键
        /// </summary>
        private bool ctrlArmed;

        /// <summary>
        /// 终端模式: 接收框内按键发往串口
        /// </summary>
        private bool terminalMode;

        /// <summary>
        /// 当前程序版本
        /// </summary>
        private string currentVersion;
        #endregion 线程与状态

        #region 输入
        /// <summary>
        /// 历史命令
        /// </summary>
        private List<string> commandHistory = new List<string>();

        /// <summary>
        /// 历史命令位置
        /// </summary>
        private int historyIndex;

        /// <summary>
        /// 终端行模式下输入的一行
        /// </summary>
        private string inputBuffer = string.Empty;

        /// <summary>
        /// 终端行模式的行结束符
        /// </summary>
        private string lineEnding = string.Empty;
        #endregion 输入
    }
}
