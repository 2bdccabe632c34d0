namespace RFIDDemo
{
    partial class FormFilterSet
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
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.gbEpcFilter = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cbFilterType = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtEpcFilter = new System.Windows.Forms.TextBox();
            this.gbReport = new System.Windows.Forms.GroupBox();
            this.ckbFilterEnable = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.numRepeatTime = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.numRssi = new System.Windows.Forms.NumericUpDown();
            this.btnOK = new System.Windows.Forms.Button();
            this.lblMsg = new System.Windows.Forms.Label();
            this.gbEpcFilter.SuspendLayout();
            this.gbReport.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numRepeatTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRssi)).BeginInit();
            this.SuspendLayout();
            // 
            // gbEpcFilter
            // 
            this.gbEpcFilter.Controls.Add(this.label1);
            this.gbEpcFilter.Controls.Add(this.cbFilterType);
            this.gbEpcFilter.Controls.Add(this.label2);
            this.gbEpcFilter.Controls.Add(this.txtEpcFilter);
            this.gbEpcFilter.Location = new System.Drawing.Point(12, 12);
            this.gbEpcFilter.Name = "gbEpcFilter";
            this.gbEpcFilter.Size = new System.Drawing.Size(356, 84);
            this.gbEpcFilter.TabIndex = 0;
            this.gbEpcFilter.TabStop = false;
            this.gbEpcFilter.Text = "EPC过滤";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 26);
            this.label1.Name = "label1";
            this.label1.Text = "过滤方式：";
            // 
            // cbFilterType
            // 
            this.cbFilterType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFilterType.Items.AddRange(new object[] {
            "不过滤",
            "包含",
            "不包含"});
            this.cbFilterType.Location = new System.Drawing.Point(100, 22);
            this.cbFilterType.Name = "cbFilterType";
            this.cbFilterType.Size = new System.Drawing.Size(120, 20);
            this.cbFilterType.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(14, 54);
            this.label2.Name = "label2";
            this.label2.Text = "EPC：";
            // 
            // txtEpcFilter
            // 
            this.txtEpcFilter.Location = new System.Drawing.Point(100, 50);
            this.txtEpcFilter.Name = "txtEpcFilter";
            this.txtEpcFilter.Size = new System.Drawing.Size(240, 21);
            this.txtEpcFilter.TabIndex = 1;
            // 
            // gbReport
            // 
            this.gbReport.Controls.Add(this.ckbFilterEnable);
            this.gbReport.Controls.Add(this.label3);
            this.gbReport.Controls.Add(this.numRepeatTime);
            this.gbReport.Controls.Add(this.label4);
            this.gbReport.Controls.Add(this.numRssi);
            this.gbReport.Location = new System.Drawing.Point(12, 104);
            this.gbReport.Name = "gbReport";
            this.gbReport.Size = new System.Drawing.Size(356, 84);
            this.gbReport.TabIndex = 1;
            this.gbReport.TabStop = false;
            this.gbReport.Text = "标签上报过滤";
            // 
            // ckbFilterEnable
            // 
            this.ckbFilterEnable.AutoSize = true;
            this.ckbFilterEnable.Location = new System.Drawing.Point(16, 24);
            this.ckbFilterEnable.Name = "ckbFilterEnable";
            this.ckbFilterEnable.TabIndex = 0;
            this.ckbFilterEnable.Text = "开启";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(14, 54);
            this.label3.Name = "label3";
            this.label3.Text = "过滤周期：";
            // 
            // numRepeatTime
            // 
            this.numRepeatTime.Location = new System.Drawing.Point(80, 50);
            this.numRepeatTime.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numRepeatTime.Name = "numRepeatTime";
            this.numRepeatTime.Size = new System.Drawing.Size(70, 21);
            this.numRepeatTime.TabIndex = 1;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(170, 54);
            this.label4.Name = "label4";
            this.label4.Text = "信号强度：";
            // 
            // numRssi
            // 
            this.numRssi.Location = new System.Drawing.Point(236, 50);
            this.numRssi.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numRssi.Name = "numRssi";
            this.numRssi.Size = new System.Drawing.Size(70, 21);
            this.numRssi.TabIndex = 2;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(150, 196);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 26);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // lblMsg
            // 
            this.lblMsg.ForeColor = System.Drawing.Color.Red;
            this.lblMsg.Location = new System.Drawing.Point(12, 228);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(356, 36);
            // 
            // FormFilterSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(380, 270);
            this.Controls.Add(this.gbEpcFilter);
            this.Controls.Add(this.gbReport);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lblMsg);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormFilterSet";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "标签过滤";
            this.gbEpcFilter.ResumeLayout(false);
            this.gbEpcFilter.PerformLayout();
            this.gbReport.ResumeLayout(false);
            this.gbReport.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numRepeatTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRssi)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gbEpcFilter;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbFilterType;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtEpcFilter;
        private System.Windows.Forms.GroupBox gbReport;
        private System.Windows.Forms.CheckBox ckbFilterEnable;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown numRepeatTime;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown numRssi;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Label lblMsg;
    }
}
