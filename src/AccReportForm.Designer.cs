namespace GeneralInventoryGSTBilling
{
    partial class AccReportForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.buttonAcwiseReport = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.buttonPrint = new System.Windows.Forms.Button();
            this.buttonC1 = new System.Windows.Forms.Button();
            this.buttonMp = new System.Windows.Forms.Button();
            this.buttonMm = new System.Windows.Forms.Button();
            this.buttonB1 = new System.Windows.Forms.Button();
            this.buttonStockRepD1 = new System.Windows.Forms.Button();
            this.dateTimePicker2 = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.buttonExcel = new System.Windows.Forms.Button();
            this.buttonAllTran = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.buttonACBalance = new System.Windows.Forms.Button();
            this.buttonCustwise = new System.Windows.Forms.Button();
            this.comboBoxLines = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new System.Drawing.Point(13, 13);
            this.dataGridView1.Margin = new System.Windows.Forms.Padding(4);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dataGridView1.Size = new System.Drawing.Size(1182, 529);
            this.dataGridView1.TabIndex = 64;
            this.dataGridView1.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellContentClick);
            // 
            // buttonAcwiseReport
            // 
            this.buttonAcwiseReport.Location = new System.Drawing.Point(1203, 343);
            this.buttonAcwiseReport.Margin = new System.Windows.Forms.Padding(4);
            this.buttonAcwiseReport.Name = "buttonAcwiseReport";
            this.buttonAcwiseReport.Size = new System.Drawing.Size(155, 39);
            this.buttonAcwiseReport.TabIndex = 69;
            this.buttonAcwiseReport.Text = "A/c wise Report";
            this.buttonAcwiseReport.UseVisualStyleBackColor = true;
            this.buttonAcwiseReport.Click += new System.EventHandler(this.buttonAcwiseReport_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.Location = new System.Drawing.Point(1203, 503);
            this.buttonClose.Margin = new System.Windows.Forms.Padding(4);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(154, 39);
            this.buttonClose.TabIndex = 70;
            this.buttonClose.Text = "Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.ButtonClose_Click);
            // 
            // buttonPrint
            // 
            this.buttonPrint.Location = new System.Drawing.Point(1242, 390);
            this.buttonPrint.Margin = new System.Windows.Forms.Padding(4);
            this.buttonPrint.Name = "buttonPrint";
            this.buttonPrint.Size = new System.Drawing.Size(115, 30);
            this.buttonPrint.TabIndex = 71;
            this.buttonPrint.Text = "Print";
            this.buttonPrint.UseVisualStyleBackColor = true;
            this.buttonPrint.Click += new System.EventHandler(this.ButtonPrint_Click);
            // 
            // buttonC1
            // 
            this.buttonC1.Location = new System.Drawing.Point(1326, 43);
            this.buttonC1.Name = "buttonC1";
            this.buttonC1.Size = new System.Drawing.Size(32, 27);
            this.buttonC1.TabIndex = 95;
            this.buttonC1.Text = "C";
            this.buttonC1.UseVisualStyleBackColor = true;
            this.buttonC1.Click += new System.EventHandler(this.ButtonC1_Click);
            // 
            // buttonMp
            // 
            this.buttonMp.Location = new System.Drawing.Point(1299, 43);
            this.buttonMp.Name = "buttonMp";
            this.buttonMp.Size = new System.Drawing.Size(32, 27);
            this.buttonMp.TabIndex = 94;
            this.buttonMp.Text = "+";
            this.buttonMp.UseVisualStyleBackColor = true;
            this.buttonMp.Click += new System.EventHandler(this.ButtonMp_Click);
            // 
            // buttonMm
            // 
            this.buttonMm.Location = new System.Drawing.Point(1270, 43);
            this.buttonMm.Name = "buttonMm";
            this.buttonMm.Size = new System.Drawing.Size(32, 27);
            this.buttonMm.TabIndex = 93;
            this.buttonMm.Text = "-";
            this.buttonMm.UseVisualStyleBackColor = true;
            this.buttonMm.Click += new System.EventHandler(this.ButtonMm_Click);
            // 
            // buttonB1
            // 
            this.buttonB1.Location = new System.Drawing.Point(1242, 43);
            this.buttonB1.Name = "buttonB1";
            this.buttonB1.Size = new System.Drawing.Size(32, 27);
            this.buttonB1.TabIndex = 92;
            this.buttonB1.Text = "B";
            this.buttonB1.UseVisualStyleBackColor = true;
            this.buttonB1.Click += new System.EventHandler(this.ButtonB1_Click);
            // 
            // buttonStockRepD1
            // 
            this.buttonStockRepD1.Location = new System.Drawing.Point(1203, 131);
            this.buttonStockRepD1.Name = "buttonStockRepD1";
            this.buttonStockRepD1.Size = new System.Drawing.Size(155, 33);
            this.buttonStockRepD1.TabIndex = 91;
            this.buttonStockRepD1.Text = "A/c Transactions";
            this.buttonStockRepD1.UseVisualStyleBackColor = true;
            this.buttonStockRepD1.Click += new System.EventHandler(this.ButtonStockRepD1_Click);
            // 
            // dateTimePicker2
            // 
            this.dateTimePicker2.CustomFormat = "dd/MMM/yyyy";
            this.dateTimePicker2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker2.Location = new System.Drawing.Point(1203, 87);
            this.dateTimePicker2.MaxDate = new System.DateTime(2050, 12, 31, 0, 0, 0, 0);
            this.dateTimePicker2.MinDate = new System.DateTime(2018, 1, 1, 0, 0, 0, 0);
            this.dateTimePicker2.Name = "dateTimePicker2";
            this.dateTimePicker2.Size = new System.Drawing.Size(154, 26);
            this.dateTimePicker2.TabIndex = 90;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(1200, 68);
            this.label1.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(60, 16);
            this.label1.TabIndex = 89;
            this.label1.Text = "To Date";
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.CustomFormat = "dd/MMM/yyyy";
            this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker1.Location = new System.Drawing.Point(1203, 20);
            this.dateTimePicker1.MaxDate = new System.DateTime(2050, 12, 31, 0, 0, 0, 0);
            this.dateTimePicker1.MinDate = new System.DateTime(2018, 1, 1, 0, 0, 0, 0);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(154, 26);
            this.dateTimePicker1.TabIndex = 88;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(1200, 1);
            this.label2.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(76, 16);
            this.label2.TabIndex = 87;
            this.label2.Text = "From Date";
            // 
            // buttonExcel
            // 
            this.buttonExcel.Location = new System.Drawing.Point(1204, 436);
            this.buttonExcel.Name = "buttonExcel";
            this.buttonExcel.Size = new System.Drawing.Size(154, 33);
            this.buttonExcel.TabIndex = 96;
            this.buttonExcel.Text = "to Excel";
            this.buttonExcel.UseVisualStyleBackColor = true;
            this.buttonExcel.Click += new System.EventHandler(this.ButtonExcel_Click);
            // 
            // buttonAllTran
            // 
            this.buttonAllTran.Location = new System.Drawing.Point(1204, 181);
            this.buttonAllTran.Name = "buttonAllTran";
            this.buttonAllTran.Size = new System.Drawing.Size(155, 33);
            this.buttonAllTran.TabIndex = 97;
            this.buttonAllTran.Text = "All Transactions";
            this.buttonAllTran.UseVisualStyleBackColor = true;
            this.buttonAllTran.Click += new System.EventHandler(this.buttonAllTran_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(1293, 220);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(64, 31);
            this.button1.TabIndex = 98;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click_1);
            // 
            // buttonACBalance
            // 
            this.buttonACBalance.Location = new System.Drawing.Point(1204, 296);
            this.buttonACBalance.Margin = new System.Windows.Forms.Padding(4);
            this.buttonACBalance.Name = "buttonACBalance";
            this.buttonACBalance.Size = new System.Drawing.Size(155, 39);
            this.buttonACBalance.TabIndex = 99;
            this.buttonACBalance.Text = "A/c wise Balance";
            this.buttonACBalance.UseVisualStyleBackColor = true;
            this.buttonACBalance.Visible = false;
            this.buttonACBalance.Click += new System.EventHandler(this.buttonACBalance_Click);
            // 
            // buttonCustwise
            // 
            this.buttonCustwise.Location = new System.Drawing.Point(1204, 249);
            this.buttonCustwise.Margin = new System.Windows.Forms.Padding(4);
            this.buttonCustwise.Name = "buttonCustwise";
            this.buttonCustwise.Size = new System.Drawing.Size(155, 39);
            this.buttonCustwise.TabIndex = 100;
            this.buttonCustwise.Text = "Cust wise Balance";
            this.buttonCustwise.UseVisualStyleBackColor = true;
            this.buttonCustwise.Click += new System.EventHandler(this.buttonCustwise_Click);
            // 
            // comboBoxLines
            // 
            this.comboBoxLines.FormattingEnabled = true;
            this.comboBoxLines.Items.AddRange(new object[] {
            "20",
            "25",
            "30",
            "35"});
            this.comboBoxLines.Location = new System.Drawing.Point(1204, 393);
            this.comboBoxLines.Name = "comboBoxLines";
            this.comboBoxLines.Size = new System.Drawing.Size(43, 26);
            this.comboBoxLines.Sorted = true;
            this.comboBoxLines.TabIndex = 101;
            this.comboBoxLines.Text = "25";
            // 
            // AccReportForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.ClientSize = new System.Drawing.Size(1370, 749);
            this.ControlBox = false;
            this.Controls.Add(this.comboBoxLines);
            this.Controls.Add(this.buttonCustwise);
            this.Controls.Add(this.buttonACBalance);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.buttonAllTran);
            this.Controls.Add(this.buttonExcel);
            this.Controls.Add(this.buttonC1);
            this.Controls.Add(this.buttonMp);
            this.Controls.Add(this.buttonMm);
            this.Controls.Add(this.buttonB1);
            this.Controls.Add(this.buttonStockRepD1);
            this.Controls.Add(this.dateTimePicker2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dateTimePicker1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.buttonPrint);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.buttonAcwiseReport);
            this.Controls.Add(this.dataGridView1);
            this.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "AccReportForm";
            this.Text = "AccReportForm";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.AccReportForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Button buttonAcwiseReport;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.Button buttonPrint;
        private System.Windows.Forms.Button buttonC1;
        private System.Windows.Forms.Button buttonMp;
        private System.Windows.Forms.Button buttonMm;
        private System.Windows.Forms.Button buttonB1;
        private System.Windows.Forms.Button buttonStockRepD1;
        private System.Windows.Forms.DateTimePicker dateTimePicker2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button buttonExcel;
        private System.Windows.Forms.Button buttonAllTran;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button buttonACBalance;
        private System.Windows.Forms.Button buttonCustwise;
        private System.Windows.Forms.ComboBox comboBoxLines;
    }
}
