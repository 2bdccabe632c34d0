namespace RFIDDemo
{
    partial class FormAdvanced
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
            this.gbBaseband = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.numRate = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.numQ = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.numSession = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.numFlag = new System.Windows.Forms.NumericUpDown();
            this.btnSetBaseband = new System.Windows.Forms.Button();
            this.gbEpcMatch = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtEpcMatch = new System.Windows.Forms.TextBox();
            this.btnEpcMatch = new System.Windows.Forms.Button();
            this.lblMsg = new System.Windows.Forms.Label();
            this.gbBaseband.SuspendLayout();
            this.gbEpcMatch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numRate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numQ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSession)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFlag)).BeginInit();
            this.SuspendLayout();
            // 
            // gbBaseband
            // 
            this.gbBaseband.Controls.Add(this.label1);
            this.gbBaseband.Controls.Add(this.numRate);
            this.gbBaseband.Controls.Add(this.label2);
            this.gbBaseband.Controls.Add(this.numQ);
            this.gbBaseband.Controls.Add(this.label3);
            this.gbBaseband.Controls.Add(this.numSession);
            this.gbBaseband.Controls.Add(this.label4);
            this.gbBaseband.Controls.Add(this.numFlag);
            this.gbBaseband.Controls.Add(this.btnSetBaseband);
            this.gbBaseband.Location = new System.Drawing.Point(12, 12);
            this.gbBaseband.Name = "gbBaseband";
            this.gbBaseband.Size = new System.Drawing.Size(356, 110);
            this.gbBaseband.TabIndex = 0;
            this.gbBaseband.TabStop = false;
            this.gbBaseband.Text = "EPC基带参数";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 26);
            this.label1.Name = "label1";
            this.label1.Text = "基带速率：";
            // 
            // numRate
            // 
            this.numRate.Location = new System.Drawing.Point(90, 22);
            this.numRate.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numRate.Name = "numRate";
            this.numRate.Size = new System.Drawing.Size(60, 21);
            this.numRate.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(170, 26);
            this.label2.Name = "label2";
            this.label2.Text = "Q值：";
            // 
            // numQ
            // 
            this.numQ.Location = new System.Drawing.Point(240, 22);
            this.numQ.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numQ.Name = "numQ";
            this.numQ.Size = new System.Drawing.Size(60, 21);
            this.numQ.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(14, 54);
            this.label3.Name = "label3";
            this.label3.Text = "Session：";
            // 
            // numSession
            // 
            this.numSession.Location = new System.Drawing.Point(90, 50);
            this.numSession.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numSession.Name = "numSession";
            this.numSession.Size = new System.Drawing.Size(60, 21);
            this.numSession.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(170, 54);
            this.label4.Name = "label4";
            this.label4.Text = "Flag：";
            // 
            // numFlag
            // 
            this.numFlag.Location = new System.Drawing.Point(240, 50);
            this.numFlag.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numFlag.Name = "numFlag";
            this.numFlag.Size = new System.Drawing.Size(60, 21);
            this.numFlag.TabIndex = 3;
            // 
            // btnSetBaseband
            // 
            this.btnSetBaseband.Location = new System.Drawing.Point(272, 79);
            this.btnSetBaseband.Name = "btnSetBaseband";
            this.btnSetBaseband.Size = new System.Drawing.Size(70, 23);
            this.btnSetBaseband.TabIndex = 4;
            this.btnSetBaseband.Text = "设置";
            this.btnSetBaseband.Click += new System.EventHandler(this.btnSetBaseband_Click);
            // 
            // gbEpcMatch
            // 
            this.gbEpcMatch.Controls.Add(this.label5);
            this.gbEpcMatch.Controls.Add(this.txtEpcMatch);
            this.gbEpcMatch.Controls.Add(this.btnEpcMatch);
            this.gbEpcMatch.Location = new System.Drawing.Point(12, 130);
            this.gbEpcMatch.Name = "gbEpcMatch";
            this.gbEpcMatch.Size = new System.Drawing.Size(356, 56);
            this.gbEpcMatch.TabIndex = 1;
            this.gbEpcMatch.TabStop = false;
            this.gbEpcMatch.Text = "EPC匹配";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(14, 26);
            this.label5.Name = "label5";
            this.label5.Text = "EPC：";
            // 
            // txtEpcMatch
            // 
            this.txtEpcMatch.Location = new System.Drawing.Point(56, 22);
            this.txtEpcMatch.Name = "txtEpcMatch";
            this.txtEpcMatch.Size = new System.Drawing.Size(206, 21);
            this.txtEpcMatch.TabIndex = 0;
            // 
            // btnEpcMatch
            // 
            this.btnEpcMatch.Location = new System.Drawing.Point(272, 21);
            this.btnEpcMatch.Name = "btnEpcMatch";
            this.btnEpcMatch.Size = new System.Drawing.Size(70, 23);
            this.btnEpcMatch.TabIndex = 1;
            this.btnEpcMatch.Text = "匹配";
            this.btnEpcMatch.Click += new System.EventHandler(this.btnEpcMatch_Click);
            // 
            // lblMsg
            // 
            this.lblMsg.ForeColor = System.Drawing.Color.Red;
            this.lblMsg.Location = new System.Drawing.Point(12, 194);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(356, 54);
            // 
            // FormAdvanced
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(380, 270);
            this.Controls.Add(this.gbBaseband);
            this.Controls.Add(this.gbEpcMatch);
            this.Controls.Add(this.lblMsg);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAdvanced";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "高级配置";
            this.gbBaseband.ResumeLayout(false);
            this.gbBaseband.PerformLayout();
            this.gbEpcMatch.ResumeLayout(false);
            this.gbEpcMatch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numRate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numQ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSession)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFlag)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gbBaseband;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown numRate;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown numQ;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown numSession;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown numFlag;
        private System.Windows.Forms.Button btnSetBaseband;
        private System.Windows.Forms.GroupBox gbEpcMatch;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtEpcMatch;
        private System.Windows.Forms.Button btnEpcMatch;
        private System.Windows.Forms.Label lblMsg;
    }
}
