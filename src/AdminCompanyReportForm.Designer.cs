namespace GeneralInventoryGSTBilling
{
    partial class AdminCompanyReportForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Button buttonAcwiseReport;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.Button buttonPrint;
        private System.Windows.Forms.Button buttonC1;
        private System.Windows.Forms.Button buttonMp;
        private System.Windows.Forms.Button buttonMm;
        private System.Windows.Forms.Button buttonB1;
        private System.Windows.Forms.Button buttonPurRep;
        private System.Windows.Forms.DateTimePicker dateTimePicker2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button buttonExcel;
        private System.Windows.Forms.Button buttonAllTran;
        private System.Windows.Forms.Button buttonPurProductwise;
        private System.Windows.Forms.Button buttonProfitdetails;
        private System.Windows.Forms.Button buttonProductwiseqty;
        private System.Windows.Forms.Button buttonProdwiseSummary;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox comboBoxLines;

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
            this.buttonPurRep = new System.Windows.Forms.Button();
            this.dateTimePicker2 = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.buttonExcel = new System.Windows.Forms.Button();
            this.buttonAllTran = new System.Windows.Forms.Button();
            this.buttonPurProductwise = new System.Windows.Forms.Button();
            this.buttonProfitdetails = new System.Windows.Forms.Button();
            this.buttonProductwiseqty = new System.Windows.Forms.Button();
            this.buttonProdwiseSummary = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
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
            this.buttonAcwiseReport.Location = new System.Drawing.Point(1203, 379);
            this.buttonAcwiseReport.Margin = new System.Windows.Forms.Padding(4);
            this.buttonAcwiseReport.Name = "buttonAcwiseReport";
            this.buttonAcwiseReport.Size = new System.Drawing.Size(155, 30);
            this.buttonAcwiseReport.TabIndex = 69;
            this.buttonAcwiseReport.Text = "A/c wise Report";
            this.buttonAcwiseReport.UseVisualStyleBackColor = true;
            this.buttonAcwiseReport.Visible = false;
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
            this.buttonPrint.Location = new System.Drawing.Point(1242, 415);
            this.buttonPrint.Margin = new System.Windows.Forms.Padding(4);
            this.buttonPrint.Name = "buttonPrint";
            this.buttonPrint.Size = new System.Drawing.Size(116, 30);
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
            // buttonPurRep
            // 
            this.buttonPurRep.Location = new System.Drawing.Point(1204, 275);
            this.buttonPurRep.Name = "buttonPurRep";
            this.buttonPurRep.Size = new System.Drawing.Size(155, 30);
            this.buttonPurRep.TabIndex = 91;
            this.buttonPurRep.Text = "Purchase Report";
            this.buttonPurRep.UseVisualStyleBackColor = true;
            this.buttonPurRep.Click += new System.EventHandler(this.buttonPurRep_Click);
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
            this.buttonExcel.Location = new System.Drawing.Point(1204, 452);
            this.buttonExcel.Name = "buttonExcel";
            this.buttonExcel.Size = new System.Drawing.Size(154, 30);
            this.buttonExcel.TabIndex = 96;
            this.buttonExcel.Text = "to Excel";
            this.buttonExcel.UseVisualStyleBackColor = true;
            this.buttonExcel.Click += new System.EventHandler(this.ButtonExcel_Click);
            // 
            // buttonAllTran
            // 
            this.buttonAllTran.Location = new System.Drawing.Point(1204, 136);
            this.buttonAllTran.Name = "buttonAllTran";
            this.buttonAllTran.Size = new System.Drawing.Size(155, 30);
            this.buttonAllTran.TabIndex = 97;
            this.buttonAllTran.Text = "Sales Report";
            this.buttonAllTran.UseVisualStyleBackColor = true;
            this.buttonAllTran.Click += new System.EventHandler(this.buttonAllTran_Click);
            // 
            // buttonPurProductwise
            // 
            this.buttonPurProductwise.Location = new System.Drawing.Point(1202, 311);
            this.buttonPurProductwise.Name = "buttonPurProductwise";
            this.buttonPurProductwise.Size = new System.Drawing.Size(155, 30);
            this.buttonPurProductwise.TabIndex = 99;
            this.buttonPurProductwise.Text = "Productwise";
            this.buttonPurProductwise.UseVisualStyleBackColor = true;
            this.buttonPurProductwise.Click += new System.EventHandler(this.buttonPurProductwise_Click);
            // 
            // buttonProfitdetails
            // 
            this.buttonProfitdetails.Location = new System.Drawing.Point(1202, 342);
            this.buttonProfitdetails.Name = "buttonProfitdetails";
            this.buttonProfitdetails.Size = new System.Drawing.Size(155, 30);
            this.buttonProfitdetails.TabIndex = 100;
            this.buttonProfitdetails.Text = "Prod Summary";
            this.buttonProfitdetails.UseVisualStyleBackColor = true;
            this.buttonProfitdetails.Click += new System.EventHandler(this.buttonProfitdetails_Click);
            // 
            // buttonProductwiseqty
            // 
            this.buttonProductwiseqty.Location = new System.Drawing.Point(1202, 172);
            this.buttonProductwiseqty.Name = "buttonProductwiseqty";
            this.buttonProductwiseqty.Size = new System.Drawing.Size(155, 30);
            this.buttonProductwiseqty.TabIndex = 101;
            this.buttonProductwiseqty.Text = "Productwise";
            this.buttonProductwiseqty.UseVisualStyleBackColor = true;
            this.buttonProductwiseqty.Click += new System.EventHandler(this.buttonProductwiseqty_Click);
            // 
            // buttonProdwiseSummary
            // 
            this.buttonProdwiseSummary.Location = new System.Drawing.Point(1204, 208);
            this.buttonProdwiseSummary.Name = "buttonProdwiseSummary";
            this.buttonProdwiseSummary.Size = new System.Drawing.Size(155, 30);
            this.buttonProdwiseSummary.TabIndex = 102;
            this.buttonProdwiseSummary.Text = "Prod Summary";
            this.buttonProdwiseSummary.UseVisualStyleBackColor = true;
            this.buttonProdwiseSummary.Click += new System.EventHandler(this.buttonProdwiseSummary_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(1204, 117);
            this.label3.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(43, 16);
            this.label3.TabIndex = 103;
            this.label3.Text = "Sales";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(1204, 256);
            this.label4.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(68, 16);
            this.label4.TabIndex = 104;
            this.label4.Text = "Purchase";
            // 
            // comboBoxLines
            // 
            this.comboBoxLines.FormattingEnabled = true;
            this.comboBoxLines.Items.AddRange(new object[] {
            "20",
            "25",
            "30",
            "35"});
            this.comboBoxLines.Location = new System.Drawing.Point(1202, 419);
            this.comboBoxLines.Name = "comboBoxLines";
            this.comboBoxLines.Size = new System.Drawing.Size(43, 26);
            this.comboBoxLines.Sorted = true;
            this.comboBoxLines.TabIndex = 105;
            this.comboBoxLines.Text = "25";
            // 
            // AdminCompanyReportForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.ClientSize = new System.Drawing.Size(1370, 749);
            this.ControlBox = false;
            this.Controls.Add(this.comboBoxLines);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.buttonProdwiseSummary);
            this.Controls.Add(this.buttonProductwiseqty);
            this.Controls.Add(this.buttonProfitdetails);
            this.Controls.Add(this.buttonPurProductwise);
            this.Controls.Add(this.buttonAllTran);
            this.Controls.Add(this.buttonExcel);
            this.Controls.Add(this.buttonC1);
            this.Controls.Add(this.buttonMp);
            this.Controls.Add(this.buttonMm);
            this.Controls.Add(this.buttonB1);
            this.Controls.Add(this.buttonPurRep);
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
            this.Name = "AdminCompanyReportForm";
            this.Text = "Admin Company Reports";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.AdminCompanyReportForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
