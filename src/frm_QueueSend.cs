/*
 * Keeps a queue of send entries in a grid, where the user can add, edit, reorder, enable and
 * delete them, and gives the enabled ones to a caller as CSendParam objects. Each row holds an
 * index, a title button, an enable flag, a colon-separated parameter string and the data.
 * GetSendList and single-row clicks turn the parameter and data cells into CSendParam through
 * CreateSendParam. GetQueueListText writes the rows as text and LoadQueueList parses that text
 * back; the text is stored in application settings on close and in UTF-16 files that start with a
 * fixed header line. An edit panel in the upper split half builds a new row from the hex flag,
 * mode and delay inputs, and hiding that panel raises ParamSetClosed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using mibeRex.Properties;
using System.IO;

namespace mibeRex
{
    /// <summary>
    /// 发送框窗口
    /// </summary>
    public class frm_QueueSend : Form
        , ISendForm
    {
        #region ISendForm 接口、代理、事件

        /// <summary>
        /// Signature of ManualSendEvent, which carries one row's CSendParam when its title cell is
        /// clicked.
        /// </summary>
        public delegate void ManualSendEventHandler(object sender, ManualSendEventArgs e);

        /// <summary>
        /// 点击发送事件
        /// </summary>
        public event ManualSendEventHandler ManualSendEvent;
        /// <summary>
        /// 打开窗口事件
        /// </summary>
        public event EventHandler ParamSetOpened;
        /// <summary>
        /// 关闭窗口事件
        /// </summary>
        public event EventHandler ParamSetClosed;

        #endregion ISendForm 接口、代理、事件

        #region ISendForm 接口数据
        /// <summary>
        /// 获取发送窗口高度
        /// </summary>
        public int ParamSetHeight
        {
            // Fixed height reported to the host; it equals the 100-pixel height given to editPanel
            // in InitializeComponent.
            get { return 100; }
        }

        /// <summary>
        /// Builds the send list in grid order from the rows whose enable cell is true. Each
        /// parameter string is parsed by CreateSendParam. The enable cell is cast straight to bool,
        /// so every row must hold a bool there. The rows added by this class do, because they set
        /// it from a bool, Convert.ToBoolean or sendobject.Enable.
        /// </summary>
        public List<CSendParam> GetSendList()
        {
            List<CSendParam> list = new List<CSendParam>();
            // Rows are visited top to bottom, so the move up and move down buttons decide the send
            // order.
            foreach (DataGridViewRow row in queueGridView.Rows)
            {
                if (((bool)row.Cells[enableColumnIndex].Value) == true)
                {
                    CSendParam item = CreateSendParam(row.Cells[parameterColumnIndex].Value.ToString(), row.Cells[dataColumnIndex].Value.ToString());
                    list.Add(item);
                }
            }

            return list;
        }

        /// <summary>
        /// The queue is reported as a single pass; the host gets no repeat count from this form.
        /// </summary>
        public int LoopCount
        {
            get { return 1; }
        } 

        private bool editEnable;

        /// <summary>
        /// 获取或设置编辑是否可用。
        /// </summary>
        public bool EditEnable
        {
            get { return editEnable; }
            // Setting this also enables or disables the whole form, so every button and the grid
            // follow it.
            set { editEnable = value; this.Enabled = value; }
        }
        #endregion

        /// <summary>
        /// Ratio of splitter distance to container height, taken once in the Load handler before
        /// Panel1 is collapsed.
        /// </summary>
        private double splitterRatio;

        /// <summary>
        /// Column positions inside queueGridView. They must match the column order in
        /// InitializeComponent: index 0, title 1, enable 2, parameter 3, data 4.
        /// </summary>
        private readonly int enableColumnIndex = 2;
        private readonly int parameterColumnIndex = 3;
        private readonly int dataColumnIndex = 4;

        /// <summary>
        /// Opaque header line. saveButton_Click writes it as the first line of a saved file, and
        /// loadButton_Click accepts a file whose first line equals it exactly.
        /// </summary>
        private readonly string fileHeader = "FF:fe:0A:64:5F:B9!00:2b:0A:64:5F:B9*4*0*00:53:7A*1!00:30:0A:64:5F:B9*0*0*00:00:7A*35!00:42:0A:64:5F:B9*0*0*aA:bB:04:10:20:73:83:13:58:18:08:28:fe:28:2e:88:08*1!00:43:0A:64:5F:B9*0*0*00:00:F7*35!00:4a:0A:64:5F:B9*0*0*41:42:43:44:45:46:47:48:49:4a:4b:4c:4d:4e:4f:50:51:52:53:54:55:56:57:58:59:5a:5b:5c:5d:5e:60:61:62:63:64:65:66:67:68:69:6a:6b:6c:6d:6e:6f:70:71:72:73:74:75:76:77:78:79:7a:7b:7d:7e:00*1!00:4d:0A:64:5F:B9*0*0*41:42:43:44:45:46:47:48:49:4a:4b:4c:4d:4e:4f:50:51:52:53:54:55:56:57:58:59:5a:5b:5c:5d:5e:60:61:62:63:64:65:66:67:68:69:6a:6b:6c:6d:6e:6f:70:71:72:73:74:75:76:77:78:79:7a:7b:7d:7e:00*1!00:52:0A:64:5F:B9*0*0*77:55:12:77:50:59:45:69:60:57:26:43:35:57:76:32:37:42:54:23:72:35:42:68:34:e6:34:38:34:43:22:24:25:29:2a:2e:54:52:12:19:25:67:34:37:58:54:77:47:e4:88:56:42:54:75:28:76:58:33:07:98:68:29:88:82:90:10:64:55:79:86:88:12:32:46:97:54:32:64:58:43:21:89*1!00:53:0A:64:5F:B9*0*3*67:88:54:35:92:38:35:86:34:26:55:43:68:61:48:78:78:26:56:58:31:26:30:18:96:16:17:56:45:23:62:48:35:63:14:43:18:16:13:61:81:33:35:52:54:61:62:35:32:53:09:53:15:39:07:01:14:4e:00*1!00:54:0A:64:5F:B9*0*0*23:46:23:01:57:45:33:68:98:38:65:83:45:32:15:69:12:36:34:02:76:12:25:37:34:79:35:17:36:18:34:62:84:17:66:26:85:65:74:76:34:82:48:67:57:36:74:32:46:76:25:43:16:89:68:59:31*1!";

        private System.ComponentModel.IContainer components;
        private SplitContainer splitContainer;
        private Panel listPanel;
        private Button moveDownButton;
        private Button moveUpButton;
        private Button deleteButton;
        private Button addButton;
        internal Label hintLabel;
        /// <summary>
        /// Read-only, single-select, full-row grid, so clicks are handled by code instead of by
        /// cell editing.
        /// </summary>
        private DataGridView queueGridView;
        private Panel editPanel;
        private LinkLabel recommendLink;
        private Button sendButton;
        private Button inputButton;
        private Label continuousLabel;
        private NumericUpDown delayNumericUpDown;
        private ComboBox sendModeComboBox;
        private TextBox contentTextBox;
        private Label checkLabel;
        private Label sendModeLabel;
        internal LinkLabel crcLink;
        internal CheckBox hexCheckBox;
        private ToolTip toolTip;
        private Button loadButton;
        private Button saveButton;
        private DataGridViewTextBoxColumn indexColumn;
        private DataGridViewButtonColumn titleColumn;
        private DataGridViewCheckBoxColumn enableColumn;
        private DataGridViewTextBoxColumn parameterColumn;
        private DataGridViewTextBoxColumn dataColumn;

        /// <summary>
        /// 初始化发送框窗口
        /// </summary>
        public frm_QueueSend()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 加载数据
        /// </summary>
        public void LoadConfig()
        {
            // Settings values replace the defaults that the Load handler set just before this
            // call.
            this.hexCheckBox.Checked = mibeRex.Properties.Settings.Default.queueHexSend;
            this.sendModeComboBox.SelectedIndex = mibeRex.Properties.Settings.Default.queueSendMode;
            // The queue rows are rebuilt from the stored text in the format written by
            // GetQueueListText.
            LoadQueueList(Settings.Default.queueList);
            this.delayNumericUpDown.Value = mibeRex.Properties.Settings.Default.queueDelayTime;
            this.contentTextBox.Text = mibeRex.Properties.Settings.Default.queueContent;
        }
        /// <summary>
        /// 保存自身数据，并不保存根窗口配置数据
        /// </summary>
        public void SaveConfig()
        {
            //获得发送列表
            Settings.Default.queueList = GetQueueListText();
            // The NumericUpDown value is a decimal; it is truncated to int for the setting.
            Settings.Default.queueDelayTime = (int)this.delayNumericUpDown.Value;
            Settings.Default.queueHexSend = this.hexCheckBox.Checked;
            Settings.Default.queueSendMode = this.sendModeComboBox.SelectedIndex;
            Settings.Default.queueContent = this.contentTextBox.Text;
            // Persists every queue setting at once; SaveConfig is called from FormClosing, so
            // closing the form keeps the current queue.
            Settings.Default.Save();
        }
        #region 处理界面UI事件

        /// <summary>
        /// Sets defaults first and then calls LoadConfig, so stored settings win wherever they
        /// exist.
        /// </summary>
        private void frm_QueueSend_Load(object sender, EventArgs e)
        {
            // 默认加载配置
            this.splitterRatio = this.splitContainer.SplitterDistance
                / (double)this.splitContainer.Height;
            // Starts with the edit half hidden, so only the list panel shows; OnParamSetOpened
            // expands it again.
            this.splitContainer.Panel1Collapsed = true;
            this.hexCheckBox.Checked = true;
            this.sendModeComboBox.SelectedIndex = 0;
            this.delayNumericUpDown.Value = 10;
            // 加载配置
            this.LoadConfig();
        }

        private void frm_QueueSend_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.SaveConfig();
        }

        /// <summary>
        /// 手动创建新的发送框
        /// </summary>
        private void addButton_Click(object sender, EventArgs e)
        {
            // The parent's TopMost flag is cleared while the modal dialog is open, so the parent
            // cannot cover the dialog, and it is restored afterwards.
            bool topMost = this.ParentForm.TopMost;
            this.ParentForm.TopMost = false;

            frm_QueueSetting win = new frm_QueueSetting();

            if (win.ShowDialog() == DialogResult.OK)
            {
                QueueSendObject sendobject = win.SendObject;

                object[] value = new object[this.queueGridView.ColumnCount];
                // The new index equals the current row count, so appending keeps column 0 equal to
                // the row position, and deleteButton_Click relies on that.
                value[0] = this.queueGridView.Rows.Count;
                value[1] = sendobject.Title;
                value[2] = sendobject.Enable;
                // The dialog's Mode value goes into the parameter column, which GetSendList and
                // CreateSendParam later split on ':'.
                value[3] = sendobject.Mode;
                value[4] = sendobject.Content;

                this.queueGridView.Rows.Add(value);
            }
            // The dialog is disposed on both the OK and the cancel path.
            win.Dispose();
            this.ParentForm.TopMost = topMost;
        }
        /// <summary>
        /// 切换显示模式
        /// </summary>
        private void sendButton_Click(object sender, EventArgs e)
        {
            // Restores the list toolbar and hides the edit panel, then collapses the edit half
            // through OnParamSetClosed.
            this.addButton.Image = Resources.round_plus;
            moveDownButton.Enabled = true;
            addButton.Enabled = true;
            moveUpButton.Enabled = true;
            deleteButton.Enabled = true;
            this.editPanel.Visible = false;
            OnParamSetClosed(sender, e);
        }
        /// <summary>
        /// 发送数据
        /// </summary>
        private void inputButton_Click(object sender, EventArgs e)
        {
            // An empty content box is rejected before a CSendParam is built.
            if (this.contentTextBox.Text == string.Empty)
            {
                MessageBox.Show("没有设置需要发送的数据", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else 
            {
                try
                {
                    // ASCII is the default format and the hex checkbox switches it to Hex; the
                    // combo index is cast directly to SendParamMode.
                    SendParamFormat format = SendParamFormat.ASCII;
                    if (hexCheckBox.Checked)
                    {
                        format = SendParamFormat.Hex;
                    }
                    // The CSendParam constructor may throw on content it cannot accept, and the
                    // catch below reports that in a message box without adding a row.
                    CSendParam item = new CSendParam(format,
                              (SendParamMode)this.sendModeComboBox.SelectedIndex, Convert.ToInt32(this.delayNumericUpDown.Value),
                                this.contentTextBox.Text);

                    object[] value = new object[this.queueGridView.ColumnCount];
                    value[0] = this.queueGridView.Rows.Count;
                    // A row entered here gets "*" as its title and starts enabled.
                    value[1] = "*";
                    value[2] = true;
                    // ParameterString is stored in the parameter column so that CreateSendParam
                    // can rebuild the same parameters later.
                    value[3] = item.ParameterString;
                    value[4] = item.Data;

                    this.queueGridView.Rows.Add(value);

                    // Clicking the send button programmatically hides the edit panel after the row
                    // is added.
                    this.sendButton.PerformClick();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, Application.ProductName,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void deleteButton_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.queueGridView.SelectedRows == null)
                {
                    return;
                }

                if (this.queueGridView.SelectedRows.Count <= 0)
                {
                    return;
                }

                DataGridViewRow curRow = this.queueGridView.SelectedRows[0];
                // The removed row's stored index, not its grid position, is where renumbering
                // starts. Example: with rows 0 to 3, deleting index 1 leaves three rows, and
                // positions 1 and 2 get the values 1 and 2.
                int i = System.Convert.ToInt32(curRow.Cells[0].Value);

                // The row is removed before renumbering, so the loop below covers only the rows
                // that moved up.
                this.queueGridView.Rows.RemoveAt(curRow.Index);

                for (; i < this.queueGridView.Rows.Count; i++)
                {
                    this.queueGridView.Rows[i].Cells[0].Value = i;
                }
            }
            catch (Exception ex)
            {
                // Errors here are written to the console only; no dialog is shown.
                Console.WriteLine(ex.ToString());
            }
        }

        private void moveUpButton_Click(object sender, EventArgs e)
        {
            if (this.queueGridView.SelectedRows == null)
            {
                return;
            }

            if (this.queueGridView.SelectedRows.Count <= 0)
            {
                return;
            }
            DataGridViewRow current_row = this.queueGridView.SelectedRows[0];

            // The first row cannot move up.
            if (current_row.Index <= 0)
            {
                return;
            }

            DataGridViewRow pre_row = this.queueGridView.Rows[current_row.Index - 1];

            // Only columns 1 and later are swapped, and column 0 stays, so the index numbers
            // remain 0, 1, 2 and so on after the move.
            for (int i = 1; i < this.queueGridView.Columns.Count; i++)
            {
                object temp = current_row.Cells[i].Value;
                current_row.Cells[i].Value = pre_row.Cells[i].Value;
                pre_row.Cells[i].Value = temp;
            }
            // MultiSelect is off, so selecting the previous row moves the selection with the item
            // and a repeated click keeps moving it.
            pre_row.Selected = true;

        }

        private void moveDownButton_Click(object sender, EventArgs e)
        {

            if (this.queueGridView.SelectedRows == null)
            {
                return;
            }

            if (this.queueGridView.SelectedRows.Count <= 0)
            {
                return;
            }
            DataGridViewRow current_row = this.queueGridView.SelectedRows[0];

            // The last row cannot move down.
            if (current_row.Index >= this.queueGridView.Rows.Count - 1)
            {
                return;
            }

            DataGridViewRow next_row = this.queueGridView.Rows[current_row.Index + 1];

            // The swap is the same as in moveUpButton_Click, with the next row as the partner; the
            // index column stays in place.
            for (int i = 1; i < this.queueGridView.Columns.Count; i++)
            {
                object temp = current_row.Cells[i].Value;
                current_row.Cells[i].Value = next_row.Cells[i].Value;
                next_row.Cells[i].Value = temp;
            }
            next_row.Selected = true;

        }

        /// <summary>
        /// Empties the content box.
        /// </summary>
        private void ClearContentLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.contentTextBox.Clear();
        }

        /// <summary>
        /// The recommend link only empties the content box.
        /// </summary>
        private void recommendLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.contentTextBox.Clear();
        }

        /// <summary>
        /// Computes check data for the current content in a modal frm_DataCheck and appends the
        /// result when the user confirms. Nothing happens when the content box is empty.
        /// </summary>
        private void crcLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                if (this.contentTextBox.Text != string.Empty)
                {
                    bool isHex = this.hexCheckBox.Checked;
                    frm_DataCheck checkForm = new frm_DataCheck();
                    // The hex flag is read once and passed to the check form, so the computed
                    // result and the way it is appended use the same mode.
                    checkForm.CalculateCheckData(this.contentTextBox.Text, isHex);

                    if (checkForm.ShowDialog() == DialogResult.OK)
                    {
                        if (isHex)
                        {
                            // In hex mode the result goes through a Hex CSendParam, and its Data
                            // is what gets appended; otherwise the raw CrcResult is appended.
                            CSendParam param = new CSendParam(SendParamFormat.Hex,
                                SendParamMode.SendAfterLastSend, 0, checkForm.CrcResult);
                            this.contentTextBox.AppendText(string.Format("{0}", param.Data));
                        }
                        else
                        {
                            this.contentTextBox.AppendText(string.Format("{0}", checkForm.CrcResult));
                        }
                    }
                    checkForm.Dispose();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void queueGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks report -1 for the row or column and are ignored.
            if (e.ColumnIndex < 0 || e.RowIndex < 0)
            {
                return;
            }

            DataGridViewRow row = this.queueGridView.Rows[e.RowIndex];

            // Clicking the title button sends only this row at once. The stored mode and delay are
            // replaced by SendAfterLastSend and 0, so the send does not wait.
            if (e.ColumnIndex == 1)
            {
                CSendParam param = CreateSendParam(row.Cells[parameterColumnIndex].Value.ToString(),
                    row.Cells[dataColumnIndex].Value.ToString());
                param.Mode = SendParamMode.SendAfterLastSend;
                param.DelayTime = 0;

                // No handler means the click does nothing; a send needs a subscriber.
                if (this.ManualSendEvent != null)
                {
                    this.ManualSendEvent.Invoke(this, new ManualSendEventArgs(param));
                }
            }
            else if (e.ColumnIndex == enableColumnIndex)
            {
                // The grid is ReadOnly, so a checkbox click does not change the value by itself;
                // the flag is flipped here.
                row.Cells[e.ColumnIndex].Value = !Convert.ToBoolean(row.Cells[e.ColumnIndex].Value);
            }
        }

        private void queueGridView_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.ColumnIndex < 0 || e.RowIndex < 0)
            {
                return;
            }

            if (e.RowIndex >= this.queueGridView.RowCount)
            {
                return;
            }

            // Title and enable cells are left to the single-click handler, so double-clicking them
            // opens no editor.
            if (e.ColumnIndex == 1 || e.ColumnIndex == enableColumnIndex)
            {
                return;
            }

            DataGridViewRow row = this.queueGridView.Rows[e.RowIndex];
            // A copy of all five cell values is given to the edit dialog.
            object[] values = new object[row.Cells.Count];
            for (int i = 0; i < values.Length; i++)
            {
                values[i] = row.Cells[i].Value;
            }

            bool topMost = this.ParentForm.TopMost;
            this.ParentForm.TopMost = false;

            frm_QueueSetting win = new frm_QueueSetting(values);
            if (win.ShowDialog() == DialogResult.OK)
            {
                QueueSendObject sendobject = win.SendObject;
                // On OK, columns 1 to 4 are overwritten and the index column stays.
                row.Cells[1].Value = sendobject.Title;
                row.Cells[enableColumnIndex].Value = sendobject.Enable;
                row.Cells[parameterColumnIndex].Value = sendobject.Mode;
                row.Cells[dataColumnIndex].Value = sendobject.Content;
            }
            win.Dispose();
            this.ParentForm.TopMost = topMost;
        }
        #endregion 处理界面UI事件

        #region 事件触发
        /// <summary>
        /// Shows the edit half with a fixed splitter distance of 59 pixels, then raises
        /// ParamSetOpened with the caller's sender and arguments.
        /// </summary>
        private void OnParamSetOpened(object sender, EventArgs e)
        {
            splitContainer.Panel1Collapsed = false;
            this.splitContainer.SplitterDistance = 59;
            if (this.ParamSetOpened != null)
            {
                this.ParamSetOpened.Invoke(sender, e);
            }
        }

        /// <summary>
        /// Collapses the edit half and raises ParamSetClosed.
        /// </summary>
        private void OnParamSetClosed(object sender, EventArgs e)
        {
            this.splitContainer.Panel1Collapsed = true;
            if (this.ParamSetClosed != null)
            {
                this.ParamSetClosed.Invoke(sender, e);
            }
        }
        #endregion 事件触发

        /// <summary>
        /// Splits the parameter text on char 58, the ASCII colon, into format, mode and delay.
        /// Example: "1:0:10" gives (SendParamFormat)1, (SendParamMode)0 and a delay of 10. Fewer
        /// than three parts or a non-number part makes Convert or the indexing throw.
        /// </summary>
        private CSendParam CreateSendParam(string parameter, string data)
        {
            string[] values = parameter.Split(new char[] { (char)58 });
            CSendParam sendParam = new CSendParam((SendParamFormat)Convert.ToInt32(values[0]),
                (SendParamMode)Convert.ToInt32(values[1]), Convert.ToInt32(values[2]), data);
            return sendParam;
        }
        #region 数据存储



        private void LoadQueueList(string text)
        {
            // Empty lines are dropped, so blank lines in a file or setting are skipped.
            string[] lines = text.Split(
                new string[] { "\r\n", "\n", "\r" }, StringSplitOptions.RemoveEmptyEntries);

            // Existing rows are cleared and the title column goes back to 64 pixels before the
            // widths are worked out again.
            this.queueGridView.Rows.Clear();
            this.queueGridView.Columns[1].Width = 64;

            for (int i = 0; i < lines.Length; i++)
            {
                string line = lines[i];
                object[] row = new object[5];


                // The leading '<' and trailing '>' are stripped, Regex.Unescape turns \\, \r and
                // \n back into their characters, and the text is split on the "," separator.
                string[] values = Regex.Unescape(Regex.Replace(line.Trim(new char[] { '\r', '\n' }),
                    "^<|>$", "")).Split(new string[]{"\",\""},
                        StringSplitOptions.None);
                          
                // A line with three fields is read as enable, parameter and data, and its title is
                // set to "*". A line with five fields holds every column. Any other count is
                // skipped without an error.
                if (values.Length == queueGridView.Columns.Count - 2)
                {
                    // The saved index is ignored and the row count is used, so the numbering
                    // always restarts at 0.
                    row[0] = this.queueGridView.Rows.Count;
                    row[1] = "*";
                    row[2] = Convert.ToBoolean(values[0]);
                    row[3] = values[1];
                    row[4] = values[2];
                }
                else if (values.Length == queueGridView.Columns.Count)
                {
                    row[0] = this.queueGridView.Rows.Count;
                    row[1] = values[1];
                    row[2] = Convert.ToBoolean(values[2]);
                    row[3] = values[3];
                    row[4] = values[4];
                }
                else
                {
                    continue;
                }

                // Title column width grows to 16 pixels per ASCII byte of the title but never
                // reaches 200. Example: a 10-character title gives 160, which widens the column,
                // while 13 characters gives 208, which is ignored.
                this.queueGridView.Rows.Add(row);

                //列宽
                int width = System.Text.Encoding.ASCII.GetByteCount(Convert.ToString(row[1]))*16;
                if (width < 200 && this.queueGridView.Columns[1].Width < width)
                {
                    this.queueGridView.Columns[1].Width = width;
                }
            }
        }

        /// <summary>
        /// 把list数据转换为文本数据
        /// </summary>
        /// <returns></returns>
        private string GetQueueListText()
        {
            // Writes one line per row: '<', the cell texts joined by "," and then '>'. Backslash,
            // CR and LF are escaped so that a row always stays on one line. Example:
            // `<0","*","True","1:0:10","AA BB>`.
            StringBuilder builder = new StringBuilder();


            foreach (DataGridViewRow row in queueGridView.Rows)
            {
                builder.Append("<");
                for (int column = 0; column < this.queueGridView.Columns.Count; column++)
                {
                    // Backslashes are escaped first; if they came later, the backslashes added for
                    // \r and \n would be doubled.
                    builder.Append(column == 0 ? "" : "\",\"").Append(row.Cells[column].Value.ToString()
                        .Replace("\\", "\\\\").Replace("\r", "\\r").Replace("\n", "\\n"));
                }
                builder.Append(">");

                //换行符
                builder.Append(Environment.NewLine);
            }

            return builder.ToString();
        }
        /// <summary>
        /// 加载文件
        /// </summary>
        private void loadButton_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog fileDialog = new OpenFileDialog();
                // File selection is limited to a single file, with .txt files shown by default.
                fileDialog.Filter = "文本文件(*.txt)|*.txt|所有文件(*)|*";
                fileDialog.InitialDirectory = Application.StartupPath;
                fileDialog.Multiselect = false;
                if (fileDialog.ShowDialog() == DialogResult.OK)
                {
                    // The stream is opened with FileShare.Read, so the StreamReader below can open
                    // the same path for reading at the same time; the finally block closes both.
                    FileStream fs = new FileStream(fileDialog.FileName,
                        FileMode.Open, FileAccess.Read, FileShare.Read);
                    // Files are read as UTF-16, the same encoding saveButton_Click writes.
                    StreamReader reader = new StreamReader(fileDialog.FileName,
                         Encoding.Unicode);
                    try
                    {
                        String text = reader.ReadLine();
                        // The first line must be the fixed header or must start with a quoted "负载"
                        // or "enable" column name (any case). Only the text after that line is
                        // parsed as rows. If the file is empty, text is null, StartsWith throws,
                        // and the catch below shows the message.
                        if (text == this.fileHeader
                            || text.StartsWith("\"负载\"")
                            || text.ToLower().StartsWith("\"enable\""))
                        {
                            text = reader.ReadToEnd();
                            this.LoadQueueList(text);
                        }
                        else
                        {
                            MessageBox.Show("文件内容解析错误",
                                Application.ProductName,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, Application.ProductName,
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    finally
                    {
                        reader.Close();
                        fs.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message,
                    Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Saves the header line and then the row text as a UTF-16 file in the format that
        /// loadButton_Click reads back.
        /// </summary>
        private void saveButton_Click(object sender, EventArgs e)
        {
            try
            {
                SaveFileDialog fileDialog = new SaveFileDialog();
                fileDialog.Filter = "文本文件(*.txt)|*.txt|所有文件(*)|*";

                fileDialog.InitialDirectory = Application.StartupPath;
                fileDialog.DefaultExt = "txt";

                // The user is asked before an existing file is overwritten. The default name is
                // "队列发送数据" and the .txt extension is added when none is given.
                fileDialog.OverwritePrompt = true;
                fileDialog.FileName = "队列发送数据";
                
                if (fileDialog.ShowDialog() == DialogResult.OK)
                {
                    StringBuilder stringBuilderQueueResult  = new StringBuilder();
                    stringBuilderQueueResult.AppendLine(fileHeader);

                    stringBuilderQueueResult.Append(GetQueueListText());

                    // FileMode.Create replaces any existing content completely.
                    FileStream stream = new FileStream(fileDialog.FileName,
                        FileMode.Create, FileAccess.Write);
                    StreamWriter writer = new StreamWriter(stream,
                        Encoding.Unicode);
                    writer.Write(stringBuilderQueueResult.ToString());

                    // The writer is closed before the stream, so buffered text is flushed first.
                    writer.Close();
                    stream.Close();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message,
                    Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

        /// <summary>
        /// Releases the designer component container, which holds the tooltip, and then the base
        /// form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds the layout. A fixed, horizontal split puts the edit panel above the list panel,
        /// and the read-only grid has the five columns in the order the index constants expect. The
        /// handlers of this class are attached here, including the Load and FormClosing handlers
        /// that load and save the settings.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_QueueSend));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.editPanel = new System.Windows.Forms.Panel();
            this.hexCheckBox = new System.Windows.Forms.CheckBox();
            this.crcLink = new System.Windows.Forms.LinkLabel();
            this.recommendLink = new System.Windows.Forms.LinkLabel();
            this.sendButton = new System.Windows.Forms.Button();
            this.inputButton = new System.Windows.Forms.Button();
            this.continuousLabel = new System.Windows.Forms.Label();
            this.delayNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.sendModeComboBox = new System.Windows.Forms.ComboBox();
            this.contentTextBox = new System.Windows.Forms.TextBox();
            this.checkLabel = new System.Windows.Forms.Label();
            this.sendModeLabel = new System.Windows.Forms.Label();
            this.listPanel = new System.Windows.Forms.Panel();
            this.loadButton = new System.Windows.Forms.Button();
            this.saveButton = new System.Windows.Forms.Button();
            this.moveDownButton = new System.Windows.Forms.Button();
            this.moveUpButton = new System.Windows.Forms.Button();
            this.deleteButton = new System.Windows.Forms.Button();
            this.addButton = new System.Windows.Forms.Button();
            this.hintLabel = new System.Windows.Forms.Label();
            this.queueGridView = new System.Windows.Forms.DataGridView();
            this.indexColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.titleColumn = new System.Windows.Forms.DataGridViewButtonColumn();
            this.enableColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.parameterColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.editPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.delayNumericUpDown)).BeginInit();
            this.listPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.queueGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.IsSplitterFixed = true;
            this.splitContainer.Location = new System.Drawing.Point(0, 0);
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.editPanel);
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.listPanel);
            this.splitContainer.Size = new System.Drawing.Size(536, 242);
            this.splitContainer.SplitterDistance = 100;
            this.splitContainer.SplitterWidth = 1;
            this.splitContainer.TabIndex = 0;
            // 
            // editPanel
            // 
            this.editPanel.Controls.Add(this.hexCheckBox);
            this.editPanel.Controls.Add(this.crcLink);
            this.editPanel.Controls.Add(this.recommendLink);
            this.editPanel.Controls.Add(this.sendButton);
            this.editPanel.Controls.Add(this.inputButton);
            this.editPanel.Controls.Add(this.continuousLabel);
            this.editPanel.Controls.Add(this.delayNumericUpDown);
            this.editPanel.Controls.Add(this.sendModeComboBox);
            this.editPanel.Controls.Add(this.contentTextBox);
            this.editPanel.Controls.Add(this.checkLabel);
            this.editPanel.Controls.Add(this.sendModeLabel);
            this.editPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.editPanel.Location = new System.Drawing.Point(0, 0);
            this.editPanel.Name = "editPanel";
            this.editPanel.Size = new System.Drawing.Size(536, 100);
            this.editPanel.TabIndex = 48;
            this.editPanel.Visible = false;
            // 
            // hexCheckBox
            // 
            this.hexCheckBox.AutoSize = true;
            this.hexCheckBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.hexCheckBox.Location = new System.Drawing.Point(6, 4);
            this.hexCheckBox.Name = "hexCheckBox";
            this.hexCheckBox.Size = new System.Drawing.Size(72, 17);
            this.hexCheckBox.TabIndex = 37;
            this.hexCheckBox.Text = "HEX发送";
            this.hexCheckBox.UseVisualStyleBackColor = true;
            // 
            // crcLink
            // 
            this.crcLink.AutoSize = true;
            this.crcLink.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.crcLink.Location = new System.Drawing.Point(160, 29);
            this.crcLink.Name = "crcLink";
            this.crcLink.Size = new System.Drawing.Size(65, 12);
            this.crcLink.TabIndex = 35;
            this.crcLink.TabStop = true;
            this.crcLink.Text = "清空内容区";
            this.crcLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.crcLink_LinkClicked);
            // 
            // recommendLink
            // 
            this.recommendLink.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.recommendLink.AutoSize = true;
            this.recommendLink.Location = new System.Drawing.Point(62, 29);
            this.recommendLink.Name = "recommendLink";
            this.recommendLink.Size = new System.Drawing.Size(77, 12);
            this.recommendLink.TabIndex = 6;
            this.recommendLink.TabStop = true;
            this.recommendLink.Text = "推荐发送命令";
            this.recommendLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.recommendLink_LinkClicked);
            // 
            // sendButton
            // 
            this.sendButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.sendButton.Location = new System.Drawing.Point(478, 66);
            this.sendButton.Name = "sendButton";
            this.sendButton.Size = new System.Drawing.Size(55, 23);
            this.sendButton.TabIndex = 5;
            this.sendButton.Text = "发送";
            this.sendButton.UseVisualStyleBackColor = true;
            this.sendButton.Click += new System.EventHandler(this.sendButton_Click);
            // 
            // inputButton
            // 
            this.inputButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.inputButton.Location = new System.Drawing.Point(478, 43);
            this.inputButton.Name = "inputButton";
            this.inputButton.Size = new System.Drawing.Size(55, 23);
            this.inputButton.TabIndex = 5;
            this.inputButton.Text = "输入到串口";
            this.inputButton.UseVisualStyleBackColor = true;
            this.inputButton.Click += new System.EventHandler(this.inputButton_Click);
            // 
            // continuousLabel
            // 
            this.continuousLabel.AutoSize = true;
            this.continuousLabel.Location = new System.Drawing.Point(4, 29);
            this.continuousLabel.Name = "continuousLabel";
            this.continuousLabel.Size = new System.Drawing.Size(65, 12);
            this.continuousLabel.TabIndex = 4;
            this.continuousLabel.Text = "连续发送:";
            // 
            // delayNumericUpDown
            // 
            this.delayNumericUpDown.Location = new System.Drawing.Point(423, 2);
            this.delayNumericUpDown.Maximum = new decimal(new int[] {
            86400000,
            0,
            0,
            0});
            this.delayNumericUpDown.Name = "delayNumericUpDown";
            this.delayNumericUpDown.Size = new System.Drawing.Size(80, 21);
            this.delayNumericUpDown.TabIndex = 2;
            this.toolTip.SetToolTip(this.delayNumericUpDown, "发送数据自动回车换行");
            // 
            // sendModeComboBox
            // 
            this.sendModeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.sendModeComboBox.FormattingEnabled = true;
            this.sendModeComboBox.Items.AddRange(new object[] {
            "显示在窗口内",
            "替换全部数据"});
            this.sendModeComboBox.Location = new System.Drawing.Point(170, 2);
            this.sendModeComboBox.Name = "sendModeComboBox";
            this.sendModeComboBox.Size = new System.Drawing.Size(139, 20);
            this.sendModeComboBox.TabIndex = 1;
            // 
            // contentTextBox
            // 
            this.contentTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.contentTextBox.Location = new System.Drawing.Point(3, 44);
            this.contentTextBox.Multiline = true;
            this.contentTextBox.Name = "contentTextBox";
            this.contentTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.contentTextBox.Size = new System.Drawing.Size(469, 53);
            this.contentTextBox.TabIndex = 0;
            // 
            // checkLabel
            // 
            this.checkLabel.AutoSize = true;
            this.checkLabel.Location = new System.Drawing.Point(365, 6);
            this.checkLabel.Name = "checkLabel";
            this.checkLabel.Size = new System.Drawing.Size(65, 12);
            this.checkLabel.TabIndex = 3;
            this.checkLabel.Text = "数据校验";
            // 
            // sendModeLabel
            // 
            this.sendModeLabel.AutoSize = true;
            this.sendModeLabel.Location = new System.Drawing.Point(104, 6);
            this.sendModeLabel.Name = "sendModeLabel";
            this.sendModeLabel.Size = new System.Drawing.Size(65, 12);
            this.sendModeLabel.TabIndex = 3;
            this.sendModeLabel.Text = "连发模式：";
            // 
            // listPanel
            // 
            this.listPanel.Controls.Add(this.loadButton);
            this.listPanel.Controls.Add(this.saveButton);
            this.listPanel.Controls.Add(this.moveDownButton);
            this.listPanel.Controls.Add(this.moveUpButton);
            this.listPanel.Controls.Add(this.deleteButton);
            this.listPanel.Controls.Add(this.addButton);
            this.listPanel.Controls.Add(this.hintLabel);
            this.listPanel.Controls.Add(this.queueGridView);
            this.listPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listPanel.Location = new System.Drawing.Point(0, 0);
            this.listPanel.Name = "listPanel";
            this.listPanel.Size = new System.Drawing.Size(536, 141);
            this.listPanel.TabIndex = 47;
            // 
            // loadButton
            // 
            this.loadButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.loadButton.Image = ((System.Drawing.Image)(resources.GetObject("loadButton.Image")));
            this.loadButton.Location = new System.Drawing.Point(473, 0);
            this.loadButton.Name = "loadButton";
            this.loadButton.Size = new System.Drawing.Size(30, 24);
            this.loadButton.TabIndex = 35;
            this.toolTip.SetToolTip(this.loadButton, "");
            this.loadButton.UseVisualStyleBackColor = true;
            this.loadButton.Click += new System.EventHandler(this.loadButton_Click);
            // 
            // saveButton
            // 
            this.saveButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.saveButton.Image = ((System.Drawing.Image)(resources.GetObject("saveButton.Image")));
            this.saveButton.Location = new System.Drawing.Point(503, 0);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(30, 24);
            this.saveButton.TabIndex = 35;
            this.toolTip.SetToolTip(this.saveButton, "");
            this.saveButton.UseVisualStyleBackColor = true;
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // moveDownButton
            // 
            this.moveDownButton.Image = ((System.Drawing.Image)(resources.GetObject("moveDownButton.Image")));
            this.moveDownButton.Location = new System.Drawing.Point(149, 0);
            this.moveDownButton.Name = "moveDownButton";
            this.moveDownButton.Size = new System.Drawing.Size(30, 24);
            this.moveDownButton.TabIndex = 35;
            this.toolTip.SetToolTip(this.moveDownButton, "");
            this.moveDownButton.UseVisualStyleBackColor = true;
            this.moveDownButton.Click += new System.EventHandler(this.moveDownButton_Click);
            // 
            // moveUpButton
            // 
            this.moveUpButton.Image = ((System.Drawing.Image)(resources.GetObject("moveUpButton.Image")));
            this.moveUpButton.Location = new System.Drawing.Point(120, 0);
            this.moveUpButton.Name = "moveUpButton";
            this.moveUpButton.Size = new System.Drawing.Size(30, 24);
            this.moveUpButton.TabIndex = 35;
            this.toolTip.SetToolTip(this.moveUpButton, "");
            this.moveUpButton.UseVisualStyleBackColor = true;
            this.moveUpButton.Click += new System.EventHandler(this.moveUpButton_Click);
            // 
            // deleteButton
            // 
            this.deleteButton.Image = ((System.Drawing.Image)(resources.GetObject("deleteButton.Image")));
            this.deleteButton.Location = new System.Drawing.Point(91, 0);
            this.deleteButton.Name = "deleteButton";
            this.deleteButton.Size = new System.Drawing.Size(30, 24);
            this.deleteButton.TabIndex = 35;
            this.toolTip.SetToolTip(this.deleteButton, "");
            this.deleteButton.UseVisualStyleBackColor = true;
            this.deleteButton.Click += new System.EventHandler(this.deleteButton_Click);
            // 
            // addButton
            // 
            this.addButton.Image = ((System.Drawing.Image)(resources.GetObject("addButton.Image")));
            this.addButton.Location = new System.Drawing.Point(62, 0);
            this.addButton.Name = "addButton";
            this.addButton.Size = new System.Drawing.Size(30, 24);
            this.addButton.TabIndex = 35;
            this.toolTip.SetToolTip(this.addButton, "");
            this.addButton.UseVisualStyleBackColor = true;
            this.addButton.Click += new System.EventHandler(this.addButton_Click);
            // 
            // hintLabel
            // 
            this.hintLabel.AutoSize = true;
            this.hintLabel.BackColor = System.Drawing.Color.Transparent;
            this.hintLabel.Location = new System.Drawing.Point(3, 6);
            this.hintLabel.Name = "hintLabel";
            this.hintLabel.Size = new System.Drawing.Size(53, 12);
            this.hintLabel.TabIndex = 34;
            this.hintLabel.Text = "记录数据";
            this.hintLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // queueGridView
            // 
            this.queueGridView.AllowUserToAddRows = false;
            this.queueGridView.AllowUserToResizeRows = false;
            this.queueGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.queueGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.queueGridView.BackgroundColor = System.Drawing.SystemColors.Window;
            this.queueGridView.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.queueGridView.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.queueGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.queueGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.indexColumn,
            this.titleColumn,
            this.enableColumn,
            this.parameterColumn,
            this.dataColumn});
            this.queueGridView.Location = new System.Drawing.Point(3, 26);
            this.queueGridView.MultiSelect = false;
            this.queueGridView.Name = "queueGridView";
            this.queueGridView.ReadOnly = true;
            this.queueGridView.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.queueGridView.RowHeadersVisible = false;
            this.queueGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.queueGridView.RowTemplate.Height = 23;
            this.queueGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.queueGridView.Size = new System.Drawing.Size(530, 112);
            this.queueGridView.TabIndex = 0;
            this.queueGridView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.queueGridView_CellClick);
            this.queueGridView.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.queueGridView_CellMouseDoubleClick);
            // 
            // indexColumn
            // 
            this.indexColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.indexColumn.DefaultCellStyle = dataGridViewCellStyle1;
            this.indexColumn.FillWeight = 48.73096F;
            this.indexColumn.HeaderText = "序号";
            this.indexColumn.Name = "indexColumn";
            this.indexColumn.ReadOnly = true;
            this.indexColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.indexColumn.Width = 36;
            // 
            // titleColumn
            // 
            this.titleColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.titleColumn.FillWeight = 104.8391F;
            this.titleColumn.HeaderText = "要发送的数据";
            this.titleColumn.Name = "titleColumn";
            this.titleColumn.ReadOnly = true;
            this.titleColumn.Width = 64;
            // 
            // enableColumn
            // 
            this.enableColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.enableColumn.FillWeight = 127.1243F;
            this.enableColumn.HeaderText = "使能";
            this.enableColumn.Name = "enableColumn";
            this.enableColumn.ReadOnly = true;
            this.enableColumn.Width = 36;
            // 
            // parameterColumn
            // 
            this.parameterColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.parameterColumn.FillWeight = 117.0897F;
            this.parameterColumn.HeaderText = "负载";
            this.parameterColumn.Name = "parameterColumn";
            this.parameterColumn.ReadOnly = true;
            this.parameterColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.parameterColumn.Width = 72;
            // 
            // dataColumn
            // 
            this.dataColumn.FillWeight = 82.31606F;
            this.dataColumn.HeaderText = "数据";
            this.dataColumn.Name = "dataColumn";
            this.dataColumn.ReadOnly = true;
            this.dataColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // frm_QueueSend
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.ClientSize = new System.Drawing.Size(536, 242);
            this.Controls.Add(this.splitContainer);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frm_QueueSend";
            this.Text = "队列发送设置";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frm_QueueSend_FormClosing);
            this.Load += new System.EventHandler(this.frm_QueueSend_Load);
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.ResumeLayout(false);
            this.editPanel.ResumeLayout(false);
            this.editPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.delayNumericUpDown)).EndInit();
            this.listPanel.ResumeLayout(false);
            this.listPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.queueGridView)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
