namespace RFIDDemo
{
    partial class FormRfidConfig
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
            this.gbCapability = new System.Windows.Forms.GroupBox();
            this.lblCapability = new System.Windows.Forms.Label();
            this.gbPower = new System.Windows.Forms.GroupBox();
            this.flpPower = new System.Windows.Forms.FlowLayoutPanel();
            this.btnSetPower = new System.Windows.Forms.Button();
            this.gbFrequency = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cbArea = new System.Windows.Forms.ComboBox();
            this.ckbAuto = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtFrequency = new System.Windows.Forms.TextBox();
            this.btnSetFrequency = new System.Windows.Forms.Button();
            this.lblMsg = new System.Windows.Forms.Label();
            this.gbCapability.SuspendLayout();
            this.gbPower.SuspendLayout();
            this.gbFrequency.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbCapability
            // 
            this.gbCapability.Controls.Add(this.lblCapability);
            this.gbCapability.Location = new System.Drawing.Point(12, 12);
            this.gbCapability.Name = "gbCapability";
            this.gbCapability.Size = new System.Drawing.Size(396, 50);
            this.gbCapability.TabIndex = 0;
            this.gbCapability.TabStop = false;
            this.gbCapability.Text = "射频能力";
            // 
            // lblCapability
            // 
            this.lblCapability.AutoSize = true;
            this.lblCapability.Location = new System.Drawing.Point(14, 24);
            this.lblCapability.Name = "lblCapability";
            this.lblCapability.Text = "";
            // 
            // gbPower
            // 
            this.gbPower.Controls.Add(this.flpPower);
            this.gbPower.Controls.Add(this.btnSetPower);
            this.gbPower.Location = new System.Drawing.Point(12, 70);
            this.gbPower.Name = "gbPower";
            this.gbPower.Size = new System.Drawing.Size(396, 130);
            this.gbPower.TabIndex = 1;
            this.gbPower.TabStop = false;
            this.gbPower.Text = "天线功率（dBm）";
            // 
            // flpPower
            // 
            this.flpPower.AutoScroll = true;
            this.flpPower.Location = new System.Drawing.Point(8, 18);
            this.flpPower.Name = "flpPower";
            this.flpPower.Size = new System.Drawing.Size(300, 104);
            this.flpPower.TabIndex = 0;
            // 
            // btnSetPower
            // 
            this.btnSetPower.Location = new System.Drawing.Point(314, 99);
            this.btnSetPower.Name = "btnSetPower";
            this.btnSetPower.Size = new System.Drawing.Size(70, 23);
            this.btnSetPower.TabIndex = 1;
            this.btnSetPower.Text = "设置";
            this.btnSetPower.Click += new System.EventHandler(this.btnSetPower_Click);
            // 
            // gbFrequency
            // 
            this.gbFrequency.Controls.Add(this.label1);
            this.gbFrequency.Controls.Add(this.cbArea);
            this.gbFrequency.Controls.Add(this.ckbAuto);
            this.gbFrequency.Controls.Add(this.label2);
            this.gbFrequency.Controls.Add(this.txtFrequency);
            this.gbFrequency.Controls.Add(this.btnSetFrequency);
            this.gbFrequency.Location = new System.Drawing.Point(12, 208);
            this.gbFrequency.Name = "gbFrequency";
            this.gbFrequency.Size = new System.Drawing.Size(396, 104);
            this.gbFrequency.TabIndex = 2;
            this.gbFrequency.TabStop = false;
            this.gbFrequency.Text = "工作频率";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 24);
            this.label1.Name = "label1";
            this.label1.Text = "频段：";
            // 
            // cbArea
            // 
            this.cbArea.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbArea.Location = new System.Drawing.Point(100, 20);
            this.cbArea.Name = "cbArea";
            this.cbArea.Size = new System.Drawing.Size(120, 20);
            this.cbArea.TabIndex = 0;
            // 
            // ckbAuto
            // 
            this.ckbAuto.AutoSize = true;
            this.ckbAuto.Location = new System.Drawing.Point(240, 22);
            this.ckbAuto.Name = "ckbAuto";
            this.ckbAuto.TabIndex = 1;
            this.ckbAuto.Text = "自动跳频";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(14, 52);
            this.label2.Name = "label2";
            this.label2.Text = "频点序号：";
            // 
            // txtFrequency
            // 
            this.txtFrequency.Location = new System.Drawing.Point(100, 48);
            this.txtFrequency.Name = "txtFrequency";
            this.txtFrequency.Size = new System.Drawing.Size(284, 21);
            this.txtFrequency.TabIndex = 2;
            // 
            // btnSetFrequency
            // 
            this.btnSetFrequency.Location = new System.Drawing.Point(314, 75);
            this.btnSetFrequency.Name = "btnSetFrequency";
            this.btnSetFrequency.Size = new System.Drawing.Size(70, 23);
            this.btnSetFrequency.TabIndex = 3;
            this.btnSetFrequency.Text = "设置";
            this.btnSetFrequency.Click += new System.EventHandler(this.btnSetFrequency_Click);
            // 
            // lblMsg
            // 
            this.lblMsg.ForeColor = System.Drawing.Color.Red;
            this.lblMsg.Location = new System.Drawing.Point(12, 320);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(396, 54);
            // 
            // FormRfidConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(420, 380);
            this.Controls.Add(this.gbCapability);
            this.Controls.Add(this.gbPower);
            this.Controls.Add(this.gbFrequency);
            this.Controls.Add(this.lblMsg);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormRfidConfig";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "RFID配置";
            this.gbCapability.ResumeLayout(false);
            this.gbCapability.PerformLayout();
            this.gbPower.ResumeLayout(false);
            this.gbPower.PerformLayout();
            this.gbFrequency.ResumeLayout(false);
            this.gbFrequency.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gbCapability;
        private System.Windows.Forms.Label lblCapability;
        private System.Windows.Forms.GroupBox gbPower;
        private System.Windows.Forms.FlowLayoutPanel flpPower;
        private System.Windows.Forms.Button btnSetPower;
        private System.Windows.Forms.GroupBox gbFrequency;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbArea;
        private System.Windows.Forms.CheckBox ckbAuto;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtFrequency;
        private System.Windows.Forms.Button btnSetFrequency;
        private System.Windows.Forms.Label lblMsg;
    }
}
