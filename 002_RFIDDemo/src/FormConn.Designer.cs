namespace RFIDDemo
{
    partial class FormConn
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
            this.gbMode = new System.Windows.Forms.GroupBox();
            this.rbSingle = new System.Windows.Forms.RadioButton();
            this.rbMulti = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.cbReader = new System.Windows.Forms.ComboBox();
            this.gbConn = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cbProtocol = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cbPortType = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtConnStr = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.numAddress = new System.Windows.Forms.NumericUpDown();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnConn = new System.Windows.Forms.Button();
            this.btnDisconn = new System.Windows.Forms.Button();
            this.gbMode.SuspendLayout();
            this.gbConn.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numAddress)).BeginInit();
            this.SuspendLayout();
            // 
            // gbMode
            // 
            this.gbMode.Controls.Add(this.rbSingle);
            this.gbMode.Controls.Add(this.rbMulti);
            this.gbMode.Controls.Add(this.label1);
            this.gbMode.Controls.Add(this.cbReader);
            this.gbMode.Location = new System.Drawing.Point(12, 12);
            this.gbMode.Name = "gbMode";
            this.gbMode.Size = new System.Drawing.Size(330, 80);
            this.gbMode.TabIndex = 0;
            this.gbMode.TabStop = false;
            this.gbMode.Text = "工作模式";
            // 
            // rbSingle
            // 
            this.rbSingle.AutoSize = true;
            this.rbSingle.Location = new System.Drawing.Point(16, 22);
            this.rbSingle.Name = "rbSingle";
            this.rbSingle.TabIndex = 0;
            this.rbSingle.Text = "单读写器";
            // 
            // rbMulti
            // 
            this.rbMulti.AutoSize = true;
            this.rbMulti.Location = new System.Drawing.Point(140, 22);
            this.rbMulti.Name = "rbMulti";
            this.rbMulti.TabIndex = 1;
            this.rbMulti.Text = "多读写器";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 52);
            this.label1.Name = "label1";
            this.label1.Text = "读写器：";
            // 
            // cbReader
            // 
            this.cbReader.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbReader.Location = new System.Drawing.Point(110, 48);
            this.cbReader.Name = "cbReader";
            this.cbReader.Size = new System.Drawing.Size(200, 20);
            this.cbReader.TabIndex = 2;
            this.cbReader.SelectedIndexChanged += new System.EventHandler(this.cbReader_SelectedIndexChanged);
            // 
            // gbConn
            // 
            this.gbConn.Controls.Add(this.label2);
            this.gbConn.Controls.Add(this.cbProtocol);
            this.gbConn.Controls.Add(this.label3);
            this.gbConn.Controls.Add(this.cbPortType);
            this.gbConn.Controls.Add(this.label4);
            this.gbConn.Controls.Add(this.txtConnStr);
            this.gbConn.Controls.Add(this.label5);
            this.gbConn.Controls.Add(this.numAddress);
            this.gbConn.Location = new System.Drawing.Point(12, 100);
            this.gbConn.Name = "gbConn";
            this.gbConn.Size = new System.Drawing.Size(330, 140);
            this.gbConn.TabIndex = 1;
            this.gbConn.TabStop = false;
            this.gbConn.Text = "连接参数";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(14, 24);
            this.label2.Name = "label2";
            this.label2.Text = "协议：";
            // 
            // cbProtocol
            // 
            this.cbProtocol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbProtocol.Location = new System.Drawing.Point(110, 20);
            this.cbProtocol.Name = "cbProtocol";
            this.cbProtocol.Size = new System.Drawing.Size(200, 20);
            this.cbProtocol.TabIndex = 0;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(14, 52);
            this.label3.Name = "label3";
            this.label3.Text = "端口类型：";
            // 
            // cbPortType
            // 
            this.cbPortType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPortType.Items.AddRange(new object[] {
            "TcpClient",
            "RS232",
            "RS485"});
            this.cbPortType.Location = new System.Drawing.Point(110, 48);
            this.cbPortType.Name = "cbPortType";
            this.cbPortType.Size = new System.Drawing.Size(200, 20);
            this.cbPortType.TabIndex = 1;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(14, 80);
            this.label4.Name = "label4";
            this.label4.Text = "连接地址：";
            // 
            // txtConnStr
            // 
            this.txtConnStr.Location = new System.Drawing.Point(110, 76);
            this.txtConnStr.Name = "txtConnStr";
            this.txtConnStr.Size = new System.Drawing.Size(200, 21);
            this.txtConnStr.TabIndex = 2;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(14, 108);
            this.label5.Name = "label5";
            this.label5.Text = "RS485地址：";
            // 
            // numAddress
            // 
            this.numAddress.Location = new System.Drawing.Point(110, 104);
            this.numAddress.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numAddress.Name = "numAddress";
            this.numAddress.Size = new System.Drawing.Size(80, 21);
            this.numAddress.TabIndex = 3;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(30, 252);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(80, 26);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "保存";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnConn
            // 
            this.btnConn.Location = new System.Drawing.Point(136, 252);
            this.btnConn.Name = "btnConn";
            this.btnConn.Size = new System.Drawing.Size(80, 26);
            this.btnConn.TabIndex = 3;
            this.btnConn.Text = "连接";
            this.btnConn.Click += new System.EventHandler(this.btnConn_Click);
            // 
            // btnDisconn
            // 
            this.btnDisconn.Location = new System.Drawing.Point(242, 252);
            this.btnDisconn.Name = "btnDisconn";
            this.btnDisconn.Size = new System.Drawing.Size(80, 26);
            this.btnDisconn.TabIndex = 4;
            this.btnDisconn.Text = "断开";
            this.btnDisconn.Click += new System.EventHandler(this.btnDisconn_Click);
            // 
            // FormConn
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(354, 292);
            this.Controls.Add(this.gbMode);
            this.Controls.Add(this.gbConn);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnConn);
            this.Controls.Add(this.btnDisconn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormConn";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "读写器连接";
            this.gbMode.ResumeLayout(false);
            this.gbMode.PerformLayout();
            this.gbConn.ResumeLayout(false);
            this.gbConn.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numAddress)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gbMode;
        private System.Windows.Forms.RadioButton rbSingle;
        private System.Windows.Forms.RadioButton rbMulti;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbReader;
        private System.Windows.Forms.GroupBox gbConn;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbProtocol;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cbPortType;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtConnStr;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.NumericUpDown numAddress;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnConn;
        private System.Windows.Forms.Button btnDisconn;
    }
}
