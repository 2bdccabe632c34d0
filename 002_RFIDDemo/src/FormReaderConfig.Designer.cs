namespace RFIDDemo
{
    partial class FormReaderConfig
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
            this.gbInfo = new System.Windows.Forms.GroupBox();
            this.lblInfo = new System.Windows.Forms.Label();
            this.gbIp = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtIp = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtSubnet = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtGateway = new System.Windows.Forms.TextBox();
            this.btnSetIp = new System.Windows.Forms.Button();
            this.gbCom = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cbBaud = new System.Windows.Forms.ComboBox();
            this.btnSetCom = new System.Windows.Forms.Button();
            this.gbRs485 = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cbRs485Baud = new System.Windows.Forms.ComboBox();
            this.btnSetRs485 = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.numAddress = new System.Windows.Forms.NumericUpDown();
            this.btnSetAddress = new System.Windows.Forms.Button();
            this.lblMsg = new System.Windows.Forms.Label();
            this.gbInfo.SuspendLayout();
            this.gbIp.SuspendLayout();
            this.gbCom.SuspendLayout();
            this.gbRs485.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numAddress)).BeginInit();
            this.SuspendLayout();
            // 
            // gbInfo
            // 
            this.gbInfo.Controls.Add(this.lblInfo);
            this.gbInfo.Location = new System.Drawing.Point(12, 12);
            this.gbInfo.Name = "gbInfo";
            this.gbInfo.Size = new System.Drawing.Size(356, 50);
            this.gbInfo.TabIndex = 0;
            this.gbInfo.TabStop = false;
            this.gbInfo.Text = "读写器信息";
            // 
            // lblInfo
            // 
            this.lblInfo.AutoSize = true;
            this.lblInfo.Location = new System.Drawing.Point(14, 24);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Text = "";
            // 
            // gbIp
            // 
            this.gbIp.Controls.Add(this.label1);
            this.gbIp.Controls.Add(this.txtIp);
            this.gbIp.Controls.Add(this.label2);
            this.gbIp.Controls.Add(this.txtSubnet);
            this.gbIp.Controls.Add(this.label3);
            this.gbIp.Controls.Add(this.txtGateway);
            this.gbIp.Controls.Add(this.btnSetIp);
            this.gbIp.Location = new System.Drawing.Point(12, 70);
            this.gbIp.Name = "gbIp";
            this.gbIp.Size = new System.Drawing.Size(356, 110);
            this.gbIp.TabIndex = 1;
            this.gbIp.TabStop = false;
            this.gbIp.Text = "IP参数";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 24);
            this.label1.Name = "label1";
            this.label1.Text = "IP地址：";
            // 
            // txtIp
            // 
            this.txtIp.Location = new System.Drawing.Point(100, 20);
            this.txtIp.Name = "txtIp";
            this.txtIp.Size = new System.Drawing.Size(160, 21);
            this.txtIp.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(14, 52);
            this.label2.Name = "label2";
            this.label2.Text = "子网掩码：";
            // 
            // txtSubnet
            // 
            this.txtSubnet.Location = new System.Drawing.Point(100, 48);
            this.txtSubnet.Name = "txtSubnet";
            this.txtSubnet.Size = new System.Drawing.Size(160, 21);
            this.txtSubnet.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(14, 80);
            this.label3.Name = "label3";
            this.label3.Text = "网关：";
            // 
            // txtGateway
            // 
            this.txtGateway.Location = new System.Drawing.Point(100, 76);
            this.txtGateway.Name = "txtGateway";
            this.txtGateway.Size = new System.Drawing.Size(160, 21);
            this.txtGateway.TabIndex = 2;
            // 
            // btnSetIp
            // 
            this.btnSetIp.Location = new System.Drawing.Point(272, 75);
            this.btnSetIp.Name = "btnSetIp";
            this.btnSetIp.Size = new System.Drawing.Size(70, 23);
            this.btnSetIp.TabIndex = 3;
            this.btnSetIp.Text = "设置";
            this.btnSetIp.Click += new System.EventHandler(this.btnSetIp_Click);
            // 
            // gbCom
            // 
            this.gbCom.Controls.Add(this.label4);
            this.gbCom.Controls.Add(this.cbBaud);
            this.gbCom.Controls.Add(this.btnSetCom);
            this.gbCom.Location = new System.Drawing.Point(12, 188);
            this.gbCom.Name = "gbCom";
            this.gbCom.Size = new System.Drawing.Size(356, 52);
            this.gbCom.TabIndex = 2;
            this.gbCom.TabStop = false;
            this.gbCom.Text = "串口参数";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(14, 24);
            this.label4.Name = "label4";
            this.label4.Text = "波特率：";
            // 
            // cbBaud
            // 
            this.cbBaud.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBaud.Location = new System.Drawing.Point(100, 20);
            this.cbBaud.Name = "cbBaud";
            this.cbBaud.Size = new System.Drawing.Size(160, 20);
            this.cbBaud.TabIndex = 0;
            // 
            // btnSetCom
            // 
            this.btnSetCom.Location = new System.Drawing.Point(272, 19);
            this.btnSetCom.Name = "btnSetCom";
            this.btnSetCom.Size = new System.Drawing.Size(70, 23);
            this.btnSetCom.TabIndex = 1;
            this.btnSetCom.Text = "设置";
            this.btnSetCom.Click += new System.EventHandler(this.btnSetCom_Click);
            // 
            // gbRs485
            // 
            this.gbRs485.Controls.Add(this.label5);
            this.gbRs485.Controls.Add(this.cbRs485Baud);
            this.gbRs485.Controls.Add(this.btnSetRs485);
            this.gbRs485.Controls.Add(this.label6);
            this.gbRs485.Controls.Add(this.numAddress);
            this.gbRs485.Controls.Add(this.btnSetAddress);
            this.gbRs485.Location = new System.Drawing.Point(12, 248);
            this.gbRs485.Name = "gbRs485";
            this.gbRs485.Size = new System.Drawing.Size(356, 82);
            this.gbRs485.TabIndex = 3;
            this.gbRs485.TabStop = false;
            this.gbRs485.Text = "RS485参数";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(14, 24);
            this.label5.Name = "label5";
            this.label5.Text = "波特率：";
            // 
            // cbRs485Baud
            // 
            this.cbRs485Baud.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRs485Baud.Location = new System.Drawing.Point(100, 20);
            this.cbRs485Baud.Name = "cbRs485Baud";
            this.cbRs485Baud.Size = new System.Drawing.Size(160, 20);
            this.cbRs485Baud.TabIndex = 0;
            // 
            // btnSetRs485
            // 
            this.btnSetRs485.Location = new System.Drawing.Point(272, 19);
            this.btnSetRs485.Name = "btnSetRs485";
            this.btnSetRs485.Size = new System.Drawing.Size(70, 23);
            this.btnSetRs485.TabIndex = 1;
            this.btnSetRs485.Text = "设置";
            this.btnSetRs485.Click += new System.EventHandler(this.btnSetRs485_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(14, 52);
            this.label6.Name = "label6";
            this.label6.Text = "地址：";
            // 
            // numAddress
            // 
            this.numAddress.Location = new System.Drawing.Point(100, 48);
            this.numAddress.Maximum = new decimal(new int[] {
            254,
            0,
            0,
            0});
            this.numAddress.Name = "numAddress";
            this.numAddress.Size = new System.Drawing.Size(80, 21);
            this.numAddress.TabIndex = 2;
            // 
            // btnSetAddress
            // 
            this.btnSetAddress.Location = new System.Drawing.Point(272, 47);
            this.btnSetAddress.Name = "btnSetAddress";
            this.btnSetAddress.Size = new System.Drawing.Size(70, 23);
            this.btnSetAddress.TabIndex = 3;
            this.btnSetAddress.Text = "修改地址";
            this.btnSetAddress.Click += new System.EventHandler(this.btnSetAddress_Click);
            // 
            // lblMsg
            // 
            this.lblMsg.ForeColor = System.Drawing.Color.Red;
            this.lblMsg.Location = new System.Drawing.Point(12, 338);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(356, 54);
            // 
            // FormReaderConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(380, 400);
            this.Controls.Add(this.gbInfo);
            this.Controls.Add(this.gbIp);
            this.Controls.Add(this.gbCom);
            this.Controls.Add(this.gbRs485);
            this.Controls.Add(this.lblMsg);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormReaderConfig";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "读写器配置";
            this.gbInfo.ResumeLayout(false);
            this.gbInfo.PerformLayout();
            this.gbIp.ResumeLayout(false);
            this.gbIp.PerformLayout();
            this.gbCom.ResumeLayout(false);
            this.gbCom.PerformLayout();
            this.gbRs485.ResumeLayout(false);
            this.gbRs485.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numAddress)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gbInfo;
        private System.Windows.Forms.Label lblInfo;
        private System.Windows.Forms.GroupBox gbIp;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtIp;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtSubnet;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtGateway;
        private System.Windows.Forms.Button btnSetIp;
        private System.Windows.Forms.GroupBox gbCom;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cbBaud;
        private System.Windows.Forms.Button btnSetCom;
        private System.Windows.Forms.GroupBox gbRs485;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cbRs485Baud;
        private System.Windows.Forms.Button btnSetRs485;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.NumericUpDown numAddress;
        private System.Windows.Forms.Button btnSetAddress;
        private System.Windows.Forms.Label lblMsg;
    }
}
