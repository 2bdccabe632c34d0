namespace RFIDDemo
{
    partial class FormGPIOConfig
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
            this.gbGpi = new System.Windows.Forms.GroupBox();
            this.lblGpi = new System.Windows.Forms.Label();
            this.btnQueryGpi = new System.Windows.Forms.Button();
            this.gbGpo = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.numGpo = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.cbGpoLevel = new System.Windows.Forms.ComboBox();
            this.btnSetGpo = new System.Windows.Forms.Button();
            this.lblMsg = new System.Windows.Forms.Label();
            this.gbGpi.SuspendLayout();
            this.gbGpo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numGpo)).BeginInit();
            this.SuspendLayout();
            // 
            // gbGpi
            // 
            this.gbGpi.Controls.Add(this.lblGpi);
            this.gbGpi.Controls.Add(this.btnQueryGpi);
            this.gbGpi.Location = new System.Drawing.Point(12, 12);
            this.gbGpi.Name = "gbGpi";
            this.gbGpi.Size = new System.Drawing.Size(356, 56);
            this.gbGpi.TabIndex = 0;
            this.gbGpi.TabStop = false;
            this.gbGpi.Text = "GPI状态";
            // 
            // lblGpi
            // 
            this.lblGpi.AutoSize = true;
            this.lblGpi.Location = new System.Drawing.Point(14, 26);
            this.lblGpi.Name = "lblGpi";
            this.lblGpi.Text = "";
            // 
            // btnQueryGpi
            // 
            this.btnQueryGpi.Location = new System.Drawing.Point(272, 21);
            this.btnQueryGpi.Name = "btnQueryGpi";
            this.btnQueryGpi.Size = new System.Drawing.Size(70, 23);
            this.btnQueryGpi.TabIndex = 0;
            this.btnQueryGpi.Text = "刷新";
            this.btnQueryGpi.Click += new System.EventHandler(this.btnQueryGpi_Click);
            // 
            // gbGpo
            // 
            this.gbGpo.Controls.Add(this.label1);
            this.gbGpo.Controls.Add(this.numGpo);
            this.gbGpo.Controls.Add(this.label2);
            this.gbGpo.Controls.Add(this.cbGpoLevel);
            this.gbGpo.Controls.Add(this.btnSetGpo);
            this.gbGpo.Location = new System.Drawing.Point(12, 76);
            this.gbGpo.Name = "gbGpo";
            this.gbGpo.Size = new System.Drawing.Size(356, 56);
            this.gbGpo.TabIndex = 1;
            this.gbGpo.TabStop = false;
            this.gbGpo.Text = "GPO设置";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 26);
            this.label1.Name = "label1";
            this.label1.Text = "GPO端口：";
            // 
            // numGpo
            // 
            this.numGpo.Location = new System.Drawing.Point(80, 22);
            this.numGpo.Maximum = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.numGpo.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numGpo.Name = "numGpo";
            this.numGpo.Size = new System.Drawing.Size(50, 21);
            this.numGpo.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(140, 26);
            this.label2.Name = "label2";
            this.label2.Text = "电平：";
            // 
            // cbGpoLevel
            // 
            this.cbGpoLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbGpoLevel.Items.AddRange(new object[] {
            "低电平",
            "高电平"});
            this.cbGpoLevel.Location = new System.Drawing.Point(180, 22);
            this.cbGpoLevel.Name = "cbGpoLevel";
            this.cbGpoLevel.Size = new System.Drawing.Size(80, 20);
            this.cbGpoLevel.TabIndex = 1;
            // 
            // btnSetGpo
            // 
            this.btnSetGpo.Location = new System.Drawing.Point(272, 21);
            this.btnSetGpo.Name = "btnSetGpo";
            this.btnSetGpo.Size = new System.Drawing.Size(70, 23);
            this.btnSetGpo.TabIndex = 2;
            this.btnSetGpo.Text = "设置";
            this.btnSetGpo.Click += new System.EventHandler(this.btnSetGpo_Click);
            // 
            // lblMsg
            // 
            this.lblMsg.ForeColor = System.Drawing.Color.Red;
            this.lblMsg.Location = new System.Drawing.Point(12, 140);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(356, 54);
            // 
            // FormGPIOConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(380, 200);
            this.Controls.Add(this.gbGpi);
            this.Controls.Add(this.gbGpo);
            this.Controls.Add(this.lblMsg);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormGPIOConfig";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "GPIO配置";
            this.gbGpi.ResumeLayout(false);
            this.gbGpi.PerformLayout();
            this.gbGpo.ResumeLayout(false);
            this.gbGpo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numGpo)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gbGpi;
        private System.Windows.Forms.Label lblGpi;
        private System.Windows.Forms.Button btnQueryGpi;
        private System.Windows.Forms.GroupBox gbGpo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown numGpo;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbGpoLevel;
        private System.Windows.Forms.Button btnSetGpo;
        private System.Windows.Forms.Label lblMsg;
    }
}
