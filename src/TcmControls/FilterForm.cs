/*
 * Lets the user build a SQL filter as text. A column from cBcolname, an operator from cBterm and
 * values from textBox1/textBox2 are appended as lines to richTextBox1, and the Add ( and Add )
 * buttons add parentheses. StateFlag is set whenever the operator changes and decides whether a
 * condition takes one value, two values or none. RichtextFlag records whether text already exists,
 * so later conditions start on a new line with an AND or OR connector. Before each append,
 * CurrentTextIndex stores the new line's start in p0, and CurrentTextColorSet uses that offset to
 * colour the parts. OK joins the lines into a select statement exposed through FilterSQL and
 * returns DialogResult.OK.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Pribeto.ColdRolling.TcmControls
{
    public class FilterForm : Form
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only on the disposing path; the base Form then
            // disposes itself and its child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            panel1 = new System.Windows.Forms.Panel();
            label1 = new System.Windows.Forms.Label();
            tBtablename = new System.Windows.Forms.TextBox();
            btcancel = new System.Windows.Forms.Button();
            btok = new System.Windows.Forms.Button();
            btclear = new System.Windows.Forms.Button();
            panel3 = new System.Windows.Forms.Panel();
            richTextBox1 = new System.Windows.Forms.RichTextBox();
            tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            panel2 = new System.Windows.Forms.Panel();
            btAND = new System.Windows.Forms.Button();
            btOR = new System.Windows.Forms.Button();
            btAdd = new System.Windows.Forms.Button();
            cBterm = new System.Windows.Forms.ComboBox();
            cBcolname = new System.Windows.Forms.ComboBox();
            panel4 = new System.Windows.Forms.Panel();
            textBox2 = new System.Windows.Forms.TextBox();
            textBox1 = new System.Windows.Forms.TextBox();
            btRight = new System.Windows.Forms.Button();
            btLeft = new System.Windows.Forms.Button();
            tableLayoutPanel1.SuspendLayout();
            panel1.SuspendLayout();
            panel3.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            panel2.SuspendLayout();
            panel4.SuspendLayout();
            SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.BackColor = System.Drawing.SystemColors.Control;
            tableLayoutPanel1.ColumnCount = 1;
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tableLayoutPanel1.Controls.Add(panel1, 0, 0);
            tableLayoutPanel1.Controls.Add(panel3, 0, 2);
            tableLayoutPanel1.Controls.Add(tableLayoutPanel2, 0, 1);
            tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 3;
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.93291F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 22.36422F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 61.02237F));
            tableLayoutPanel1.Size = new System.Drawing.Size(548, 305);
            tableLayoutPanel1.TabIndex = 0;
            // 
            // panel1
            // 
            panel1.BackColor = System.Drawing.SystemColors.Control;
            panel1.Controls.Add(label1);
            panel1.Controls.Add(tBtablename);
            panel1.Controls.Add(btcancel);
            panel1.Controls.Add(btok);
            panel1.Controls.Add(btclear);
            panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            panel1.Location = new System.Drawing.Point(3, 3);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(542, 45);
            panel1.TabIndex = 0;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(9, 16);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(59, 12);
            label1.TabIndex = 8;
            label1.Text = "TableName";
            // 
            // tBtablename
            // 
            tBtablename.Location = new System.Drawing.Point(71, 13);
            tBtablename.Name = "tBtablename";
            tBtablename.ReadOnly = true;
            tBtablename.Size = new System.Drawing.Size(117, 21);
            tBtablename.TabIndex = 7;
            // 
            // btcancel
            // 
            btcancel.Location = new System.Drawing.Point(488, 11);
            btcancel.Name = "btcancel";
            btcancel.Size = new System.Drawing.Size(53, 23);
            btcancel.TabIndex = 6;
            btcancel.Text = "Cancel";
            btcancel.UseVisualStyleBackColor = true;
            btcancel.Click += this.btcancel_Click;
            // 
            // btok
            // 
            btok.Location = new System.Drawing.Point(428, 11);
            btok.Name = "btok";
            btok.Size = new System.Drawing.Size(53, 23);
            btok.TabIndex = 5;
            btok.Text = "OK";
            btok.UseVisualStyleBackColor = true;
            btok.Click += this.btok_Click;
            // 
            // btclear
            // 
            btclear.Location = new System.Drawing.Point(369, 11);
            btclear.Name = "btclear";
            btclear.Size = new System.Drawing.Size(53, 23);
            btclear.TabIndex = 4;
            btclear.Text = "Clear";
            btclear.UseVisualStyleBackColor = true;
            btclear.Click += this.btclear_Click;
            // 
            // panel3
            // 
            panel3.Controls.Add(richTextBox1);
            panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            panel3.Location = new System.Drawing.Point(3, 121);
            panel3.Name = "panel3";
            panel3.Size = new System.Drawing.Size(542, 181);
            panel3.TabIndex = 2;
            // 
            // richTextBox1
            // 
            richTextBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            richTextBox1.Location = new System.Drawing.Point(0, 0);
            richTextBox1.Name = "richTextBox1";
            richTextBox1.Size = new System.Drawing.Size(542, 181);
            richTextBox1.TabIndex = 0;
            richTextBox1.Text = "";
            // 
            // tableLayoutPanel2
            // 
            tableLayoutPanel2.BackColor = System.Drawing.SystemColors.Control;
            tableLayoutPanel2.ColumnCount = 2;
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60.20408F));
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 39.79592F));
            tableLayoutPanel2.Controls.Add(panel2, 0, 0);
            tableLayoutPanel2.Controls.Add(panel4, 1, 0);
            tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel2.Location = new System.Drawing.Point(3, 54);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 1;
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tableLayoutPanel2.Size = new System.Drawing.Size(542, 61);
            tableLayoutPanel2.TabIndex = 1;
            // 
            // panel2
            // 
            panel2.BackColor = System.Drawing.SystemColors.Control;
            panel2.Controls.Add(btAND);
            panel2.Controls.Add(btOR);
            panel2.Controls.Add(btAdd);
            panel2.Controls.Add(cBterm);
            panel2.Controls.Add(cBcolname);
            panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            panel2.Location = new System.Drawing.Point(3, 3);
            panel2.Name = "panel2";
            panel2.Size = new System.Drawing.Size(320, 55);
            panel2.TabIndex = 1;
            // 
            // btAND
            // 
            btAND.Location = new System.Drawing.Point(103, 29);
            btAND.Name = "btAND";
            btAND.Size = new System.Drawing.Size(108, 24);
            btAND.TabIndex = 4;
            btAND.Text = "AND into Filter";
            btAND.UseVisualStyleBackColor = true;
            btAND.Click += this.btAND_Click;
            // 
            // btOR
            // 
            btOR.Location = new System.Drawing.Point(217, 29);
            btOR.Name = "btOR";
            btOR.Size = new System.Drawing.Size(105, 24);
            btOR.TabIndex = 3;
            btOR.Text = "OR into Filter";
            btOR.UseVisualStyleBackColor = true;
            btOR.Click += this.btOR_Click;
            // 
            // btAdd
            // 
            btAdd.Location = new System.Drawing.Point(6, 29);
            btAdd.Name = "btAdd";
            btAdd.Size = new System.Drawing.Size(91, 24);
            btAdd.TabIndex = 2;
            btAdd.Text = "Add to Filter";
            btAdd.UseVisualStyleBackColor = true;
            btAdd.Click += this.btAdd_Click;
            // 
            // cBterm
            // 
            cBterm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cBterm.FormattingEnabled = true;
            cBterm.Location = new System.Drawing.Point(193, 3);
            cBterm.Name = "cBterm";
            cBterm.Size = new System.Drawing.Size(123, 20);
            cBterm.TabIndex = 1;
            cBterm.SelectedIndexChanged += this.cBterm_SelectedIndexChanged;
            // 
            // cBcolname
            // 
            cBcolname.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cBcolname.FormattingEnabled = true;
            cBcolname.Location = new System.Drawing.Point(3, 3);
            cBcolname.Name = "cBcolname";
            cBcolname.Size = new System.Drawing.Size(184, 20);
            cBcolname.TabIndex = 0;
            // 
            // panel4
            // 
            panel4.BackColor = System.Drawing.SystemColors.Control;
            panel4.Controls.Add(textBox2);
            panel4.Controls.Add(textBox1);
            panel4.Controls.Add(btRight);
            panel4.Controls.Add(btLeft);
            panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            panel4.Location = new System.Drawing.Point(329, 3);
            panel4.Name = "panel4";
            panel4.Size = new System.Drawing.Size(210, 55);
            panel4.TabIndex = 2;
            // 
            // textBox2
            // 
            textBox2.Location = new System.Drawing.Point(3, 33);
            textBox2.Name = "textBox2";
            textBox2.Size = new System.Drawing.Size(144, 21);
            textBox2.TabIndex = 7;
            // 
            // textBox1
            // 
            textBox1.Location = new System.Drawing.Point(3, 3);
            textBox1.Name = "textBox1";
            textBox1.Size = new System.Drawing.Size(144, 21);
            textBox1.TabIndex = 6;
            // 
            // btRight
            // 
            btRight.Location = new System.Drawing.Point(154, 30);
            btRight.Name = "btRight";
            btRight.Size = new System.Drawing.Size(53, 24);
            btRight.TabIndex = 5;
            btRight.Text = "Add )";
            btRight.UseVisualStyleBackColor = true;
            btRight.Click += this.btRight_Click;
            // 
            // btLeft
            // 
            btLeft.Location = new System.Drawing.Point(154, 3);
            btLeft.Name = "btLeft";
            btLeft.Size = new System.Drawing.Size(53, 24);
            btLeft.TabIndex = 4;
            btLeft.Text = "Add (";
            btLeft.UseVisualStyleBackColor = true;
            btLeft.Click += this.btLeft_Click;
            // 
            // FilterForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(548, 305);
            Controls.Add(tableLayoutPanel1);
            MaximizeBox = false;
            MaximumSize = new System.Drawing.Size(564, 343);
            MinimizeBox = false;
            Name = "FilterForm";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "FilterForm";
            Load += this.FilterForm_Load;
            FormClosing += this.FilterForm_FormClosing;
            tableLayoutPanel1.ResumeLayout(false);
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            panel3.ResumeLayout(false);
            tableLayoutPanel2.ResumeLayout(false);
            panel2.ResumeLayout(false);
            panel4.ResumeLayout(false);
            panel4.PerformLayout();
            ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Tells CurrentTextColorSet which connector was written: OR colours two characters at the
        /// line start, while AND and ADD both colour three.
        /// </summary>
        private enum LogicalState { OR, AND, ADD };
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btcancel;
        private System.Windows.Forms.Button btok;
        private System.Windows.Forms.Button btclear;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.RichTextBox richTextBox1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        /// <summary>
        /// Operand count for the selected operator, set by cBterm_SelectedIndexChanged: 1 means one
        /// quoted value, 0 means two values for BETWEEN/NOT BETWEEN, and 2 means none for IS
        /// NULL/IS NOT NULL.
        /// </summary>
        private int StateFlag = 1;
        private System.Windows.Forms.Button btOR;
        private System.Windows.Forms.Button btAdd;
        private System.Windows.Forms.ComboBox cBterm;
        private System.Windows.Forms.ComboBox cBcolname;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Button btRight;
        private System.Windows.Forms.Button btLeft;
        /// <summary>
        /// 0 while the filter text is empty or just cleared. It becomes 1 once a parenthesis or
        /// condition is written, which makes the next condition start on a new line with a
        /// connector and lets Add ) append.
        /// </summary>
        private int RichtextFlag = 0;
        private System.Windows.Forms.Button btAND;
        /// <summary>
        /// Absolute character offset in richTextBox1 where the text about to be appended begins,
        /// set by CurrentTextIndex before each append.
        /// </summary>
        private int p0 = 0;
        private System.Windows.Forms.TextBox tBtablename;
        private System.Windows.Forms.Label label1;
        private string tablename = "";
        private ShowStyle style = ShowStyle.horizontal;
        /// <summary>
        /// Columns offered in cBcolname, also used comma-separated as the select list built in
        /// btok_Click.
        /// </summary>
        private System.Collections.Generic.List<string> filterColname = new System.Collections.Generic.List<string>();

        private string filterSQL = "";
        public string FilterSQL
        {
            // Stores the statement and invalidates the form so it repaints.
            set { filterSQL = value; this.Invalidate(); }
            get { return filterSQL; }
        }
        public FilterForm()
        {
            InitializeComponent();
        }
        public FilterForm(string tablename, ShowStyle style, System.Collections.Generic.List<string> Colname)
        {
            this.tablename = tablename;
            this.style = style;
            // The list is stored as given and bound as the column combo's DataSource in
            // FilterForm_Load.
            this.filterColname = Colname;
            InitializeComponent();
        }
        private void FilterForm_Load(object sender, System.EventArgs e)
        {
            // Starts in the single-value layout that matches StateFlag's initial value of 1.
            textBox2.Enabled = false;
            string[] DataSymbol = { "=", "<>", ">=", "<=", "<", ">", "!=", "!>", "!<", "IS NULL", "IS NOT NULL", "BETWEEN", "NOT BETWEEN", "LIKE", "NOT LIKE", "IN", "NOT IN" };
            tBtablename.Text = tablename;
            // The selected operator's text is later inserted verbatim between the column name and
            // the value.
            cBterm.DataSource = DataSymbol;
            cBcolname.DataSource = filterColname;
        }

        private void btLeft_Click(object sender, System.EventArgs e)
        {
            CurrentTextIndex();
            switch (RichtextFlag)
            {
                case 0:
                    richTextBox1.AppendText("(");
                    break;
                default:
                    // Later parentheses go on their own line; p0 already counts the newline, so it
                    // points at the '('.
                    richTextBox1.AppendText("\n(");
                    break;
            }
            ColorSet(p0, 1, 0);
            // Marks text as present, so the next condition gets a newline and connector.
            RichtextFlag = 1;
        }
        private void CurrentTextIndex()
        {
            // When text exists, the next append starts with a newline, so the new line begins one
            // past the current length. With 10 characters the newline lands at 10 and p0 becomes
            // 11; an empty box gives 0.
            p0 = richTextBox1.TextLength;
            switch (p0)
            {
                case 0:
                    p0 = 0;
                    break;
                default:
                    p0 += 1;
                    break;
            }
        }

        private void btRight_Click(object sender, System.EventArgs e)
        {

            CurrentTextIndex();

            // A closing parenthesis is appended only after something was written. ')' carries no
            // newline, so it sits at p0 - 1, e.g. index 10 when p0 is 11.
            if (RichtextFlag == 1)
            {
                richTextBox1.AppendText(")");
                //设置颜色
                ColorSet(p0 - 1, 1, 0);
            }
        }

        private void btclear_Click(object sender, System.EventArgs e)
        {
            richTextBox1.Clear();
            // Resetting the flag makes the next condition start without a connector or newline.
            RichtextFlag = 0;
        }

        /// <summary>
        /// 条件值：加引号，IN与NOT IN再加括号
        /// </summary>
        private string TermValue()
        {
            // A value of 5 gives '5', or ('5') for IN and NOT IN; the text goes inside the quotes
            // unchanged.
            string value = "'" + textBox1.Text + "'";
            return (cBterm.Text == "IN" || cBterm.Text == "NOT IN") ? "(" + value + ")" : value;
        }

        private void btcancel_Click(object sender, System.EventArgs e)
        {

            Close();
        }

        private void btok_Click(object sender, System.EventArgs e)
        {

            string colname = "";
            string stmp = "";
            // Builds "A,B," from the columns and joins the filter lines with single spaces; the
            // trailing separator of each is cut off below.
            for (int i = 0; i < filterColname.Count; i++)
            {
                colname += filterColname[i] + ",";
            }
            for (int i = 0; i < richTextBox1.Lines.Length; i++)
            {
                stmp += richTextBox1.Lines[i] + " ";
            }
            // Both parts must be non-empty, otherwise FilterSQL keeps its earlier value. Example:
            // columns ID and W, table T and lines "a = '1'" and "AND b = '2'" give select ID,W
            // from T where a = '1' AND b = '2'.
            if ((colname.Length > 0) && (stmp.Length > 0))//同时存在
            {
                filterSQL = "select " + colname.Substring(0, colname.Length - 1) + " from " + tablename + " where " + stmp.Substring(0, stmp.Length - 1);
            }
            // OK is returned even when FilterSQL was not rebuilt; FilterForm_FormClosing keeps
            // this result.
            this.DialogResult = DialogResult.OK;

            Close();
        }

        private void cBterm_SelectedIndexChanged(object sender, System.EventArgs e)
        {

            // Contains compares the displayed operator text exactly. textBox2 is enabled only for
            // the BETWEEN forms, and CurrentTextColorSet relies on that to colour a second value.
            string[] strTwo = { "BETWEEN", "NOT BETWEEN" };
            string[] strOne = { "IS NULL", "IS NOT NULL" };

            if (strTwo.Contains<string>(cBterm.Text))
            {
                StateFlag = 0;
                textBox1.Enabled = true;
                textBox2.Enabled = true;
            }
            else if (strOne.Contains<string>(cBterm.Text))
            {
                StateFlag = 2;
                textBox1.Enabled = false;
                textBox2.Enabled = false;
            }
            else
            {
                StateFlag = 1;
                textBox1.Enabled = true;
                textBox2.Enabled = false;
            }

        }

        private void btOR_Click(object sender, System.EventArgs e)
        {
            // If a BETWEEN value is missing, the message returns before anything is appended.
            // Exceptions while appending or colouring are caught and dropped, leaving any text
            // already appended in place.
            try
            {
                CurrentTextIndex();
                if (StateFlag == 1)
                {
                    switch (RichtextFlag)
                    {
                        case 0:
                            richTextBox1.AppendText(cBcolname.Text + " " + cBterm.Text + " " + TermValue());
                            break;
                        default:
                            // Later conditions begin with a newline and the OR connector, so p0
                            // points at the O.
                            richTextBox1.AppendText("\nOR " + cBcolname.Text + " " + cBterm.Text + " " + TermValue());
                            break;
                    }
                }
                else if (StateFlag == 0)
                {

                    if (textBox2.Text.Length > 0 && textBox1.Text.Length > 0)
                    {
                        switch (RichtextFlag)
                        {
                            case 0:
                                // Two-value form: column, operator, then 'start' AND 'end', both
                                // quoted.
                                richTextBox1.AppendText(cBcolname.Text + " " + cBterm.Text + " '" + textBox1.Text + "' AND '" + textBox2.Text + "'");
                                break;
                            default:
                                richTextBox1.AppendText("\nOR " + cBcolname.Text + " " + cBterm.Text + " '" + textBox1.Text + "' AND '" + textBox2.Text + "'");
                                break;
                        }
                    }
                    else { MessageBox.Show("BETWEEN must have start and end values"); return; }
                }
                else
                {
                    switch (RichtextFlag)
                    {
                        case 0:
                            richTextBox1.AppendText(cBcolname.Text + " " + cBterm.Text);
                            break;
                        default:
                            richTextBox1.AppendText("\nOR " + cBcolname.Text + " " + cBterm.Text);
                            break;
                    }
                }
                CurrentTextColorSet(LogicalState.OR);
            }
            catch { }
        }

        private void btAdd_Click(object sender, System.EventArgs e)
        {

            // Builds the same text as btAND_Click; the only difference is passing AND instead of
            // ADD, and CurrentTextColorSet colours both alike.
            try
            {
                CurrentTextIndex();
                if (StateFlag == 1)
                {
                    switch (RichtextFlag)
                    {
                        case 0:
                            richTextBox1.AppendText(cBcolname.Text + " " + cBterm.Text + " " + TermValue());
                            break;
                        default:
                            richTextBox1.AppendText("\nAND " + cBcolname.Text + " " + cBterm.Text + " " + TermValue());
                            break;
                    }

                }
                else if (StateFlag == 0)
                {

                    if (textBox2.Text.Length > 0 && textBox1.Text.Length > 0)
                    {
                        switch (RichtextFlag)
                        {
                            case 0:
                                richTextBox1.AppendText(cBcolname.Text + " " + cBterm.Text + " '" + textBox1.Text + "' AND '" + textBox2.Text + "'");
                                break;
                            default:
                                richTextBox1.AppendText("\nAND " + cBcolname.Text + " " + cBterm.Text + " '" + textBox1.Text + "' AND '" + textBox2.Text + "'");
                                break;
                        }
                    }
                    else { MessageBox.Show("BETWEEN must have start and end values"); return; }
                }
                else
                {
                    switch (RichtextFlag)
                    {
                        case 0:
                            richTextBox1.AppendText(cBcolname.Text + " " + cBterm.Text);
                            break;
                        default:
                            richTextBox1.AppendText("\nAND " + cBcolname.Text + " " + cBterm.Text);
                            break;
                    }
                }
                CurrentTextColorSet(LogicalState.AND);
            }
            catch { }
        }

        private void btAND_Click(object sender, System.EventArgs e)
        {

            try
            {
                CurrentTextIndex();
                if (StateFlag == 1)
                {
                    switch (RichtextFlag)
                    {
                        case 0:
                            richTextBox1.AppendText(cBcolname.Text + " " + cBterm.Text + " " + TermValue());
                            break;
                        default:
                            richTextBox1.AppendText("\nAND " + cBcolname.Text + " " + cBterm.Text + " " + TermValue());
                            break;
                    }
                }
                else if (StateFlag == 0)
                {
                    if (textBox2.Text.Length > 0 && textBox1.Text.Length > 0)
                    {
                        switch (RichtextFlag)
                        {
                            case 0:
                                richTextBox1.AppendText(cBcolname.Text + " " + cBterm.Text + " '" + textBox1.Text + "' AND '" + textBox2.Text + "'");
                                break;
                            default:
                                richTextBox1.AppendText("\nAND " + cBcolname.Text + " " + cBterm.Text + " '" + textBox1.Text + "' AND '" + textBox2.Text + "'");
                                break;
                        }
                    }
                    else { MessageBox.Show("BETWEEN must have start and end values"); return; }
                }
                else
                {
                    switch (RichtextFlag)
                    {
                        case 0:
                            richTextBox1.AppendText(cBcolname.Text + " " + cBterm.Text);
                            break;
                        default:
                            richTextBox1.AppendText("\nAND " + cBcolname.Text + " " + cBterm.Text);
                            break;
                    }
                }

                CurrentTextColorSet(LogicalState.ADD);
            }
            catch { }

        }

        private void ColorSet(int start, int leng, int flag)
        {
            // Selects leng characters from start and colours them: flag 0 gives blue, 1 red, and
            // any other value black. The selection stays on that range.
            richTextBox1.Select(start, leng);
            switch (flag)
            {
                case 0:
                    richTextBox1.SelectionColor = Color.Blue;
                    break;
                case 1:
                    richTextBox1.SelectionColor = Color.Red;
                    break;
                default:
                    richTextBox1.SelectionColor = Color.Black;
                    break;
            }
        }

        private void CurrentTextColorSet(LogicalState lgstate)
        {
            // The appended condition is the last line, and p0 is that line's start, so IndexOf
            // within the line plus p0 gives an absolute position.
            int row = richTextBox1.Lines.Count();
            int colIndex = richTextBox1.Lines[row - 1].IndexOf(cBcolname.Text);
            int colLength = cBcolname.Text.Length;

            int termIndex = richTextBox1.Lines[row - 1].IndexOf(cBterm.Text);
            int termLength = cBterm.Text.Length;

            // Column name in black, operator in blue.
            ColorSet((p0 + colIndex), colLength, 2);
            ColorSet((p0 + termIndex), termLength, 0);

            if (StateFlag != 2)
            {
                int valueIndex = richTextBox1.Lines[row - 1].IndexOf(textBox1.Text);
                int valueLength = textBox1.Text.Length;
                if (lgstate == LogicalState.OR)
                {
                    // A connector exists only if RichtextFlag was already 1; "OR" is two
                    // characters at p0.
                    if (RichtextFlag == 1) { ColorSet(p0, 2, 0); }
                    if (textBox2.Enabled)
                    {
                        int secondValueIndex = richTextBox1.Lines[row - 1].IndexOf(textBox2.Text);
                        int secondValueLength = textBox2.Text.Length;

                        // In an OR line, the first AND is the one between the two BETWEEN values.
                        int andIndex = richTextBox1.Lines[row - 1].IndexOf("AND");

                        ColorSet((p0 + secondValueIndex), secondValueLength, 1);
                        ColorSet((p0 + andIndex), 3, 0);
                    }
                }
                else
                {
                    if (RichtextFlag == 1) { ColorSet(p0, 3, 0); }
                    if (textBox2.Enabled)
                    {
                        int secondValueIndex = richTextBox1.Lines[row - 1].IndexOf(textBox2.Text);
                        int secondValueLength = textBox2.Text.Length;

                        // Here the line itself begins with the AND connector, so IndexOf("AND")
                        // would find that instead. The BETWEEN AND is found by stepping back over
                        // "AND '" (five characters) from the second value, e.g. a value at 20 puts
                        // AND at 15.
                        int andIndex = secondValueIndex - 5;
                        {
                            ColorSet((p0 + secondValueIndex), secondValueLength, 1);
                            ColorSet((p0 + andIndex), 3, 0);
                        }

                    }
                }
                // A value found past index 0 is coloured red together with its quotes: one
                // character before, two extra in length. An empty textBox1 makes IndexOf return 0,
                // so the else branch colours the two characters after the operator and its space,
                // which for a plain operator are the empty quotes.
                if (valueIndex > 0)
                {
                    ColorSet((p0 + valueIndex - 1), (valueLength + 2), 1);
                }
                else
                {
                    ColorSet((p0 + termIndex + termLength + 1), 2, 1);
                }
            }
            else if (lgstate == LogicalState.OR)
            {
                if (RichtextFlag == 1) { ColorSet(p0, 2, 0); }
            }
            else
            {
                if (RichtextFlag == 1) { ColorSet(p0, 3, 0); }
            }
            // Later appends now start on a new line with a connector.
            RichtextFlag = 1;
        }

        private void FilterForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // OK stays when btok_Click has closed the dialog; the close box gives Cancel.
            if (this.DialogResult != DialogResult.OK)
                this.DialogResult = DialogResult.Cancel;
        }
    }
}
