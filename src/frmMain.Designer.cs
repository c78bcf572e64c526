using System.ComponentModel;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;

namespace mibeRex
{
    public partial class frmMain : Form
    {
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmMain));
            portGroup = new GroupBox();
            dtrCheck = new CheckBox();
            rtsCheck = new CheckBox();
            openPortButton = new Button();
            statusPicture = new PictureBox();
            flowControlBox = new ComboBox();
            stopBitsBox = new ComboBox();
            dataBitsBox = new ComboBox();
            parityBox = new ComboBox();
            baudRateBox = new ComboBox();
            portNameBox = new ComboBox();
            flowControlLabel = new Label();
            stopBitsLabel = new Label();
            dataBitsLabel = new Label();
            parityLabel = new Label();
            baudRateLabel = new Label();
            portNameLabel = new Label();
            IconList = new ImageList(components);
            serialPort = new SerialPort(components);
            StatusIcons = new ImageList(components);
            ReceiveContextMenu = new ContextMenuStrip(components);
            UndoMenuItem = new ToolStripMenuItem();
            ReceiveMenuSeparator1 = new ToolStripSeparator();
            CutMenuItem = new ToolStripMenuItem();
            CopyMenuItem = new ToolStripMenuItem();
            PasteMenuItem = new ToolStripMenuItem();
            DeleteMenuItem = new ToolStripMenuItem();
            ReceiveMenuSeparator2 = new ToolStripSeparator();
            SelectAllMenuItem = new ToolStripMenuItem();
            ReceiveMenuSeparator3 = new ToolStripSeparator();
            AsciiToHexMenuItem = new ToolStripMenuItem();
            HexToAsciiMenuItem = new ToolStripMenuItem();
            ReceiveMenuSeparator4 = new ToolStripSeparator();
            BinaryToHexMenuItem = new ToolStripMenuItem();
            HexToBinaryMenuItem = new ToolStripMenuItem();
            ReceiveMenuSeparator5 = new ToolStripSeparator();
            HexToDecimalMenuItem = new ToolStripMenuItem();
            DecimalToHexMenuItem = new ToolStripMenuItem();
            ReceiveMenuSeparator6 = new ToolStripSeparator();
            AsciiToDecimalMenuItem = new ToolStripMenuItem();
            DecimalToAsciiMenuItem = new ToolStripMenuItem();
            sentBytesLabel = new Label();
            portStatusLabel = new Label();
            receivedBytesLabel = new Label();
            ExitButton = new Button();
            AboutButton = new Button();
            ResetCountersButton = new Button();
            showReceiveCheck = new CheckBox();
            ReceiveOptionsGroup = new GroupBox();
            HexCheck = new CheckBox();
            TerminalModeButton = new Button();
            SendEchoCheck = new CheckBox();
            TimeStampCheck = new CheckBox();
            WrapLinesCheck = new CheckBox();
            packetGapBox = new NumericUpDown();
            packetGapLabel = new Label();
            SendModeGroup = new GroupBox();
            fileModeRadio = new RadioButton();
            queueModeRadio = new RadioButton();
            normalModeRadio = new RadioButton();
            SendButton = new Button();
            LoadFileDialog = new OpenFileDialog();
            HelpToolTip = new ToolTip(components);
            receiveTextBox = new RichTextBox();
            sentPacketsLabel = new Label();
            receivedPacketsLabel = new Label();
            topMostPicture = new PictureBox();
            fontPicture = new PictureBox();
            resetSettingsPicture = new PictureBox();
            hiddenFontPicture = new PictureBox();
            SaveDialog = new SaveFileDialog();
            SaveContextMenu = new ContextMenuStrip(components);
            SaveTextMenuItem = new ToolStripMenuItem();
            SaveMenuSeparator1 = new ToolStripSeparator();
            SaveAsciiMenuItem = new ToolStripMenuItem();
            SaveMenuSeparator2 = new ToolStripSeparator();
            SaveHexMenuItem = new ToolStripMenuItem();
            MainSplitter = new SplitContainer();
            HomeLink = new LinkLabel();
            encodingLabel = new Label();
            TerminalGroup = new GroupBox();
            LineEndingBox = new ComboBox();
            ExitTerminalButton = new Button();
            terminalInputBox = new TextBox();
            lineEndingLabel = new Label();
            SendByLineCheck = new CheckBox();
            LocalEchoCheck = new CheckBox();
            encodingComboBox = new ComboBox();
            ClearReceiveLink = new LinkLabel();
            ReceiveLabel = new Label();
            SaveLink = new LinkLabel();
            sendPanel = new Panel();
            sendContentBox = new TextBox();
            AutoSendCheck = new CheckBox();
            ClearSendLink = new LinkLabel();
            SendLabel = new Label();
            openFileLink = new LinkLabel();
            fontDialog = new FontDialog();
            CheckUpdateButton = new Button();
            toolsGroup = new GroupBox();
            CreateGuidButton = new Button();
            ManualButton = new Button();
            AsciiTableButton = new Button();
            BaseConversionButton = new Button();
            AsciiToHexButton = new Button();
            portGroup.SuspendLayout();
            ((ISupportInitialize)statusPicture).BeginInit();
            ReceiveContextMenu.SuspendLayout();
            ReceiveOptionsGroup.SuspendLayout();
            ((ISupportInitialize)packetGapBox).BeginInit();
            SendModeGroup.SuspendLayout();
            ((ISupportInitialize)topMostPicture).BeginInit();
            ((ISupportInitialize)fontPicture).BeginInit();
            ((ISupportInitialize)resetSettingsPicture).BeginInit();
            ((ISupportInitialize)hiddenFontPicture).BeginInit();
            SaveContextMenu.SuspendLayout();
            ((ISupportInitialize)MainSplitter).BeginInit();
            MainSplitter.Panel1.SuspendLayout();
            MainSplitter.Panel2.SuspendLayout();
            MainSplitter.SuspendLayout();
            TerminalGroup.SuspendLayout();
            sendPanel.SuspendLayout();
            toolsGroup.SuspendLayout();
            SuspendLayout();

            portGroup.BackColor = SystemColors.ActiveBorder;
            portGroup.Controls.Add(dtrCheck);
            portGroup.Controls.Add(rtsCheck);
            portGroup.Controls.Add(openPortButton);
            portGroup.Controls.Add(statusPicture);
            portGroup.Controls.Add(flowControlBox);
            portGroup.Controls.Add(stopBitsBox);
            portGroup.Controls.Add(dataBitsBox);
            portGroup.Controls.Add(parityBox);
            portGroup.Controls.Add(baudRateBox);
            portGroup.Controls.Add(portNameBox);
            portGroup.Controls.Add(flowControlLabel);
            portGroup.Controls.Add(stopBitsLabel);
            portGroup.Controls.Add(dataBitsLabel);
            portGroup.Controls.Add(parityLabel);
            portGroup.Controls.Add(baudRateLabel);
            portGroup.Controls.Add(portNameLabel);
            portGroup.Location = new Point(2, 2);
            portGroup.Name = StringTable.StringDecoder.Decode(298);
            portGroup.Size = new Size(161, 210);
            portGroup.TabIndex = 0;
            portGroup.TabStop = false;
            portGroup.Text = StringTable.StringDecoder.Decode(8184);

            dtrCheck.AutoSize = true;
            dtrCheck.FlatStyle = FlatStyle.System;
            dtrCheck.Location = new Point(107, 153);
            dtrCheck.Name = StringTable.StringDecoder.Decode(8196);
            dtrCheck.Size = new Size(48, 17);
            dtrCheck.TabIndex = 41;
            dtrCheck.Text = StringTable.StringDecoder.Decode(8212);
            dtrCheck.UseVisualStyleBackColor = true;
            dtrCheck.CheckedChanged += DtrCheckedChanged;

            rtsCheck.AutoSize = true;
            rtsCheck.Checked = true;
            rtsCheck.CheckState = CheckState.Checked;
            rtsCheck.FlatStyle = FlatStyle.System;
            rtsCheck.Location = new Point(53, 153);
            rtsCheck.Name = StringTable.StringDecoder.Decode(8222);
            rtsCheck.Size = new Size(48, 17);
            rtsCheck.TabIndex = 40;
            rtsCheck.Text = StringTable.StringDecoder.Decode(8238);
            rtsCheck.UseVisualStyleBackColor = true;
            rtsCheck.Click += RtsCheckedChanged;

            openPortButton.Location = new Point(51, 172);
            openPortButton.Name = StringTable.StringDecoder.Decode(8248);
            openPortButton.Size = new Size(104, 28);
            openPortButton.TabIndex = 5;
            openPortButton.Text = StringTable.StringDecoder.Decode(7120);
            openPortButton.UseVisualStyleBackColor = true;
            openPortButton.Click += ToggleConnection;

            statusPicture.Location = new Point(10, 167);
            statusPicture.Name = StringTable.StringDecoder.Decode(8272);
            statusPicture.Size = new Size(34, 34);
            statusPicture.TabIndex = 2;
            statusPicture.TabStop = false;

            flowControlBox.DropDownStyle = ComboBoxStyle.DropDownList;
            flowControlBox.FormattingEnabled = true;
            flowControlBox.Items.AddRange(new object[] {
                StringTable.StringDecoder.Decode(8300),
                StringTable.StringDecoder.Decode(8306),
                StringTable.StringDecoder.Decode(8330),
                StringTable.StringDecoder.Decode(8338)});
            flowControlBox.Location = new Point(53, 130);
            flowControlBox.Name = StringTable.StringDecoder.Decode(8352);
            flowControlBox.Size = new Size(102, 20);
            flowControlBox.TabIndex = 4;
            flowControlBox.SelectedIndexChanged += HandshakeChanged;

            stopBitsBox.DropDownStyle = ComboBoxStyle.DropDownList;
            stopBitsBox.FormattingEnabled = true;
            stopBitsBox.Location = new Point(53, 107);
            stopBitsBox.Name = StringTable.StringDecoder.Decode(8386);
            stopBitsBox.Size = new Size(102, 20);
            stopBitsBox.TabIndex = 4;
            stopBitsBox.SelectedIndexChanged += StopBitsChanged;

            dataBitsBox.DropDownStyle = ComboBoxStyle.DropDownList;
            dataBitsBox.FormattingEnabled = true;
            dataBitsBox.Location = new Point(53, 84);
            dataBitsBox.Name = StringTable.StringDecoder.Decode(8408);
            dataBitsBox.Size = new Size(102, 20);
            dataBitsBox.TabIndex = 3;
            dataBitsBox.SelectedIndexChanged += DataBitsChanged;

            parityBox.DropDownStyle = ComboBoxStyle.DropDownList;
            parityBox.FormattingEnabled = true;
            parityBox.Location = new Point(53, 61);
            parityBox.Name = StringTable.StringDecoder.Decode(8430);
            parityBox.Size = new Size(102, 20);
            parityBox.TabIndex = 2;
            parityBox.SelectedIndexChanged += ParityChanged;

            baudRateBox.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            baudRateBox.AutoCompleteSource = AutoCompleteSource.ListItems;
            baudRateBox.FormattingEnabled = true;
            baudRateBox.Items.AddRange(new object[] {
                StringTable.StringDecoder.Decode(8450),
                StringTable.StringDecoder.Decode(8460),
                StringTable.StringDecoder.Decode(8470),
                StringTable.StringDecoder.Decode(8480),
                StringTable.StringDecoder.Decode(8492),
                StringTable.StringDecoder.Decode(8504),
                StringTable.StringDecoder.Decode(8516),
                StringTable.StringDecoder.Decode(8528),
                StringTable.StringDecoder.Decode(8542),
                StringTable.StringDecoder.Decode(8556),
                StringTable.StringDecoder.Decode(8570),
                StringTable.StringDecoder.Decode(8584),
                StringTable.StringDecoder.Decode(8598),
                StringTable.StringDecoder.Decode(8612),
                StringTable.StringDecoder.Decode(8628),
                StringTable.StringDecoder.Decode(8644),
                StringTable.StringDecoder.Decode(8660),
                StringTable.StringDecoder.Decode(8676)});
            baudRateBox.Location = new Point(53, 38);
            baudRateBox.Name = StringTable.StringDecoder.Decode(8692);
            baudRateBox.Size = new Size(102, 20);
            baudRateBox.TabIndex = 1;
            baudRateBox.Text = StringTable.StringDecoder.Decode(8612);
            baudRateBox.SelectedIndexChanged += BaudRateChanged;

            portNameBox.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            portNameBox.AutoCompleteSource = AutoCompleteSource.ListItems;
            portNameBox.DropDownWidth = 102;
            portNameBox.FormattingEnabled = true;
            portNameBox.Location = new Point(53, 15);
            portNameBox.Name = StringTable.StringDecoder.Decode(8716);
            portNameBox.Size = new Size(102, 20);
            portNameBox.TabIndex = 0;
            portNameBox.DropDown += RefreshPortList;

            flowControlLabel.AutoSize = true;
            flowControlLabel.Location = new Point(6, 134);
            flowControlLabel.Name = StringTable.StringDecoder.Decode(8738);
            flowControlLabel.Size = new Size(41, 12);
            flowControlLabel.TabIndex = 0;
            flowControlLabel.Text = StringTable.StringDecoder.Decode(8756);

            stopBitsLabel.AutoSize = true;
            stopBitsLabel.Location = new Point(6, 111);
            stopBitsLabel.Name = StringTable.StringDecoder.Decode(1340);
            stopBitsLabel.Size = new Size(41, 12);
            stopBitsLabel.TabIndex = 0;
            stopBitsLabel.Text = StringTable.StringDecoder.Decode(8766);

            dataBitsLabel.AutoSize = true;
            dataBitsLabel.Location = new Point(6, 88);
            dataBitsLabel.Name = StringTable.StringDecoder.Decode(1312);
            dataBitsLabel.Size = new Size(41, 12);
            dataBitsLabel.TabIndex = 0;
            dataBitsLabel.Text = StringTable.StringDecoder.Decode(8776);

            parityLabel.AutoSize = true;
            parityLabel.Location = new Point(6, 65);
            parityLabel.Name = StringTable.StringDecoder.Decode(1222);
            parityLabel.Size = new Size(41, 12);
            parityLabel.TabIndex = 0;
            parityLabel.Text = StringTable.StringDecoder.Decode(8786);

            baudRateLabel.AutoSize = true;
            baudRateLabel.Location = new Point(6, 42);
            baudRateLabel.Name = StringTable.StringDecoder.Decode(1194);
            baudRateLabel.Size = new Size(41, 12);
            baudRateLabel.TabIndex = 0;
            baudRateLabel.Text = StringTable.StringDecoder.Decode(8796);

            portNameLabel.AutoSize = true;
            portNameLabel.Location = new Point(6, 19);
            portNameLabel.Name = StringTable.StringDecoder.Decode(1166);
            portNameLabel.Size = new Size(41, 12);
            portNameLabel.TabIndex = 0;
            portNameLabel.Text = StringTable.StringDecoder.Decode(8806);

            IconList.ImageStream = (ImageListStreamer)resources.GetObject(StringTable.StringDecoder.Decode(8818));
            IconList.TransparentColor = Color.Transparent;
            IconList.Images.SetKeyName(0, StringTable.StringDecoder.Decode(7132));
            IconList.Images.SetKeyName(1, StringTable.StringDecoder.Decode(6922));

            serialPort.WriteBufferSize = 65536;

            StatusIcons.ImageStream = (ImageListStreamer)resources.GetObject(StringTable.StringDecoder.Decode(8864));
            StatusIcons.TransparentColor = Color.Transparent;
            StatusIcons.Images.SetKeyName(0, StringTable.StringDecoder.Decode(8912));
            StatusIcons.Images.SetKeyName(1, StringTable.StringDecoder.Decode(8926));
            StatusIcons.Images.SetKeyName(2, StringTable.StringDecoder.Decode(7312));
            StatusIcons.Images.SetKeyName(3, StringTable.StringDecoder.Decode(6936));

            ReceiveContextMenu.Items.AddRange(new ToolStripItem[] {
                UndoMenuItem,
                ReceiveMenuSeparator1,
                CutMenuItem,
                CopyMenuItem,
                PasteMenuItem,
                DeleteMenuItem,
                ReceiveMenuSeparator2,
                SelectAllMenuItem,
                ReceiveMenuSeparator3,
                AsciiToHexMenuItem,
                HexToAsciiMenuItem,
                ReceiveMenuSeparator4,
                BinaryToHexMenuItem,
                HexToBinaryMenuItem,
                ReceiveMenuSeparator5,
                HexToDecimalMenuItem,
                DecimalToHexMenuItem,
                ReceiveMenuSeparator6,
                AsciiToDecimalMenuItem,
                DecimalToAsciiMenuItem});
            ReceiveContextMenu.Name = StringTable.StringDecoder.Decode(8942);
            ReceiveContextMenu.Size = new Size(197, 348);
            ReceiveContextMenu.Closed += DetachContextMenu;
            ReceiveContextMenu.Opened += UpdateEditMenuState;

            UndoMenuItem.Name = StringTable.StringDecoder.Decode(8980);
            UndoMenuItem.ShortcutKeys = Keys.Z | Keys.Control;
            UndoMenuItem.Size = new Size(196, 22);
            UndoMenuItem.Text = StringTable.StringDecoder.Decode(9000);
            UndoMenuItem.Click += UndoEdit;

            ReceiveMenuSeparator1.Name = StringTable.StringDecoder.Decode(9016);
            ReceiveMenuSeparator1.Size = new Size(193, 6);

            CutMenuItem.Name = StringTable.StringDecoder.Decode(9056);
            CutMenuItem.ShortcutKeys = Keys.X | Keys.Control;
            CutMenuItem.Size = new Size(196, 22);
            CutMenuItem.Text = StringTable.StringDecoder.Decode(9074);
            CutMenuItem.Click += CutText;

            CopyMenuItem.Name = StringTable.StringDecoder.Decode(9090);
            CopyMenuItem.ShortcutKeys = Keys.C | Keys.Control;
            CopyMenuItem.Size = new Size(196, 22);
            CopyMenuItem.Text = StringTable.StringDecoder.Decode(9110);
            CopyMenuItem.Click += CopyText;

            PasteMenuItem.Name = StringTable.StringDecoder.Decode(9126);
            PasteMenuItem.ShortcutKeys = Keys.V | Keys.Control;
            PasteMenuItem.Size = new Size(196, 22);
            PasteMenuItem.Text = StringTable.StringDecoder.Decode(9148);
            PasteMenuItem.Click += PasteText;

            DeleteMenuItem.Name = StringTable.StringDecoder.Decode(9164);
            DeleteMenuItem.ShortcutKeys = Keys.Delete;
            DeleteMenuItem.Size = new Size(196, 22);
            DeleteMenuItem.Text = StringTable.StringDecoder.Decode(9186);
            DeleteMenuItem.Click += DeleteText;

            ReceiveMenuSeparator2.Name = StringTable.StringDecoder.Decode(9202);
            ReceiveMenuSeparator2.Size = new Size(193, 6);

            SelectAllMenuItem.Name = StringTable.StringDecoder.Decode(9242);
            SelectAllMenuItem.ShortcutKeys = Keys.A | Keys.Control;
            SelectAllMenuItem.Size = new Size(196, 22);
            SelectAllMenuItem.Text = StringTable.StringDecoder.Decode(9272);
            SelectAllMenuItem.Click += SelectAllText;

            ReceiveMenuSeparator3.Name = StringTable.StringDecoder.Decode(9288);
            ReceiveMenuSeparator3.Size = new Size(193, 6);

            AsciiToHexMenuItem.Name = StringTable.StringDecoder.Decode(9328);
            AsciiToHexMenuItem.Size = new Size(196, 22);
            AsciiToHexMenuItem.Text = StringTable.StringDecoder.Decode(9362);
            AsciiToHexMenuItem.Click += CopyAsciiAsHex;

            HexToAsciiMenuItem.Name = StringTable.StringDecoder.Decode(9386);
            HexToAsciiMenuItem.Size = new Size(196, 22);
            HexToAsciiMenuItem.Text = StringTable.StringDecoder.Decode(9420);
            HexToAsciiMenuItem.Click += CopyHexAsAscii;

            ReceiveMenuSeparator4.Name = StringTable.StringDecoder.Decode(9444);
            ReceiveMenuSeparator4.Size = new Size(193, 6);

            BinaryToHexMenuItem.Name = StringTable.StringDecoder.Decode(9486);
            BinaryToHexMenuItem.Size = new Size(196, 22);
            BinaryToHexMenuItem.Text = StringTable.StringDecoder.Decode(9522);
            BinaryToHexMenuItem.Click += CopyBinaryAsHex;

            HexToBinaryMenuItem.Name = StringTable.StringDecoder.Decode(9542);
            HexToBinaryMenuItem.Size = new Size(196, 22);
            HexToBinaryMenuItem.Text = StringTable.StringDecoder.Decode(9576);
            HexToBinaryMenuItem.Click += CopyHexAsBinary;

            ReceiveMenuSeparator5.Name = StringTable.StringDecoder.Decode(9596);
            ReceiveMenuSeparator5.Size = new Size(193, 6);

            HexToDecimalMenuItem.Name = StringTable.StringDecoder.Decode(9636);
            HexToDecimalMenuItem.Size = new Size(196, 22);
            HexToDecimalMenuItem.Text = StringTable.StringDecoder.Decode(9664);
            HexToDecimalMenuItem.Click += CopyHexAsText;

            DecimalToHexMenuItem.Name = StringTable.StringDecoder.Decode(9684);
            DecimalToHexMenuItem.Size = new Size(196, 22);
            DecimalToHexMenuItem.Text = StringTable.StringDecoder.Decode(9712);
            DecimalToHexMenuItem.Click += CopyDecimalAsHex;

            ReceiveMenuSeparator6.Name = StringTable.StringDecoder.Decode(9732);
            ReceiveMenuSeparator6.Size = new Size(193, 6);

            AsciiToDecimalMenuItem.Name = StringTable.StringDecoder.Decode(9772);
            AsciiToDecimalMenuItem.Size = new Size(196, 22);
            AsciiToDecimalMenuItem.Text = StringTable.StringDecoder.Decode(9806);
            AsciiToDecimalMenuItem.Click += CopyAsciiAsDecimal;

            DecimalToAsciiMenuItem.Name = StringTable.StringDecoder.Decode(9828);
            DecimalToAsciiMenuItem.Size = new Size(196, 22);
            DecimalToAsciiMenuItem.Text = StringTable.StringDecoder.Decode(9862);
            DecimalToAsciiMenuItem.Click += CopyDecimalAsAscii;

            sentBytesLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            sentBytesLabel.BorderStyle = BorderStyle.Fixed3D;
            sentBytesLabel.Location = new Point(559, 538);
            sentBytesLabel.Name = StringTable.StringDecoder.Decode(9884);
            sentBytesLabel.Size = new Size(88, 20);
            sentBytesLabel.TabIndex = 35;
            sentBytesLabel.Text = StringTable.StringDecoder.Decode(7362);
            sentBytesLabel.TextAlign = ContentAlignment.MiddleLeft;
            HelpToolTip.SetToolTip(sentBytesLabel, StringTable.StringDecoder.Decode(9898));
            sentBytesLabel.DoubleClick += ResetSentBytes;

            portStatusLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            portStatusLabel.BorderStyle = BorderStyle.Fixed3D;
            portStatusLabel.Location = new Point(23, 538);
            portStatusLabel.Name = StringTable.StringDecoder.Decode(9910);
            portStatusLabel.Size = new Size(245, 20);
            portStatusLabel.TabIndex = 36;
            portStatusLabel.TextAlign = ContentAlignment.MiddleLeft;

            receivedBytesLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            receivedBytesLabel.BorderStyle = BorderStyle.Fixed3D;
            receivedBytesLabel.Location = new Point(465, 538);
            receivedBytesLabel.Name = StringTable.StringDecoder.Decode(9944);
            receivedBytesLabel.Size = new Size(88, 20);
            receivedBytesLabel.TabIndex = 37;
            receivedBytesLabel.Text = StringTable.StringDecoder.Decode(7348);
            receivedBytesLabel.TextAlign = ContentAlignment.MiddleLeft;
            HelpToolTip.SetToolTip(receivedBytesLabel, StringTable.StringDecoder.Decode(9898));
            receivedBytesLabel.DoubleClick += ResetReceivedBytes;

            ExitButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            ExitButton.FlatStyle = FlatStyle.Popup;
            ExitButton.Font = new Font(StringTable.StringDecoder.Decode(3012), 9F, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            ExitButton.Location = new Point(865, 536);
            ExitButton.Name = StringTable.StringDecoder.Decode(9958);
            ExitButton.Size = new Size(64, 24);
            ExitButton.TabIndex = 33;
            ExitButton.Text = StringTable.StringDecoder.Decode(9974);
            ExitButton.UseVisualStyleBackColor = true;
            ExitButton.Click += ExitApplication;

            AboutButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            AboutButton.FlatStyle = FlatStyle.Popup;
            AboutButton.Font = new Font(StringTable.StringDecoder.Decode(3012), 9F, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            AboutButton.Location = new Point(795, 536);
            AboutButton.Name = StringTable.StringDecoder.Decode(9986);
            AboutButton.Size = new Size(64, 24);
            AboutButton.TabIndex = 32;
            AboutButton.Text = StringTable.StringDecoder.Decode(10004);
            AboutButton.UseVisualStyleBackColor = true;
            AboutButton.Click += ShowAboutDialog;

            ResetCountersButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            ResetCountersButton.FlatStyle = FlatStyle.Popup;
            ResetCountersButton.Font = new Font(StringTable.StringDecoder.Decode(3012), 9F, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            ResetCountersButton.Location = new Point(653, 536);
            ResetCountersButton.Name = StringTable.StringDecoder.Decode(10016);
            ResetCountersButton.Size = new Size(64, 24);
            ResetCountersButton.TabIndex = 34;
            ResetCountersButton.Text = StringTable.StringDecoder.Decode(10036);
            ResetCountersButton.UseVisualStyleBackColor = true;
            ResetCountersButton.Click += ResetCounters;

            showReceiveCheck.AutoSize = true;
            showReceiveCheck.Checked = true;
            showReceiveCheck.CheckState = CheckState.Checked;
            showReceiveCheck.FlatStyle = FlatStyle.System;
            showReceiveCheck.Location = new Point(10, 20);
            showReceiveCheck.Name = StringTable.StringDecoder.Decode(10048);
            showReceiveCheck.Size = new Size(78, 17);
            showReceiveCheck.TabIndex = 39;
            showReceiveCheck.Text = StringTable.StringDecoder.Decode(10080);
            showReceiveCheck.UseVisualStyleBackColor = true;

            ReceiveOptionsGroup.BackColor = SystemColors.ActiveBorder;
            ReceiveOptionsGroup.Controls.Add(HexCheck);
            ReceiveOptionsGroup.Controls.Add(TerminalModeButton);
            ReceiveOptionsGroup.Controls.Add(SendEchoCheck);
            ReceiveOptionsGroup.Controls.Add(TimeStampCheck);
            ReceiveOptionsGroup.Controls.Add(WrapLinesCheck);
            ReceiveOptionsGroup.Controls.Add(showReceiveCheck);
            ReceiveOptionsGroup.Controls.Add(packetGapBox);
            ReceiveOptionsGroup.Controls.Add(packetGapLabel);
            ReceiveOptionsGroup.Location = new Point(2, 215);
            ReceiveOptionsGroup.Name = StringTable.StringDecoder.Decode(10092);
            ReceiveOptionsGroup.Size = new Size(161, 163);
            ReceiveOptionsGroup.TabIndex = 40;
            ReceiveOptionsGroup.TabStop = false;
            ReceiveOptionsGroup.Text = StringTable.StringDecoder.Decode(10120);

            HexCheck.AutoSize = true;
            HexCheck.FlatStyle = FlatStyle.System;
            HexCheck.Location = new Point(81, 45);
            HexCheck.Name = StringTable.StringDecoder.Decode(10132);
            HexCheck.Size = new Size(72, 17);
            HexCheck.TabIndex = 6;
            HexCheck.Text = StringTable.StringDecoder.Decode(10162);
            HexCheck.UseVisualStyleBackColor = true;

            TerminalModeButton.FlatStyle = FlatStyle.System;
            TerminalModeButton.Location = new Point(81, 75);
            TerminalModeButton.Name = StringTable.StringDecoder.Decode(10176);
            TerminalModeButton.Size = new Size(69, 24);
            TerminalModeButton.TabIndex = 40;
            TerminalModeButton.Text = StringTable.StringDecoder.Decode(10228);
            TerminalModeButton.UseVisualStyleBackColor = true;
            TerminalModeButton.Click += EnterTerminalMode;

            SendEchoCheck.AutoSize = true;
            SendEchoCheck.FlatStyle = FlatStyle.System;
            SendEchoCheck.Location = new Point(81, 20);
            SendEchoCheck.Name = StringTable.StringDecoder.Decode(10240);
            SendEchoCheck.Size = new Size(78, 17);
            SendEchoCheck.TabIndex = 6;
            SendEchoCheck.Text = StringTable.StringDecoder.Decode(10266);
            SendEchoCheck.UseVisualStyleBackColor = true;

            TimeStampCheck.AutoSize = true;
            TimeStampCheck.Checked = true;
            TimeStampCheck.CheckState = CheckState.Checked;
            TimeStampCheck.FlatStyle = FlatStyle.System;
            TimeStampCheck.Location = new Point(10, 77);
            TimeStampCheck.Name = StringTable.StringDecoder.Decode(10278);
            TimeStampCheck.Size = new Size(66, 17);
            TimeStampCheck.TabIndex = 26;
            TimeStampCheck.Text = StringTable.StringDecoder.Decode(10306);
            TimeStampCheck.UseVisualStyleBackColor = true;

            WrapLinesCheck.AutoSize = true;
            WrapLinesCheck.FlatStyle = FlatStyle.System;
            WrapLinesCheck.Location = new Point(10, 45);
            WrapLinesCheck.Name = StringTable.StringDecoder.Decode(10316);
            WrapLinesCheck.Size = new Size(78, 17);
            WrapLinesCheck.TabIndex = 26;
            WrapLinesCheck.Text = StringTable.StringDecoder.Decode(10334);
            WrapLinesCheck.UseVisualStyleBackColor = true;

            packetGapBox.Location = new Point(92, 111);
            packetGapBox.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            packetGapBox.Minimum = new decimal(new int[] { 3, 0, 0, 0 });
            packetGapBox.Name = StringTable.StringDecoder.Decode(10346);
            packetGapBox.Size = new Size(54, 21);
            packetGapBox.TabIndex = 46;
            HelpToolTip.SetToolTip(packetGapBox, StringTable.StringDecoder.Decode(10384));
            packetGapBox.Value = new decimal(new int[] { 3, 0, 0, 0 });
            packetGapBox.ValueChanged += PacketGapChanged;

            packetGapLabel.AutoSize = true;
            packetGapLabel.Location = new Point(6, 115);
            packetGapLabel.Name = StringTable.StringDecoder.Decode(1368);
            packetGapLabel.Size = new Size(83, 12);
            packetGapLabel.TabIndex = 47;
            packetGapLabel.Text = StringTable.StringDecoder.Decode(10446);

            SendModeGroup.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            SendModeGroup.BackColor = SystemColors.ActiveBorder;
            SendModeGroup.Controls.Add(fileModeRadio);
            SendModeGroup.Controls.Add(queueModeRadio);
            SendModeGroup.Controls.Add(normalModeRadio);
            SendModeGroup.Controls.Add(SendButton);
            SendModeGroup.FlatStyle = FlatStyle.System;
            SendModeGroup.Location = new Point(2, 387);
            SendModeGroup.Name = StringTable.StringDecoder.Decode(10466);
            SendModeGroup.Size = new Size(161, 146);
            SendModeGroup.TabIndex = 41;
            SendModeGroup.TabStop = false;
            SendModeGroup.Text = StringTable.StringDecoder.Decode(10488);

            fileModeRadio.AutoSize = true;
            fileModeRadio.Location = new Point(10, 66);
            fileModeRadio.Name = StringTable.StringDecoder.Decode(10500);
            fileModeRadio.Size = new Size(95, 16);
            fileModeRadio.TabIndex = 13;
            fileModeRadio.Text = StringTable.StringDecoder.Decode(10534);
            fileModeRadio.UseVisualStyleBackColor = true;
            fileModeRadio.CheckedChanged += OnSendModeChanged;

            queueModeRadio.AutoSize = true;
            queueModeRadio.Location = new Point(10, 44);
            queueModeRadio.Name = StringTable.StringDecoder.Decode(10550);
            queueModeRadio.Size = new Size(95, 16);
            queueModeRadio.TabIndex = 13;
            queueModeRadio.Text = StringTable.StringDecoder.Decode(10586);
            queueModeRadio.UseVisualStyleBackColor = true;
            queueModeRadio.CheckedChanged += OnSendModeChanged;

            normalModeRadio.AutoSize = true;
            normalModeRadio.Checked = true;
            normalModeRadio.Location = new Point(10, 22);
            normalModeRadio.Name = StringTable.StringDecoder.Decode(10602);
            normalModeRadio.Size = new Size(95, 16);
            normalModeRadio.TabIndex = 13;
            normalModeRadio.TabStop = true;
            normalModeRadio.Text = StringTable.StringDecoder.Decode(10640);
            normalModeRadio.UseVisualStyleBackColor = true;
            normalModeRadio.CheckedChanged += OnSendModeChanged;

            SendButton.FlatStyle = FlatStyle.System;
            SendButton.Location = new Point(21, 88);
            SendButton.Name = StringTable.StringDecoder.Decode(10656);
            SendButton.Size = new Size(98, 40);
            SendButton.TabIndex = 12;
            SendButton.Text = StringTable.StringDecoder.Decode(7476);
            SendButton.UseVisualStyleBackColor = true;
            SendButton.Click += ToggleSending;

            LoadFileDialog.CheckFileExists = false;
            LoadFileDialog.CheckPathExists = false;
            LoadFileDialog.Title = StringTable.StringDecoder.Decode(10674);

            receiveTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            receiveTextBox.BackColor = Color.FromArgb(255, 255, 192);
            receiveTextBox.ImeMode = ImeMode.NoControl;
            receiveTextBox.Location = new Point(5, 20);
            receiveTextBox.MaxLength = 1048576;
            receiveTextBox.Name = StringTable.StringDecoder.Decode(4248);
            receiveTextBox.ScrollBars = RichTextBoxScrollBars.ForcedVertical;
            receiveTextBox.Size = new Size(620, 327);
            receiveTextBox.TabIndex = 35;
            receiveTextBox.Text = resources.GetString(StringTable.StringDecoder.Decode(10686));
            HelpToolTip.SetToolTip(receiveTextBox, StringTable.StringDecoder.Decode(10720));
            receiveTextBox.MouseDown += ShowReceiveContextMenu;
            receiveTextBox.MouseEnter += UseMainTextBox;

            sentPacketsLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            sentPacketsLabel.BorderStyle = BorderStyle.Fixed3D;
            sentPacketsLabel.Location = new Point(371, 538);
            sentPacketsLabel.Name = StringTable.StringDecoder.Decode(10746);
            sentPacketsLabel.Size = new Size(88, 20);
            sentPacketsLabel.TabIndex = 44;
            sentPacketsLabel.Text = StringTable.StringDecoder.Decode(7390);
            sentPacketsLabel.TextAlign = ContentAlignment.MiddleLeft;
            HelpToolTip.SetToolTip(sentPacketsLabel, StringTable.StringDecoder.Decode(9898));
            sentPacketsLabel.DoubleClick += ResetSentPackets;

            receivedPacketsLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            receivedPacketsLabel.BorderStyle = BorderStyle.Fixed3D;
            receivedPacketsLabel.Location = new Point(274, 538);
            receivedPacketsLabel.Name = StringTable.StringDecoder.Decode(10768);
            receivedPacketsLabel.Size = new Size(88, 20);
            receivedPacketsLabel.TabIndex = 45;
            receivedPacketsLabel.Text = StringTable.StringDecoder.Decode(7376);
            receivedPacketsLabel.TextAlign = ContentAlignment.MiddleLeft;
            HelpToolTip.SetToolTip(receivedPacketsLabel, StringTable.StringDecoder.Decode(9898));
            receivedPacketsLabel.DoubleClick += ResetReceivedPackets;

            topMostPicture.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            topMostPicture.Location = new Point(4, 540);
            topMostPicture.Name = StringTable.StringDecoder.Decode(10790);
            topMostPicture.Size = new Size(18, 18);
            topMostPicture.TabIndex = 38;
            topMostPicture.TabStop = false;
            HelpToolTip.SetToolTip(topMostPicture, StringTable.StringDecoder.Decode(7340));
            topMostPicture.Click += ToggleTopMost;

            fontPicture.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            fontPicture.BackColor = SystemColors.Control;
            fontPicture.Cursor = Cursors.Hand;
            fontPicture.Image = (Image)resources.GetObject(StringTable.StringDecoder.Decode(10806));
            fontPicture.Location = new Point(583, 1);
            fontPicture.Name = StringTable.StringDecoder.Decode(10842);
            fontPicture.Size = new Size(18, 18);
            fontPicture.SizeMode = PictureBoxSizeMode.CenterImage;
            fontPicture.TabIndex = 45;
            fontPicture.TabStop = false;
            HelpToolTip.SetToolTip(fontPicture, StringTable.StringDecoder.Decode(10866));
            fontPicture.Click += ChooseFont;

            resetSettingsPicture.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            resetSettingsPicture.BackColor = SystemColors.Control;
            resetSettingsPicture.Cursor = Cursors.Hand;
            resetSettingsPicture.Image = (Image)resources.GetObject(StringTable.StringDecoder.Decode(10884));
            resetSettingsPicture.Location = new Point(604, 2);
            resetSettingsPicture.Name = StringTable.StringDecoder.Decode(10930);
            resetSettingsPicture.Size = new Size(18, 18);
            resetSettingsPicture.SizeMode = PictureBoxSizeMode.CenterImage;
            resetSettingsPicture.TabIndex = 45;
            resetSettingsPicture.TabStop = false;
            HelpToolTip.SetToolTip(resetSettingsPicture, StringTable.StringDecoder.Decode(10964));
            resetSettingsPicture.Click += ResetAllSettings;

            hiddenFontPicture.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            hiddenFontPicture.BackColor = SystemColors.Control;
            hiddenFontPicture.Cursor = Cursors.Hand;
            hiddenFontPicture.Image = (Image)resources.GetObject(StringTable.StringDecoder.Decode(10980));
            hiddenFontPicture.Location = new Point(604, 2);
            hiddenFontPicture.Name = StringTable.StringDecoder.Decode(11024);
            hiddenFontPicture.Size = new Size(18, 18);
            hiddenFontPicture.SizeMode = PictureBoxSizeMode.Zoom;
            hiddenFontPicture.TabIndex = 45;
            hiddenFontPicture.TabStop = false;
            HelpToolTip.SetToolTip(hiddenFontPicture, StringTable.StringDecoder.Decode(10866));
            hiddenFontPicture.Visible = false;
            hiddenFontPicture.Click += ChooseFont;

            SaveDialog.Title = StringTable.StringDecoder.Decode(11056);

            SaveContextMenu.Items.AddRange(new ToolStripItem[] {
                SaveTextMenuItem,
                SaveMenuSeparator1,
                SaveAsciiMenuItem,
                SaveMenuSeparator2,
                SaveHexMenuItem});
            SaveContextMenu.Name = StringTable.StringDecoder.Decode(11074);
            SaveContextMenu.Size = new Size(209, 82);

            SaveTextMenuItem.Name = StringTable.StringDecoder.Decode(11096);
            SaveTextMenuItem.Size = new Size(208, 22);
            SaveTextMenuItem.Text = StringTable.StringDecoder.Decode(11140);
            SaveTextMenuItem.ToolTipText = StringTable.StringDecoder.Decode(11158);
            SaveTextMenuItem.Click += SaveTextToFile;

            SaveMenuSeparator1.Name = StringTable.StringDecoder.Decode(11182);
            SaveMenuSeparator1.Size = new Size(205, 6);

            SaveAsciiMenuItem.Name = StringTable.StringDecoder.Decode(11222);
            SaveAsciiMenuItem.Size = new Size(208, 22);
            SaveAsciiMenuItem.Text = StringTable.StringDecoder.Decode(11270);
            SaveAsciiMenuItem.ToolTipText = StringTable.StringDecoder.Decode(11294);
            SaveAsciiMenuItem.Click += ExportTextBytes;

            SaveMenuSeparator2.Name = StringTable.StringDecoder.Decode(11344);
            SaveMenuSeparator2.Size = new Size(205, 6);

            SaveHexMenuItem.Name = StringTable.StringDecoder.Decode(11384);
            SaveHexMenuItem.Size = new Size(208, 22);
            SaveHexMenuItem.Text = StringTable.StringDecoder.Decode(11426);
            SaveHexMenuItem.ToolTipText = StringTable.StringDecoder.Decode(11452);
            SaveHexMenuItem.Click += ExportHexBytes;

            MainSplitter.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            MainSplitter.Location = new Point(166, 6);
            MainSplitter.Name = StringTable.StringDecoder.Decode(264);
            MainSplitter.Orientation = Orientation.Horizontal;
            MainSplitter.Panel1.Controls.Add(HomeLink);
            MainSplitter.Panel1.Controls.Add(encodingLabel);
            MainSplitter.Panel1.Controls.Add(TerminalGroup);
            MainSplitter.Panel1.Controls.Add(encodingComboBox);
            MainSplitter.Panel1.Controls.Add(fontPicture);
            MainSplitter.Panel1.Controls.Add(resetSettingsPicture);
            MainSplitter.Panel1.Controls.Add(hiddenFontPicture);
            MainSplitter.Panel1.Controls.Add(ClearReceiveLink);
            MainSplitter.Panel1.Controls.Add(ReceiveLabel);
            MainSplitter.Panel1.Controls.Add(receiveTextBox);
            MainSplitter.Panel1.Controls.Add(SaveLink);
            MainSplitter.Panel2.Controls.Add(sendPanel);
            MainSplitter.Size = new Size(628, 527);
            MainSplitter.SplitterDistance = 352;
            MainSplitter.SplitterWidth = 6;
            MainSplitter.TabIndex = 42;

            HomeLink.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            HomeLink.AutoSize = true;
            HomeLink.Font = new Font(StringTable.StringDecoder.Decode(3012), 9F, FontStyle.Bold, GraphicsUnit.Point, (byte)134);
            HomeLink.LinkColor = Color.Red;
            HomeLink.Location = new Point(524, 5);
            HomeLink.Name = StringTable.StringDecoder.Decode(11476);
            HomeLink.Size = new Size(57, 12);
            HomeLink.TabIndex = 46;
            HomeLink.TabStop = true;
            HomeLink.Text = StringTable.StringDecoder.Decode(11516);
            HomeLink.LinkClicked += OnHomeLinkClicked;

            encodingLabel.AutoSize = true;
            encodingLabel.Location = new Point(216, 5);
            encodingLabel.Name = StringTable.StringDecoder.Decode(11528);
            encodingLabel.Size = new Size(53, 12);
            encodingLabel.TabIndex = 42;
            encodingLabel.Text = StringTable.StringDecoder.Decode(11544);

            TerminalGroup.BackColor = SystemColors.ActiveBorder;
            TerminalGroup.Controls.Add(LineEndingBox);
            TerminalGroup.Controls.Add(ExitTerminalButton);
            TerminalGroup.Controls.Add(terminalInputBox);
            TerminalGroup.Controls.Add(lineEndingLabel);
            TerminalGroup.Controls.Add(SendByLineCheck);
            TerminalGroup.Controls.Add(LocalEchoCheck);
            TerminalGroup.Location = new Point(332, 45);
            TerminalGroup.Name = StringTable.StringDecoder.Decode(11556);
            TerminalGroup.Size = new Size(161, 223);
            TerminalGroup.TabIndex = 43;
            TerminalGroup.TabStop = false;
            TerminalGroup.Text = StringTable.StringDecoder.Decode(11596);

            LineEndingBox.DropDownStyle = ComboBoxStyle.DropDownList;
            LineEndingBox.FormattingEnabled = true;
            LineEndingBox.Items.AddRange(new object[] {
                StringTable.StringDecoder.Decode(11612),
                StringTable.StringDecoder.Decode(11624),
                StringTable.StringDecoder.Decode(11644),
                StringTable.StringDecoder.Decode(11660),
                StringTable.StringDecoder.Decode(11686),
                StringTable.StringDecoder.Decode(11712)});
            LineEndingBox.Location = new Point(15, 144);
            LineEndingBox.Name = StringTable.StringDecoder.Decode(11728);
            LineEndingBox.Size = new Size(140, 20);
            LineEndingBox.TabIndex = 41;
            LineEndingBox.SelectedIndexChanged += OnLineEndingChanged;

            ExitTerminalButton.FlatStyle = FlatStyle.System;
            ExitTerminalButton.Location = new Point(13, 21);
            ExitTerminalButton.Name = StringTable.StringDecoder.Decode(11756);
            ExitTerminalButton.Size = new Size(140, 37);
            ExitTerminalButton.TabIndex = 40;
            ExitTerminalButton.Text = StringTable.StringDecoder.Decode(11808);
            ExitTerminalButton.UseVisualStyleBackColor = true;
            ExitTerminalButton.Click += ExitTerminalMode;

            terminalInputBox.Location = new Point(15, 170);
            terminalInputBox.Name = StringTable.StringDecoder.Decode(11824);
            terminalInputBox.Size = new Size(140, 21);
            terminalInputBox.TabIndex = 29;
            terminalInputBox.Text = StringTable.StringDecoder.Decode(11850);
            terminalInputBox.Visible = false;

            lineEndingLabel.AutoSize = true;
            lineEndingLabel.Location = new Point(13, 129);
            lineEndingLabel.Name = StringTable.StringDecoder.Decode(11862);
            lineEndingLabel.Size = new Size(89, 12);
            lineEndingLabel.TabIndex = 28;
            lineEndingLabel.Text = StringTable.StringDecoder.Decode(11880);

            SendByLineCheck.AutoSize = true;
            SendByLineCheck.FlatStyle = FlatStyle.System;
            SendByLineCheck.Location = new Point(15, 100);
            SendByLineCheck.Name = StringTable.StringDecoder.Decode(11898);
            SendByLineCheck.Size = new Size(102, 17);
            SendByLineCheck.TabIndex = 27;
            SendByLineCheck.Text = StringTable.StringDecoder.Decode(11930);
            SendByLineCheck.UseVisualStyleBackColor = true;

            LocalEchoCheck.AutoSize = true;
            LocalEchoCheck.Checked = true;
            LocalEchoCheck.CheckState = CheckState.Checked;
            LocalEchoCheck.FlatStyle = FlatStyle.System;
            LocalEchoCheck.Location = new Point(15, 77);
            LocalEchoCheck.Name = StringTable.StringDecoder.Decode(11946);
            LocalEchoCheck.Size = new Size(78, 17);
            LocalEchoCheck.TabIndex = 27;
            LocalEchoCheck.Text = StringTable.StringDecoder.Decode(11976);
            LocalEchoCheck.UseVisualStyleBackColor = true;

            encodingComboBox.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            encodingComboBox.AutoCompleteSource = AutoCompleteSource.ListItems;
            encodingComboBox.FormattingEnabled = true;
            encodingComboBox.Location = new Point(275, 1);
            encodingComboBox.Name = StringTable.StringDecoder.Decode(11988);
            encodingComboBox.Size = new Size(219, 20);
            encodingComboBox.TabIndex = 41;
            encodingComboBox.SelectedIndexChanged += OnEncodingSelected;

            ClearReceiveLink.AutoSize = true;
            ClearReceiveLink.Font = new Font(StringTable.StringDecoder.Decode(3012), 9F, FontStyle.Bold, GraphicsUnit.Point, (byte)134);
            ClearReceiveLink.Location = new Point(56, 4);
            ClearReceiveLink.Name = StringTable.StringDecoder.Decode(12030);
            ClearReceiveLink.Size = new Size(84, 12);
            ClearReceiveLink.TabIndex = 34;
            ClearReceiveLink.TabStop = true;
            ClearReceiveLink.Text = StringTable.StringDecoder.Decode(12064);
            ClearReceiveLink.LinkClicked += ClearReceiveBox;

            ReceiveLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            ReceiveLabel.AutoSize = true;
            ReceiveLabel.BackColor = Color.Transparent;
            ReceiveLabel.Location = new Point(3, 4);
            ReceiveLabel.Name = StringTable.StringDecoder.Decode(12082);
            ReceiveLabel.Size = new Size(53, 12);
            ReceiveLabel.TabIndex = 32;
            ReceiveLabel.Text = StringTable.StringDecoder.Decode(12098);
            ReceiveLabel.TextAlign = ContentAlignment.MiddleCenter;

            SaveLink.AutoSize = true;
            SaveLink.Font = new Font(StringTable.StringDecoder.Decode(3012), 9F, FontStyle.Bold, GraphicsUnit.Point, (byte)134);
            SaveLink.LinkColor = Color.Blue;
            SaveLink.Location = new Point(153, 4);
            SaveLink.Name = StringTable.StringDecoder.Decode(12110);
            SaveLink.Size = new Size(57, 12);
            SaveLink.TabIndex = 33;
            SaveLink.TabStop = true;
            SaveLink.Text = StringTable.StringDecoder.Decode(12136);
            SaveLink.LinkClicked += SaveLinkClicked;
            SaveLink.Enter += SaveLinkEnter;

            sendPanel.Controls.Add(sendContentBox);
            sendPanel.Controls.Add(AutoSendCheck);
            sendPanel.Controls.Add(ClearSendLink);
            sendPanel.Controls.Add(SendLabel);
            sendPanel.Controls.Add(openFileLink);
            sendPanel.Dock = DockStyle.Fill;
            sendPanel.Location = new Point(0, 0);
            sendPanel.Name = StringTable.StringDecoder.Decode(4336);
            sendPanel.Size = new Size(628, 169);
            sendPanel.TabIndex = 36;

            sendContentBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            sendContentBox.Location = new Point(3, 17);
            sendContentBox.MaxLength = 0;
            sendContentBox.Multiline = true;
            sendContentBox.Name = StringTable.StringDecoder.Decode(4772);
            sendContentBox.ScrollBars = ScrollBars.Vertical;
            sendContentBox.Size = new Size(622, 149);
            sendContentBox.TabIndex = 32;
            sendContentBox.KeyDown += SendContentKeyDown;
            sendContentBox.KeyPress += SendContentKeyPress;
            sendContentBox.MouseDown += ShowSendContentContextMenu;
            sendContentBox.MouseEnter += HandleNoOp;

            AutoSendCheck.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            AutoSendCheck.AutoSize = true;
            AutoSendCheck.FlatStyle = FlatStyle.System;
            AutoSendCheck.Location = new Point(535, 0);
            AutoSendCheck.Name = StringTable.StringDecoder.Decode(4854);
            AutoSendCheck.Size = new Size(90, 17);
            AutoSendCheck.TabIndex = 8;
            AutoSendCheck.Text = StringTable.StringDecoder.Decode(12148);
            AutoSendCheck.UseVisualStyleBackColor = true;

            ClearSendLink.AutoSize = true;
            ClearSendLink.Font = new Font(StringTable.StringDecoder.Decode(3012), 9F, FontStyle.Bold, GraphicsUnit.Point, (byte)134);
            ClearSendLink.Location = new Point(62, 2);
            ClearSendLink.Name = StringTable.StringDecoder.Decode(4904);
            ClearSendLink.Size = new Size(84, 12);
            ClearSendLink.TabIndex = 35;
            ClearSendLink.TabStop = true;
            ClearSendLink.Text = StringTable.StringDecoder.Decode(4932);
            ClearSendLink.LinkClicked += ClearSendBox;

            SendLabel.AutoSize = true;
            SendLabel.BackColor = Color.Transparent;
            SendLabel.Location = new Point(3, 2);
            SendLabel.Name = StringTable.StringDecoder.Decode(4950);
            SendLabel.Size = new Size(53, 12);
            SendLabel.TabIndex = 33;
            SendLabel.Text = StringTable.StringDecoder.Decode(4966);
            SendLabel.TextAlign = ContentAlignment.MiddleCenter;

            openFileLink.AutoSize = true;
            openFileLink.Font = new Font(StringTable.StringDecoder.Decode(3012), 9F, FontStyle.Bold, GraphicsUnit.Point, (byte)134);
            openFileLink.LinkColor = Color.Blue;
            openFileLink.Location = new Point(161, 2);
            openFileLink.Name = StringTable.StringDecoder.Decode(12162);
            openFileLink.Size = new Size(57, 12);
            openFileLink.TabIndex = 34;
            openFileLink.TabStop = true;
            openFileLink.Text = StringTable.StringDecoder.Decode(12180);
            openFileLink.LinkClicked += OpenFileForView;

            CheckUpdateButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            CheckUpdateButton.BackColor = Color.Red;
            CheckUpdateButton.FlatStyle = FlatStyle.Popup;
            CheckUpdateButton.Font = new Font(StringTable.StringDecoder.Decode(3012), 9F, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            CheckUpdateButton.Location = new Point(725, 536);
            CheckUpdateButton.Name = StringTable.StringDecoder.Decode(12192);
            CheckUpdateButton.Size = new Size(64, 24);
            CheckUpdateButton.TabIndex = 43;
            CheckUpdateButton.Text = StringTable.StringDecoder.Decode(12220);
            CheckUpdateButton.UseVisualStyleBackColor = false;
            CheckUpdateButton.Click += OnOpenHomePage;

            toolsGroup.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            toolsGroup.BackColor = Color.Silver;
            toolsGroup.Controls.Add(AsciiToHexButton);
            toolsGroup.Controls.Add(CreateGuidButton);
            toolsGroup.Controls.Add(ManualButton);
            toolsGroup.Controls.Add(AsciiTableButton);
            toolsGroup.Controls.Add(BaseConversionButton);
            toolsGroup.Location = new Point(795, 2);
            toolsGroup.Name = StringTable.StringDecoder.Decode(362);
            toolsGroup.Size = new Size(134, 528);
            toolsGroup.TabIndex = 46;
            toolsGroup.TabStop = false;
            toolsGroup.Text = StringTable.StringDecoder.Decode(12230);

            CreateGuidButton.Location = new Point(5, 89);
            CreateGuidButton.Name = StringTable.StringDecoder.Decode(12242);
            CreateGuidButton.Size = new Size(124, 28);
            CreateGuidButton.TabIndex = 48;
            CreateGuidButton.Text = StringTable.StringDecoder.Decode(12280);
            CreateGuidButton.UseVisualStyleBackColor = true;
            CreateGuidButton.Click += OnOpenCreateGuid;

            ManualButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            ManualButton.BackColor = Color.FromArgb(0, 192, 0);
            ManualButton.Location = new Point(5, 494);
            ManualButton.Name = StringTable.StringDecoder.Decode(12304);
            ManualButton.Size = new Size(124, 28);
            ManualButton.TabIndex = 47;
            ManualButton.Text = StringTable.StringDecoder.Decode(12352);
            ManualButton.UseVisualStyleBackColor = false;
            ManualButton.Click += OnOpenManual;

            AsciiTableButton.Location = new Point(5, 53);
            AsciiTableButton.Name = StringTable.StringDecoder.Decode(12378);
            AsciiTableButton.Size = new Size(124, 28);
            AsciiTableButton.TabIndex = 43;
            AsciiTableButton.Text = StringTable.StringDecoder.Decode(8056);
            AsciiTableButton.UseVisualStyleBackColor = true;
            AsciiTableButton.Click += OnOpenMaterialReading;

            BaseConversionButton.Location = new Point(5, 20);
            BaseConversionButton.Name = StringTable.StringDecoder.Decode(12438);
            BaseConversionButton.Size = new Size(124, 28);
            BaseConversionButton.TabIndex = 42;
            BaseConversionButton.Text = StringTable.StringDecoder.Decode(12478);
            BaseConversionButton.UseVisualStyleBackColor = true;
            BaseConversionButton.Click += OnOpenBaseConversion;

            AsciiToHexButton.Location = new Point(5, 126);
            AsciiToHexButton.Name = StringTable.StringDecoder.Decode(12496);
            AsciiToHexButton.Size = new Size(124, 28);
            AsciiToHexButton.TabIndex = 49;
            AsciiToHexButton.Text = StringTable.StringDecoder.Decode(178);
            AsciiToHexButton.UseVisualStyleBackColor = true;
            AsciiToHexButton.Click += OnOpenAsciiToHex;

            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(224, 224, 224);
            ClientSize = new Size(931, 561);
            Controls.Add(toolsGroup);
            Controls.Add(sentPacketsLabel);
            Controls.Add(receivedPacketsLabel);
            Controls.Add(CheckUpdateButton);
            Controls.Add(SendModeGroup);
            Controls.Add(topMostPicture);
            Controls.Add(portStatusLabel);
            Controls.Add(sentBytesLabel);
            Controls.Add(ExitButton);
            Controls.Add(MainSplitter);
            Controls.Add(ReceiveOptionsGroup);
            Controls.Add(receivedBytesLabel);
            Controls.Add(AboutButton);
            Controls.Add(ResetCountersButton);
            Controls.Add(portGroup);
            Icon = (Icon)resources.GetObject(StringTable.StringDecoder.Decode(420));
            MinimumSize = new Size(768, 500);
            Name = StringTable.StringDecoder.Decode(12528);
            StartPosition = FormStartPosition.CenterScreen;
            Text = StringTable.StringDecoder.Decode(12546);
            FormClosing += OnFormClosing;
            Load += OnFormLoad;

            portGroup.ResumeLayout(false);
            portGroup.PerformLayout();
            ((ISupportInitialize)statusPicture).EndInit();
            ReceiveContextMenu.ResumeLayout(false);
            ReceiveOptionsGroup.ResumeLayout(false);
            ReceiveOptionsGroup.PerformLayout();
            ((ISupportInitialize)packetGapBox).EndInit();
            SendModeGroup.ResumeLayout(false);
            SendModeGroup.PerformLayout();
            ((ISupportInitialize)topMostPicture).EndInit();
            ((ISupportInitialize)fontPicture).EndInit();
            ((ISupportInitialize)resetSettingsPicture).EndInit();
            ((ISupportInitialize)hiddenFontPicture).EndInit();
            SaveContextMenu.ResumeLayout(false);
            MainSplitter.Panel1.ResumeLayout(false);
            MainSplitter.Panel1.PerformLayout();
            MainSplitter.Panel2.ResumeLayout(false);
            ((ISupportInitialize)MainSplitter).EndInit();
            MainSplitter.ResumeLayout(false);
            TerminalGroup.ResumeLayout(false);
            TerminalGroup.PerformLayout();
            sendPanel.ResumeLayout(false);
            sendPanel.PerformLayout();
            toolsGroup.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
