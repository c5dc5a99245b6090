namespace Pribeto.ColdRolling.TcmControl
{
    partial class Form4
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form4));
            this.panel1 = new System.Windows.Forms.Panel();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.filterLable = new System.Windows.Forms.ToolStripStatusLabel();
            this.filterStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.SumStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.showAllLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.button1 = new System.Windows.Forms.Button();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.bindingSource2 = new System.Windows.Forms.BindingSource(this.components);
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.dataGridViewExpand1 = new DataGridViewExpand();
            this.dataGridViewExpand2 = new DataGridViewExpand();
            this.bindingSource3 = new System.Windows.Forms.BindingSource(this.components);
            this.panel1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewExpand1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewExpand2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource3)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Silver;
            this.panel1.Controls.Add(this.dataGridViewExpand2);
            this.panel1.Controls.Add(this.statusStrip1);
            this.panel1.Controls.Add(this.button1);
            this.panel1.Controls.Add(this.dataGridViewExpand1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(898, 493);
            this.panel1.TabIndex = 0;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.filterLable,
            this.filterStatusLabel,
            this.SumStatusLabel,
            this.showAllLabel});
            this.statusStrip1.Location = new System.Drawing.Point(0, 471);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(898, 22);
            this.statusStrip1.TabIndex = 2;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // filterLable
            // 
            this.filterLable.BackColor = System.Drawing.Color.Gainsboro;
            this.filterLable.Name = "filterLable";
            this.filterLable.Size = new System.Drawing.Size(98, 17);
            this.filterLable.Text = "filter condition::";
            this.filterLable.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.filterLable.Visible = false;
            // 
            // filterStatusLabel
            // 
            this.filterStatusLabel.BackColor = System.Drawing.Color.White;
            this.filterStatusLabel.Name = "filterStatusLabel";
            this.filterStatusLabel.Size = new System.Drawing.Size(0, 17);
            this.filterStatusLabel.Visible = false;
            // 
            // SumStatusLabel
            // 
            this.SumStatusLabel.Name = "SumStatusLabel";
            this.SumStatusLabel.Size = new System.Drawing.Size(131, 17);
            this.SumStatusLabel.Text = "toolStripStatusLabel1";
            this.SumStatusLabel.Visible = false;
            // 
            // showAllLabel
            // 
            this.showAllLabel.BackColor = System.Drawing.Color.SkyBlue;
            this.showAllLabel.Name = "showAllLabel";
            this.showAllLabel.Size = new System.Drawing.Size(61, 17);
            this.showAllLabel.Text = " Show All";
            this.showAllLabel.Visible = false;
            this.showAllLabel.Click += new System.EventHandler(this.showAllLabel_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(3, 442);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 1;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // dataGridViewExpand1
            // 
            this.dataGridViewExpand1.AllowUserToAddRows = false;
            this.dataGridViewExpand1.AllowUserToResizeColumns = false;
            this.dataGridViewExpand1.AllowUserToResizeRows = false;
            this.dataGridViewExpand1.BackgroundColor = System.Drawing.Color.Silver;
            this.dataGridViewExpand1.CellactionType = CellActionTypes.SimilarMergeCell;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewExpand1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewExpand1.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewExpand1.EnableHeadersVisualStyles = false;
            this.dataGridViewExpand1.Is2DimentionTableHeader = true;
            this.dataGridViewExpand1.IsCellAction = true;
            this.dataGridViewExpand1.IsCellHeaderMerge = false;
            this.dataGridViewExpand1.IsMouseRightClick = true;
            this.dataGridViewExpand1.IsTopLeftHeaderCellAction = true;
            this.dataGridViewExpand1.IsTopLeftHeaderCellClickSelectAll = true;
            this.dataGridViewExpand1.Location = new System.Drawing.Point(0, 3);
            this.dataGridViewExpand1.MergeColumnHeaderBackColor = System.Drawing.SystemColors.Control;
            this.dataGridViewExpand1.MergeColumnNames = ((System.Collections.Generic.List<string>)(resources.GetObject("dataGridViewExpand1.MergeColumnNames")));
            this.dataGridViewExpand1.Name = "dataGridViewExpand1";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewExpand1.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewExpand1.RowTemplate.Height = 23;
            this.dataGridViewExpand1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewExpand1.SepreType = SeperateType.Vertical;
            this.dataGridViewExpand1.Size = new System.Drawing.Size(363, 431);
            this.dataGridViewExpand1.TabIndex = 0;
            this.dataGridViewExpand1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dataGridViewExpand1_MouseDown);
            this.dataGridViewExpand1.BindingContextChanged += new System.EventHandler(this.dataGridView1_BindingContextChanged);
            this.dataGridViewExpand1.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dataGridViewExpand1_DataBindingComplete);
            this.dataGridViewExpand1.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewExpand1_CellContentClick);
            // 
            // dataGridViewExpand2
            // 
            this.dataGridViewExpand2.CellactionType = CellActionTypes.SimilarMergeCell;
            this.dataGridViewExpand2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewExpand2.Is2DimentionTableHeader = false;
            this.dataGridViewExpand2.IsCellAction = false;
            this.dataGridViewExpand2.IsCellHeaderMerge = false;
            this.dataGridViewExpand2.Location = new System.Drawing.Point(454, 60);
            this.dataGridViewExpand2.MergeColumnHeaderBackColor = System.Drawing.SystemColors.Control;
            this.dataGridViewExpand2.MergeColumnNames = ((System.Collections.Generic.List<string>)(resources.GetObject("dataGridViewExpand2.MergeColumnNames")));
            this.dataGridViewExpand2.Name = "dataGridViewExpand2";
            this.dataGridViewExpand2.RowTemplate.Height = 23;
            this.dataGridViewExpand2.SepreType = SeperateType.Vertical;
            this.dataGridViewExpand2.Size = new System.Drawing.Size(381, 259);
            this.dataGridViewExpand2.TabIndex = 3;
            this.dataGridViewExpand2.BindingContextChanged += new System.EventHandler(this.dataGridViewExpand2_BindingContextChanged);
            // 
            // Form4
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(898, 493);
            this.Controls.Add(this.panel1);
            this.Name = "Form4";
            this.Text = "Form4";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.Form4_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewExpand1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewExpand2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource3)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel1;
        private DataGridViewExpand dataGridViewExpand1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.BindingSource bindingSource1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.BindingSource bindingSource2;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel showAllLabel;
        private System.Windows.Forms.ToolStripStatusLabel filterStatusLabel;
        private System.Windows.Forms.ToolStripStatusLabel filterLable;
        private System.Windows.Forms.ColorDialog colorDialog1;
        private System.Windows.Forms.ToolStripStatusLabel SumStatusLabel;
        private DataGridViewExpand dataGridViewExpand2;
        private System.Windows.Forms.BindingSource bindingSource3;
    }
}
