namespace RFIDDemo
{
    partial class FormUpgradeFunction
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
            this.label1 = new System.Windows.Forms.Label();
            this.txtFile = new System.Windows.Forms.TextBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.rbFirmware = new System.Windows.Forms.RadioButton();
            this.rbBaseband = new System.Windows.Forms.RadioButton();
            this.pbUpgrade = new System.Windows.Forms.ProgressBar();
            this.btnUpgrade = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 24);
            this.label1.Name = "label1";
            this.label1.Text = "升级文件：";
            // 
            // txtFile
            // 
            this.txtFile.Location = new System.Drawing.Point(84, 20);
            this.txtFile.Name = "txtFile";
            this.txtFile.Size = new System.Drawing.Size(220, 21);
            this.txtFile.TabIndex = 0;
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new System.Drawing.Point(314, 19);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(70, 23);
            this.btnBrowse.TabIndex = 1;
            this.btnBrowse.Text = "浏览";
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // rbFirmware
            // 
            this.rbFirmware.AutoSize = true;
            this.rbFirmware.Checked = true;
            this.rbFirmware.Location = new System.Drawing.Point(84, 54);
            this.rbFirmware.Name = "rbFirmware";
            this.rbFirmware.TabIndex = 2;
            this.rbFirmware.Text = "固件升级";
            // 
            // rbBaseband
            // 
            this.rbBaseband.AutoSize = true;
            this.rbBaseband.Location = new System.Drawing.Point(200, 54);
            this.rbBaseband.Name = "rbBaseband";
            this.rbBaseband.TabIndex = 3;
            this.rbBaseband.Text = "基带升级";
            // 
            // pbUpgrade
            // 
            this.pbUpgrade.Location = new System.Drawing.Point(16, 88);
            this.pbUpgrade.Name = "pbUpgrade";
            this.pbUpgrade.Size = new System.Drawing.Size(368, 20);
            this.pbUpgrade.TabIndex = 4;
            // 
            // btnUpgrade
            // 
            this.btnUpgrade.Location = new System.Drawing.Point(160, 124);
            this.btnUpgrade.Name = "btnUpgrade";
            this.btnUpgrade.Size = new System.Drawing.Size(80, 26);
            this.btnUpgrade.TabIndex = 5;
            this.btnUpgrade.Text = "升级";
            this.btnUpgrade.Click += new System.EventHandler(this.btnUpgrade_Click);
            // 
            // FormUpgradeFunction
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(400, 170);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtFile);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.rbFirmware);
            this.Controls.Add(this.rbBaseband);
            this.Controls.Add(this.pbUpgrade);
            this.Controls.Add(this.btnUpgrade);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormUpgradeFunction";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "读写器升级";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtFile;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.RadioButton rbFirmware;
        private System.Windows.Forms.RadioButton rbBaseband;
        private System.Windows.Forms.ProgressBar pbUpgrade;
        private System.Windows.Forms.Button btnUpgrade;
    }
}
