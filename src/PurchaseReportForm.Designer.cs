using System;
using System.Windows.Forms;
namespace GeneralInventoryGSTBilling
{
    partial class PurchaseReportForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PurchaseReportForm));
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.label2 = new System.Windows.Forms.Label();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.dateTimePicker2 = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.buttonBillReport = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.labelgCount = new System.Windows.Forms.Label();
            this.labelgTotal = new System.Windows.Forms.Label();
            this.buttonSummary = new System.Windows.Forms.Button();
            this.buttonPrint = new System.Windows.Forms.Button();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.printPreviewDialog1 = new System.Windows.Forms.PrintPreviewDialog();
            this.buttonDaywise = new System.Windows.Forms.Button();
            this.buttonCustomerwise = new System.Windows.Forms.Button();
            this.buttonCustDis = new System.Windows.Forms.Button();
            this.comboBoxCust = new System.Windows.Forms.ComboBox();
            this.buttonB1 = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.buttonMm = new System.Windows.Forms.Button();
            this.buttonMp = new System.Windows.Forms.Button();
            this.buttonC1 = new System.Windows.Forms.Button();
            this.comboBoxProd = new System.Windows.Forms.ComboBox();
            this.buttonDisProd = new System.Windows.Forms.Button();
            this.buttonProdList = new System.Windows.Forms.Button();
            this.buttonExcel = new System.Windows.Forms.Button();
            this.comboBoxLines = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new System.Drawing.Point(12, 12);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dataGridView1.Size = new System.Drawing.Size(1181, 584);
            this.dataGridView1.TabIndex = 63;
            this.dataGridView1.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridView1_CellContentClick);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(1201, 2);
            this.label2.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(76, 16);
            this.label2.TabIndex = 64;
            this.label2.Text = "From Date";
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.CustomFormat = "dd/MMM/yyyy";
            this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker1.Location = new System.Drawing.Point(1204, 21);
            this.dateTimePicker1.MaxDate = new System.DateTime(2050, 12, 31, 0, 0, 0, 0);
            this.dateTimePicker1.MinDate = new System.DateTime(2018, 1, 1, 0, 0, 0, 0);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(154, 26);
            this.dateTimePicker1.TabIndex = 65;
            // 
            // dateTimePicker2
            // 
            this.dateTimePicker2.CustomFormat = "dd/MMM/yyyy";
            this.dateTimePicker2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker2.Location = new System.Drawing.Point(1204, 88);
            this.dateTimePicker2.MaxDate = new System.DateTime(2050, 12, 31, 0, 0, 0, 0);
            this.dateTimePicker2.MinDate = new System.DateTime(2018, 1, 1, 0, 0, 0, 0);
            this.dateTimePicker2.Name = "dateTimePicker2";
            this.dateTimePicker2.Size = new System.Drawing.Size(154, 26);
            this.dateTimePicker2.TabIndex = 67;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(1201, 69);
            this.label1.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(60, 16);
            this.label1.TabIndex = 66;
            this.label1.Text = "To Date";
            // 
            // buttonBillReport
            // 
            this.buttonBillReport.Location = new System.Drawing.Point(1204, 146);
            this.buttonBillReport.Name = "buttonBillReport";
            this.buttonBillReport.Size = new System.Drawing.Size(155, 33);
            this.buttonBillReport.TabIndex = 68;
            this.buttonBillReport.Text = "Bill Report";
            this.buttonBillReport.UseVisualStyleBackColor = true;
            this.buttonBillReport.Click += new System.EventHandler(this.buttonBillReport_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.Location = new System.Drawing.Point(1200, 567);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(155, 33);
            this.buttonClose.TabIndex = 70;
            this.buttonClose.Text = "Clos&e";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // labelgCount
            // 
            this.labelgCount.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.labelgCount.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelgCount.Location = new System.Drawing.Point(14, 599);
            this.labelgCount.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelgCount.Name = "labelgCount";
            this.labelgCount.Size = new System.Drawing.Size(171, 24);
            this.labelgCount.TabIndex = 71;
            this.labelgCount.Text = ".";
            this.labelgCount.Visible = false;
            // 
            // labelgTotal
            // 
            this.labelgTotal.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.labelgTotal.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelgTotal.Location = new System.Drawing.Point(434, 599);
            this.labelgTotal.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelgTotal.Name = "labelgTotal";
            this.labelgTotal.Size = new System.Drawing.Size(196, 24);
            this.labelgTotal.TabIndex = 72;
            this.labelgTotal.Text = ".";
            this.labelgTotal.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.labelgTotal.Visible = false;
            // 
            // buttonSummary
            // 
            this.buttonSummary.Location = new System.Drawing.Point(1204, 194);
            this.buttonSummary.Name = "buttonSummary";
            this.buttonSummary.Size = new System.Drawing.Size(155, 33);
            this.buttonSummary.TabIndex = 73;
            this.buttonSummary.Text = "Prod Summary";
            this.buttonSummary.UseVisualStyleBackColor = true;
            this.buttonSummary.Click += new System.EventHandler(this.buttonSummary_Click);
            // 
            // buttonPrint
            // 
            this.buttonPrint.Location = new System.Drawing.Point(1243, 528);
            this.buttonPrint.Name = "buttonPrint";
            this.buttonPrint.Size = new System.Drawing.Size(112, 33);
            this.buttonPrint.TabIndex = 74;
            this.buttonPrint.Text = "Print";
            this.buttonPrint.UseVisualStyleBackColor = true;
            this.buttonPrint.Click += new System.EventHandler(this.buttonPrint_Click);
            // 
            // printDocument1
            // 
            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
            // 
            // printPreviewDialog1
            // 
            this.printPreviewDialog1.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.printPreviewDialog1.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.printPreviewDialog1.ClientSize = new System.Drawing.Size(400, 300);
            this.printPreviewDialog1.Document = this.printDocument1;
            this.printPreviewDialog1.Enabled = true;
            this.printPreviewDialog1.Icon = ((System.Drawing.Icon)(resources.GetObject("printPreviewDialog1.Icon")));
            this.printPreviewDialog1.Name = "printPreviewDialog1";
            this.printPreviewDialog1.Visible = false;
            // 
            // buttonDaywise
            // 
            this.buttonDaywise.Location = new System.Drawing.Point(1205, 244);
            this.buttonDaywise.Name = "buttonDaywise";
            this.buttonDaywise.Size = new System.Drawing.Size(154, 33);
            this.buttonDaywise.TabIndex = 75;
            this.buttonDaywise.Text = "Daywise Report";
            this.buttonDaywise.UseVisualStyleBackColor = true;
            this.buttonDaywise.Click += new System.EventHandler(this.buttonDaywise_Click);
            // 
            // buttonCustomerwise
            // 
            this.buttonCustomerwise.Location = new System.Drawing.Point(1205, 296);
            this.buttonCustomerwise.Name = "buttonCustomerwise";
            this.buttonCustomerwise.Size = new System.Drawing.Size(154, 33);
            this.buttonCustomerwise.TabIndex = 76;
            this.buttonCustomerwise.Text = "Supplierwise";
            this.buttonCustomerwise.UseVisualStyleBackColor = true;
            this.buttonCustomerwise.Click += new System.EventHandler(this.ButtonCustomerwise_Click);
            // 
            // buttonCustDis
            // 
            this.buttonCustDis.Location = new System.Drawing.Point(1204, 372);
            this.buttonCustDis.Name = "buttonCustDis";
            this.buttonCustDis.Size = new System.Drawing.Size(154, 33);
            this.buttonCustDis.TabIndex = 77;
            this.buttonCustDis.Text = "Display";
            this.buttonCustDis.UseVisualStyleBackColor = true;
            this.buttonCustDis.Click += new System.EventHandler(this.ButtonCustDis_Click);
            // 
            // comboBoxCust
            // 
            this.comboBoxCust.FormattingEnabled = true;
            this.comboBoxCust.Location = new System.Drawing.Point(1205, 340);
            this.comboBoxCust.Name = "comboBoxCust";
            this.comboBoxCust.Size = new System.Drawing.Size(153, 26);
            this.comboBoxCust.Sorted = true;
            this.comboBoxCust.TabIndex = 78;
            // 
            // buttonB1
            // 
            this.buttonB1.Location = new System.Drawing.Point(1243, 43);
            this.buttonB1.Name = "buttonB1";
            this.buttonB1.Size = new System.Drawing.Size(32, 27);
            this.buttonB1.TabIndex = 79;
            this.buttonB1.Text = "B";
            this.toolTip1.SetToolTip(this.buttonB1, "Start of the Financial year");
            this.buttonB1.UseVisualStyleBackColor = true;
            this.buttonB1.Click += new System.EventHandler(this.ButtonB1_Click);
            // 
            // buttonMm
            // 
            this.buttonMm.Location = new System.Drawing.Point(1271, 43);
            this.buttonMm.Name = "buttonMm";
            this.buttonMm.Size = new System.Drawing.Size(32, 27);
            this.buttonMm.TabIndex = 80;
            this.buttonMm.Text = "-";
            this.toolTip1.SetToolTip(this.buttonMm, "Previous Month");
            this.buttonMm.UseVisualStyleBackColor = true;
            this.buttonMm.Click += new System.EventHandler(this.ButtonMm_Click);
            // 
            // buttonMp
            // 
            this.buttonMp.Location = new System.Drawing.Point(1300, 43);
            this.buttonMp.Name = "buttonMp";
            this.buttonMp.Size = new System.Drawing.Size(32, 27);
            this.buttonMp.TabIndex = 81;
            this.buttonMp.Text = "+";
            this.toolTip1.SetToolTip(this.buttonMp, "Next Month");
            this.buttonMp.UseVisualStyleBackColor = true;
            this.buttonMp.Click += new System.EventHandler(this.ButtonMp_Click);
            // 
            // buttonC1
            // 
            this.buttonC1.Location = new System.Drawing.Point(1327, 43);
            this.buttonC1.Name = "buttonC1";
            this.buttonC1.Size = new System.Drawing.Size(32, 27);
            this.buttonC1.TabIndex = 82;
            this.buttonC1.Text = "C";
            this.toolTip1.SetToolTip(this.buttonC1, "Current Date");
            this.buttonC1.UseVisualStyleBackColor = true;
            this.buttonC1.Click += new System.EventHandler(this.ButtonC1_Click);
            // 
            // comboBoxProd
            // 
            this.comboBoxProd.FormattingEnabled = true;
            this.comboBoxProd.Location = new System.Drawing.Point(1204, 418);
            this.comboBoxProd.Name = "comboBoxProd";
            this.comboBoxProd.Size = new System.Drawing.Size(153, 26);
            this.comboBoxProd.Sorted = true;
            this.comboBoxProd.TabIndex = 89;
            this.toolTip1.SetToolTip(this.comboBoxProd, "Enter or Select the ProdCode");
            // 
            // buttonDisProd
            // 
            this.buttonDisProd.Location = new System.Drawing.Point(1239, 452);
            this.buttonDisProd.Name = "buttonDisProd";
            this.buttonDisProd.Size = new System.Drawing.Size(116, 33);
            this.buttonDisProd.TabIndex = 90;
            this.buttonDisProd.Text = "Display";
            this.buttonDisProd.UseVisualStyleBackColor = true;
            this.buttonDisProd.Click += new System.EventHandler(this.ButtonDisProd_Click);
            // 
            // buttonProdList
            // 
            this.buttonProdList.Location = new System.Drawing.Point(1203, 452);
            this.buttonProdList.Name = "buttonProdList";
            this.buttonProdList.Size = new System.Drawing.Size(30, 33);
            this.buttonProdList.TabIndex = 91;
            this.buttonProdList.Text = "...";
            this.buttonProdList.UseVisualStyleBackColor = true;
            this.buttonProdList.Click += new System.EventHandler(this.ButtonProdList_Click);
            // 
            // buttonExcel
            // 
            this.buttonExcel.Location = new System.Drawing.Point(1203, 489);
            this.buttonExcel.Name = "buttonExcel";
            this.buttonExcel.Size = new System.Drawing.Size(154, 33);
            this.buttonExcel.TabIndex = 92;
            this.buttonExcel.Text = "to Excel";
            this.buttonExcel.UseVisualStyleBackColor = true;
            this.buttonExcel.Click += new System.EventHandler(this.ButtonExcel_Click);
            // 
            // comboBoxLines
            // 
            this.comboBoxLines.FormattingEnabled = true;
            this.comboBoxLines.Items.AddRange(new object[] {
            "20",
            "25",
            "30",
            "35"});
            this.comboBoxLines.Location = new System.Drawing.Point(1204, 535);
            this.comboBoxLines.Name = "comboBoxLines";
            this.comboBoxLines.Size = new System.Drawing.Size(43, 26);
            this.comboBoxLines.Sorted = true;
            this.comboBoxLines.TabIndex = 93;
            this.comboBoxLines.Text = "25";
            this.toolTip1.SetToolTip(this.comboBoxLines, "Select records in each page");
            // 
            // PurchaseReportForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.ClientSize = new System.Drawing.Size(1370, 749);
            this.ControlBox = false;
            this.Controls.Add(this.comboBoxLines);
            this.Controls.Add(this.buttonExcel);
            this.Controls.Add(this.buttonProdList);
            this.Controls.Add(this.buttonDisProd);
            this.Controls.Add(this.comboBoxProd);
            this.Controls.Add(this.buttonC1);
            this.Controls.Add(this.buttonMp);
            this.Controls.Add(this.buttonMm);
            this.Controls.Add(this.buttonB1);
            this.Controls.Add(this.comboBoxCust);
            this.Controls.Add(this.buttonCustDis);
            this.Controls.Add(this.buttonCustomerwise);
            this.Controls.Add(this.buttonDaywise);
            this.Controls.Add(this.buttonPrint);
            this.Controls.Add(this.buttonSummary);
            this.Controls.Add(this.labelgTotal);
            this.Controls.Add(this.labelgCount);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.buttonBillReport);
            this.Controls.Add(this.dateTimePicker2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dateTimePicker1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dataGridView1);
            this.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "PurchaseReportForm";
            this.Text = "Purchase Report Form";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.PurchaseReportForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
