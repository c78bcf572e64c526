/*
 * Shows a dialog for editing one queue send entry and returns the result through SendObject. The
 * parameterless constructor starts a new, empty entry. The rowValues constructor fills the
 * controls from an existing row and splits its colon-separated mode string. The OK handler builds
 * a CSendParam from the controls, writes it into sendObject and closes with DialogResult.OK.
 * Callers should read SendObject only after that result.
 */
namespace mibeRex
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class frm_QueueSetting : Form
    {
        /// <summary>
        /// Stays null for a new entry until OK succeeds, so SendObject can return null after a
        /// cancel.
        /// </summary>
        private QueueSendObject sendObject;
        private IContainer components;
        private Panel panel1;
        internal CheckBox hexCheckBox;
        internal LinkLabel checkDataLink;
        private LinkLabel que_linkLabel_Clear;
        private Button que_Button_OK;
        private Button que_Button_Cancel;
        private Label contentLabel;
        private NumericUpDown que_numericUpDown_Interval;
        private ComboBox que_comboBox_Mode;
        private TextBox que_textBox_Content;
        private Label delayLabel;
        private Label modeLabel;
        private TextBox que_textBox_Title;
        internal CheckBox titleCheckBox;

        public QueueSendObject SendObject
        {
            get
            {
                return this.sendObject;
            }
        }

        public frm_QueueSetting()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// rowValues must hold, in order, index, title, enable flag, mode string and content. The
        /// enable flag is kept but has no control on the form.
        /// </summary>
        public frm_QueueSetting(object[] rowValues) : this()
        {
            this.sendObject = new QueueSendObject();
            this.sendObject.Index = Convert.ToInt32(rowValues[0]);
            this.sendObject.Title = Convert.ToString(rowValues[1]);
            this.sendObject.Enable = Convert.ToBoolean(rowValues[2]);
            this.sendObject.Mode = Convert.ToString(rowValues[3]);
            this.sendObject.Content = Convert.ToString(rowValues[4]);
            CSendParam param = this.ParseSendParam(this.sendObject.Mode, this.sendObject.Content);
            this.que_textBox_Title.Text = this.sendObject.Title;
            this.hexCheckBox.Checked = param.Format == SendParamFormat.Hex;
            // The mode enum value is used directly as the combo index. With two items, only 0 or 1
            // can be selected, and any other value throws.
            this.que_comboBox_Mode.SelectedIndex = (int) param.Mode;
            // NumericUpDown throws if the delay falls outside 0 to 86400000.
            this.que_numericUpDown_Interval.Value = param.DelayTime;
            this.que_textBox_Content.Text = param.Data;
        }

        /// <summary>
        /// Reads three integers as format, mode and delay: "1:0:500" gives format 1, mode 0 and
        /// delay 500. A string with fewer than three parts or a non-number throws, and nothing here
        /// catches it.
        /// </summary>
        private CSendParam ParseSendParam(string paramString, string data)
        {
            string[] values = paramString.Split(new char[] { ':' });
            return new CSendParam((SendParamFormat) Convert.ToInt32(values[0]), (SendParamMode) Convert.ToInt32(values[1]), Convert.ToInt32(values[2]), data);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panel1 = new Panel();
            this.que_textBox_Title = new TextBox();
            this.titleCheckBox = new CheckBox();
            this.hexCheckBox = new CheckBox();
            this.checkDataLink = new LinkLabel();
            this.que_linkLabel_Clear = new LinkLabel();
            this.que_Button_Cancel = new Button();
            this.que_Button_OK = new Button();
            this.contentLabel = new Label();
            this.que_numericUpDown_Interval = new NumericUpDown();
            this.que_comboBox_Mode = new ComboBox();
            this.que_textBox_Content = new TextBox();
            this.delayLabel = new Label();
            this.modeLabel = new Label();
            this.panel1.SuspendLayout();
            ((ISupportInitialize) this.que_numericUpDown_Interval).BeginInit();
            this.SuspendLayout();

            this.panel1.Controls.Add(this.que_textBox_Title);
            this.panel1.Controls.Add(this.titleCheckBox);
            this.panel1.Controls.Add(this.hexCheckBox);
            this.panel1.Controls.Add(this.checkDataLink);
            this.panel1.Controls.Add(this.que_linkLabel_Clear);
            this.panel1.Controls.Add(this.que_Button_Cancel);
            this.panel1.Controls.Add(this.que_Button_OK);
            this.panel1.Controls.Add(this.contentLabel);
            this.panel1.Controls.Add(this.que_numericUpDown_Interval);
            this.panel1.Controls.Add(this.que_comboBox_Mode);
            this.panel1.Controls.Add(this.que_textBox_Content);
            this.panel1.Controls.Add(this.delayLabel);
            this.panel1.Controls.Add(this.modeLabel);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = StringTable.StringDecoder.Decode(6012);
            this.panel1.Size = new Size(520, 200);
            this.panel1.TabIndex = 49;

            this.que_textBox_Title.Location = new Point(102, 31);
            this.que_textBox_Title.Name = StringTable.StringDecoder.Decode(6044);
            this.que_textBox_Title.Size = new Size(401, 21);
            this.que_textBox_Title.TabIndex = 38;

            this.titleCheckBox.AutoSize = true;
            this.titleCheckBox.FlatStyle = FlatStyle.System;
            this.titleCheckBox.Location = new Point(6, 33);
            this.titleCheckBox.Name = StringTable.StringDecoder.Decode(6064);
            this.titleCheckBox.Size = new Size(90, 17);
            this.titleCheckBox.TabIndex = 37;
            this.titleCheckBox.Text = StringTable.StringDecoder.Decode(6092);
            this.titleCheckBox.UseVisualStyleBackColor = true;

            this.hexCheckBox.AutoSize = true;
            this.hexCheckBox.FlatStyle = FlatStyle.System;
            this.hexCheckBox.Location = new Point(6, 4);
            this.hexCheckBox.Name = StringTable.StringDecoder.Decode(4734);
            this.hexCheckBox.Size = new Size(72, 17);
            this.hexCheckBox.TabIndex = 37;
            this.hexCheckBox.Text = StringTable.StringDecoder.Decode(4758);
            this.hexCheckBox.UseVisualStyleBackColor = true;

            this.checkDataLink.AutoSize = true;
            this.checkDataLink.LinkColor = Color.FromArgb(128, 128, 255);
            this.checkDataLink.Location = new Point(168, 65);
            this.checkDataLink.Name = StringTable.StringDecoder.Decode(4978);
            this.checkDataLink.Size = new Size(65, 12);
            this.checkDataLink.TabIndex = 35;
            this.checkDataLink.TabStop = true;
            this.checkDataLink.Text = StringTable.StringDecoder.Decode(5012);
            this.checkDataLink.LinkClicked += new LinkLabelLinkClickedEventHandler(this.checkDataLink_LinkClicked);

            this.que_linkLabel_Clear.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.que_linkLabel_Clear.AutoSize = true;
            this.que_linkLabel_Clear.Location = new Point(72, 65);
            this.que_linkLabel_Clear.Name = StringTable.StringDecoder.Decode(6106);
            this.que_linkLabel_Clear.Size = new Size(77, 12);
            this.que_linkLabel_Clear.TabIndex = 6;
            this.que_linkLabel_Clear.TabStop = true;
            this.que_linkLabel_Clear.Text = StringTable.StringDecoder.Decode(4932);
            this.que_linkLabel_Clear.LinkClicked += new LinkLabelLinkClickedEventHandler(this.que_linkLabel_Clear_LinkClicked);

            this.que_Button_Cancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.que_Button_Cancel.Location = new Point(462, 165);
            this.que_Button_Cancel.Name = StringTable.StringDecoder.Decode(6146);
            this.que_Button_Cancel.Size = new Size(55, 23);
            this.que_Button_Cancel.TabIndex = 5;
            this.que_Button_Cancel.Text = StringTable.StringDecoder.Decode(5766);
            this.que_Button_Cancel.UseVisualStyleBackColor = true;
            this.que_Button_Cancel.Click += new EventHandler(this.que_Button_Cancel_Click);

            this.que_Button_OK.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.que_Button_OK.Location = new Point(462, 136);
            this.que_Button_OK.Name = StringTable.StringDecoder.Decode(6186);
            this.que_Button_OK.Size = new Size(55, 23);
            this.que_Button_OK.TabIndex = 5;
            this.que_Button_OK.Text = StringTable.StringDecoder.Decode(5538);
            this.que_Button_OK.UseVisualStyleBackColor = true;
            this.que_Button_OK.Click += new EventHandler(this.que_Button_OK_Click);

            this.contentLabel.AutoSize = true;
            this.contentLabel.Location = new Point(12, 65);
            this.contentLabel.Name = StringTable.StringDecoder.Decode(6222);
            this.contentLabel.Size = new Size(65, 12);
            this.contentLabel.TabIndex = 4;
            this.contentLabel.Text = StringTable.StringDecoder.Decode(6240);

            this.que_numericUpDown_Interval.Location = new Point(423, 2);
            this.que_numericUpDown_Interval.Maximum = new decimal(new int[] { 86400000, 0, 0, 0 });
            this.que_numericUpDown_Interval.Name = StringTable.StringDecoder.Decode(6254);
            this.que_numericUpDown_Interval.Size = new Size(80, 21);
            this.que_numericUpDown_Interval.TabIndex = 2;

            this.que_comboBox_Mode.DropDownStyle = ComboBoxStyle.DropDownList;
            this.que_comboBox_Mode.FormattingEnabled = true;
            this.que_comboBox_Mode.Items.AddRange(new object[] { StringTable.StringDecoder.Decode(6298), StringTable.StringDecoder.Decode(6316) });
            this.que_comboBox_Mode.Location = new Point(170, 2);
            this.que_comboBox_Mode.Name = StringTable.StringDecoder.Decode(6334);
            this.que_comboBox_Mode.Size = new Size(139, 20);
            this.que_comboBox_Mode.TabIndex = 1;

            this.que_textBox_Content.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.que_textBox_Content.Location = new Point(3, 80);
            this.que_textBox_Content.Multiline = true;
            this.que_textBox_Content.Name = StringTable.StringDecoder.Decode(4772);
            this.que_textBox_Content.ScrollBars = ScrollBars.Vertical;
            this.que_textBox_Content.Size = new Size(453, 117);
            this.que_textBox_Content.TabIndex = 0;

            this.delayLabel.AutoSize = true;
            this.delayLabel.Location = new Point(365, 6);
            this.delayLabel.Name = StringTable.StringDecoder.Decode(6358);
            this.delayLabel.Size = new Size(65, 12);
            this.delayLabel.TabIndex = 3;
            this.delayLabel.Text = StringTable.StringDecoder.Decode(6376);

            this.modeLabel.AutoSize = true;
            this.modeLabel.Location = new Point(104, 6);
            this.modeLabel.Name = StringTable.StringDecoder.Decode(6394);
            this.modeLabel.Size = new Size(65, 12);
            this.modeLabel.TabIndex = 3;
            this.modeLabel.Text = StringTable.StringDecoder.Decode(6412);

            this.AutoScaleDimensions = new SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoValidate = AutoValidate.EnableAllowFocusChange;
            this.BackColor = SystemColors.ActiveBorder;
            this.ClientSize = new Size(520, 200);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = StringTable.StringDecoder.Decode(6426);
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = StringTable.StringDecoder.Decode(6460);
            this.Load += new EventHandler(this.frm_QueueSetting_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((ISupportInitialize) this.que_numericUpDown_Interval).EndInit();
            this.ResumeLayout(false);
        }

        private void que_Button_Cancel_Click(object sender, EventArgs e)
        {
            base.DialogResult = DialogResult.Cancel;
        }

        private void que_Button_OK_Click(object sender, EventArgs e)
        {
            // Only an exactly empty string is rejected; whitespace-only content passes.
            if (this.que_textBox_Content.Text == string.Empty)
            {
                MessageBox.Show(StringTable.StringDecoder.Decode(5992), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            try
            {
                SendParamFormat format = SendParamFormat.ASCII;
                if (this.hexCheckBox.Checked)
                {
                    format = SendParamFormat.Hex;
                }
                CSendParam param = new CSendParam(format, (SendParamMode) this.que_comboBox_Mode.SelectedIndex, Convert.ToInt32(this.que_numericUpDown_Interval.Value), this.que_textBox_Content.Text);
                // A new entry gets index -1 and is enabled; an existing one keeps its index and
                // flag.
                if (this.sendObject == null)
                {
                    this.sendObject = new QueueSendObject();
                    this.sendObject.Index = -1;
                    this.sendObject.Enable = true;
                }
                // With the title box checked, the content text is used as the title.
                if (this.titleCheckBox.Checked)
                {
                    this.sendObject.Title = this.que_textBox_Content.Text;
                }
                else
                {
                    this.sendObject.Title = this.que_textBox_Title.Text;
                }
                // The row constructor later reads this string back through ParseSendParam, so it
                // must keep the three colon-separated numbers.
                this.sendObject.Mode = param.ParameterString;
                this.sendObject.Content = param.Data;
                base.DialogResult = DialogResult.OK;
            }
            catch (Exception exception)
            {
                // DialogResult is not set on failure, so the dialog stays open for correction.
                MessageBox.Show(exception.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void que_linkLabel_Clear_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.que_textBox_Content.Clear();
        }

        private void checkDataLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // TopMost is cleared while the check dialog is open and restored in finally, even
            // after an exception.
            bool topMost = base.TopMost;
            frm_DataCheck check;
            CSendParam param;
            try
            {
                if ((this.que_textBox_Content.Text != string.Empty))
                {
                    bool isHex = this.hexCheckBox.Checked;
                    base.TopMost = false;
                    check = new frm_DataCheck();
                    check.CalculateCheckData(this.que_textBox_Content.Text, isHex);
                    if ((check.ShowDialog() == DialogResult.OK))
                    {
                        if (isHex)
                        {
                            // In hex mode the result passes through a CSendParam and its Data is
                            // appended; ASCII appends CrcResult unchanged.
                            param = new CSendParam(SendParamFormat.Hex, SendParamMode.SendAfterLastSend, 0, check.CrcResult);
                            this.que_textBox_Content.AppendText(string.Format(StringTable.StringDecoder.Decode(4314), param.Data));
                        }
                        else
                        {
                            this.que_textBox_Content.AppendText(string.Format(StringTable.StringDecoder.Decode(4326), check.CrcResult));
                        }
                    }
                    // Reached after either dialog result, but skipped if an exception is thrown
                    // earlier.
                    check.Dispose();
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                base.TopMost = topMost;
            }
        }

        private void frm_QueueSetting_Load(object sender, EventArgs e)
        {
            // Only a new entry reaches Load with no selection, because the row constructor has
            // already set the index.
            if (this.que_comboBox_Mode.SelectedIndex < 0) this.que_comboBox_Mode.SelectedIndex = 0;
        }
    }
}
