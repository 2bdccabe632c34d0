namespace RFIDDemo
{
    partial class FormMain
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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.pHead = new System.Windows.Forms.Panel();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.MI_Conn = new System.Windows.Forms.ToolStripMenuItem();
            this.MI_ReaderConn = new System.Windows.Forms.ToolStripMenuItem();
            this.MI_Config = new System.Windows.Forms.ToolStripMenuItem();
            this.MI_ReaderConfig = new System.Windows.Forms.ToolStripMenuItem();
            this.MI_RfidConfig = new System.Windows.Forms.ToolStripMenuItem();
            this.MI_GpioConfig = new System.Windows.Forms.ToolStripMenuItem();
            this.WT_WGConfig = new System.Windows.Forms.ToolStripMenuItem();
            this.MI_Advanced = new System.Windows.Forms.ToolStripMenuItem();
            this.MI_EPCFilter = new System.Windows.Forms.ToolStripMenuItem();
            this.MI_InventoryMode = new System.Windows.Forms.ToolStripMenuItem();
            this.MI_Test = new System.Windows.Forms.ToolStripMenuItem();
            this.MI_TagRW = new System.Windows.Forms.ToolStripMenuItem();
            this.MI_Data = new System.Windows.Forms.ToolStripMenuItem();
            this.MI_Export = new System.Windows.Forms.ToolStripMenuItem();
            this.MI_Help = new System.Windows.Forms.ToolStripMenuItem();
            this.MI_Content = new System.Windows.Forms.ToolStripMenuItem();
            this.MI_About = new System.Windows.Forms.ToolStripMenuItem();
            this.MI_Beep = new System.Windows.Forms.ToolStripMenuItem();
            this.MI_ReaderUpgrage = new System.Windows.Forms.ToolStripMenuItem();
            this.MI_Language = new System.Windows.Forms.ToolStripMenuItem();
            this.MI_Chinese = new System.Windows.Forms.ToolStripMenuItem();
            this.MI_English = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMI_EPC = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMI_TID = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMI_ReadCount = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMI_RSSI = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMI_Antenna = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMI_Time = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.TSMI_UserData = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMI_Reader = new System.Windows.Forms.ToolStripMenuItem();
            this.lblMsg = new System.Windows.Forms.Label();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.EPC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UserData = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ReadCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RSSI = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ANT1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ANT2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ANT3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ANT4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ANT5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ANT6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ANT7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ANT8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ANT9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ANT10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ANT11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ANT12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ANT13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ANT14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ANT15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ANT16 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Time = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Reader = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tsBtn = new CCWin.SkinControl.SkinToolStrip();
            this.tBtnConn = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.tBtnDisconn = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel10 = new System.Windows.Forms.ToolStripLabel();
            this.tBtnScanConfig = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.tBtnScanEPC = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel9 = new System.Windows.Forms.ToolStripLabel();
            this.tBtnScanTID = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel8 = new System.Windows.Forms.ToolStripLabel();
            this.tBtnScan = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel7 = new System.Windows.Forms.ToolStripLabel();
            this.tBtnStop = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel6 = new System.Windows.Forms.ToolStripLabel();
            this.tBtnClean = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel5 = new System.Windows.Forms.ToolStripLabel();
            this.tBtnWriteEPC = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel4 = new System.Windows.Forms.ToolStripLabel();
            this.tBtnWriteUserData = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
            this.tBtnWrite = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel11 = new System.Windows.Forms.ToolStripLabel();
            this.tBtnResset = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel12 = new System.Windows.Forms.ToolStripLabel();
            this.tBtnColor = new System.Windows.Forms.ToolStripButton();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.pTagAccess = new System.Windows.Forms.FlowLayoutPanel();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.txtPwd = new System.Windows.Forms.TextBox();
            this.ckbKillTag = new System.Windows.Forms.CheckBox();
            this.ckbWriteUserData = new System.Windows.Forms.CheckBox();
            this.label9 = new System.Windows.Forms.Label();
            this.ckbLockTag = new System.Windows.Forms.CheckBox();
            this.ckbReadUserData = new System.Windows.Forms.CheckBox();
            this.ckbChangePwd = new System.Windows.Forms.CheckBox();
            this.ckbWriteEpc = new System.Windows.Forms.CheckBox();
            this.gbWriteEPC = new System.Windows.Forms.GroupBox();
            this.btnWriteEpc = new System.Windows.Forms.Button();
            this.txtWriteEpcData = new System.Windows.Forms.TextBox();
            this.gbReadUserData = new System.Windows.Forms.GroupBox();
            this.numReadUserLen = new System.Windows.Forms.NumericUpDown();
            this.label14 = new System.Windows.Forms.Label();
            this.numReadUserPtr = new System.Windows.Forms.NumericUpDown();
            this.label13 = new System.Windows.Forms.Label();
            this.btnReadUser = new System.Windows.Forms.Button();
            this.txtReaduser = new System.Windows.Forms.TextBox();
            this.gbWriteUserData = new System.Windows.Forms.GroupBox();
            this.btnWriteUser = new System.Windows.Forms.Button();
            this.txtWriteUser = new System.Windows.Forms.TextBox();
            this.numWriteUserPtr = new System.Windows.Forms.NumericUpDown();
            this.label15 = new System.Windows.Forms.Label();
            this.gbLockTag = new System.Windows.Forms.GroupBox();
            this.cbLockType = new System.Windows.Forms.ComboBox();
            this.cbLockMemory = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.btnLock = new System.Windows.Forms.Button();
            this.gbChangePwd = new System.Windows.Forms.GroupBox();
            this.txtKillPwd_Change = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtAccessPwd = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.btnChangePwd = new System.Windows.Forms.Button();
            this.gbKillTag = new System.Windows.Forms.GroupBox();
            this.txtKillPwd = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.btnKillTag = new System.Windows.Forms.Button();
            this.pRight = new System.Windows.Forms.Panel();
            this.pReader2 = new System.Windows.Forms.Panel();
            this.lblReader2 = new System.Windows.Forms.Label();
            this.ckbAnt25 = new System.Windows.Forms.CheckBox();
            this.ckbAnt26 = new System.Windows.Forms.CheckBox();
            this.ckbAnt21 = new System.Windows.Forms.CheckBox();
            this.ckbAnt27 = new System.Windows.Forms.CheckBox();
            this.ckbAnt22 = new System.Windows.Forms.CheckBox();
            this.ckbAnt28 = new System.Windows.Forms.CheckBox();
            this.ckbAnt23 = new System.Windows.Forms.CheckBox();
            this.ckbAnt24 = new System.Windows.Forms.CheckBox();
            this.pReader1 = new System.Windows.Forms.Panel();
            this.ckbAnt113 = new System.Windows.Forms.CheckBox();
            this.ckbAnt114 = new System.Windows.Forms.CheckBox();
            this.ckbAnt19 = new System.Windows.Forms.CheckBox();
            this.ckbAnt115 = new System.Windows.Forms.CheckBox();
            this.ckbAnt110 = new System.Windows.Forms.CheckBox();
            this.ckbAnt116 = new System.Windows.Forms.CheckBox();
            this.ckbAnt111 = new System.Windows.Forms.CheckBox();
            this.ckbAnt112 = new System.Windows.Forms.CheckBox();
            this.lblReader1 = new System.Windows.Forms.Label();
            this.ckbAnt15 = new System.Windows.Forms.CheckBox();
            this.ckbAnt16 = new System.Windows.Forms.CheckBox();
            this.ckbAnt11 = new System.Windows.Forms.CheckBox();
            this.ckbAnt17 = new System.Windows.Forms.CheckBox();
            this.ckbAnt12 = new System.Windows.Forms.CheckBox();
            this.ckbAnt18 = new System.Windows.Forms.CheckBox();
            this.ckbAnt13 = new System.Windows.Forms.CheckBox();
            this.ckbAnt14 = new System.Windows.Forms.CheckBox();
            this.label18 = new System.Windows.Forms.Label();
            this.lblReadTime = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.lblTagTotal = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblSpeed = new System.Windows.Forms.Label();
            this.lblAvgSpeed = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.pHead.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.tsBtn.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.pTagAccess.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.gbWriteEPC.SuspendLayout();
            this.gbReadUserData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numReadUserLen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numReadUserPtr)).BeginInit();
            this.gbWriteUserData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numWriteUserPtr)).BeginInit();
            this.gbLockTag.SuspendLayout();
            this.gbChangePwd.SuspendLayout();
            this.gbKillTag.SuspendLayout();
            this.pRight.SuspendLayout();
            this.pReader2.SuspendLayout();
            this.pReader1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pHead
            // 
            this.pHead.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pHead.Controls.Add(this.menuStrip1);
            this.pHead.Location = new System.Drawing.Point(0, 0);
            this.pHead.Name = "pHead";
            this.pHead.Size = new System.Drawing.Size(917, 60);
            this.pHead.TabIndex = 143;
            this.pHead.DoubleClick += new System.EventHandler(this.pHead_DoubleClick);
            this.pHead.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pHead_MouseDown);
            this.pHead.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pHead_MouseMove);
            this.pHead.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pHead_MouseUp);
            // 
            // menuStrip1
            // 
            this.menuStrip1.BackColor = System.Drawing.Color.Transparent;
            this.menuStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.menuStrip1.Font = new System.Drawing.Font("华文楷体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.menuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MI_Conn,
            this.MI_Config,
            this.MI_Test,
            this.MI_Data,
            this.MI_Help,
            this.MI_Language});
            this.menuStrip1.Location = new System.Drawing.Point(4, 15);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Padding = new System.Windows.Forms.Padding(8, 2, 0, 2);
            this.menuStrip1.Size = new System.Drawing.Size(401, 26);
            this.menuStrip1.TabIndex = 1;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // MI_Conn
            // 
            this.MI_Conn.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MI_ReaderConn});
            this.MI_Conn.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(102)))), ((int)(((byte)(204)))));
            this.MI_Conn.Name = "MI_Conn";
            this.MI_Conn.Size = new System.Drawing.Size(79, 22);
            this.MI_Conn.Text = "连接(&N)";
            // 
            // MI_ReaderConn
            // 
            this.MI_ReaderConn.Name = "MI_ReaderConn";
            this.MI_ReaderConn.Size = new System.Drawing.Size(184, 22);
            this.MI_ReaderConn.Text = "读写器连接(&C)";
            this.MI_ReaderConn.Click += new System.EventHandler(this.MI_ReaderConn_Click);
            // 
            // MI_Config
            // 
            this.MI_Config.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MI_ReaderConfig,
            this.MI_RfidConfig,
            this.MI_GpioConfig,
            this.WT_WGConfig,
            this.MI_Advanced,
            this.MI_EPCFilter,
            this.MI_InventoryMode});
            this.MI_Config.Enabled = false;
            this.MI_Config.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(102)))), ((int)(((byte)(204)))));
            this.MI_Config.Name = "MI_Config";
            this.MI_Config.Size = new System.Drawing.Size(77, 22);
            this.MI_Config.Text = "配置(&C)";
            // 
            // MI_ReaderConfig
            // 
            this.MI_ReaderConfig.Name = "MI_ReaderConfig";
            this.MI_ReaderConfig.Size = new System.Drawing.Size(205, 22);
            this.MI_ReaderConfig.Text = "读写器配置(&R)";
            this.MI_ReaderConfig.Click += new System.EventHandler(this.MI_ReaderConfig_Click);
            // 
            // MI_RfidConfig
            // 
            this.MI_RfidConfig.Name = "MI_RfidConfig";
            this.MI_RfidConfig.Size = new System.Drawing.Size(205, 22);
            this.MI_RfidConfig.Text = "RFID配置(&F)";
            this.MI_RfidConfig.Click += new System.EventHandler(this.MI_RfidConfig_Click);
            // 
            // MI_GpioConfig
            // 
            this.MI_GpioConfig.Name = "MI_GpioConfig";
            this.MI_GpioConfig.Size = new System.Drawing.Size(205, 22);
            this.MI_GpioConfig.Text = "GPIO配置(&G)";
            this.MI_GpioConfig.Click += new System.EventHandler(this.MI_GpioConfig_Click);
            // 
            // WT_WGConfig
            // 
            this.WT_WGConfig.Name = "WT_WGConfig";
            this.WT_WGConfig.Size = new System.Drawing.Size(205, 22);
            this.WT_WGConfig.Text = "韦根参数配置(&W)";
            this.WT_WGConfig.Click += new System.EventHandler(this.WT_WGConfig_Click);
            // 
            // MI_Advanced
            // 
            this.MI_Advanced.Name = "MI_Advanced";
            this.MI_Advanced.Size = new System.Drawing.Size(205, 22);
            this.MI_Advanced.Text = "高级配置(&A)";
            this.MI_Advanced.Click += new System.EventHandler(this.MI_Advanced_Click);
            // 
            // MI_EPCFilter
            // 
            this.MI_EPCFilter.Name = "MI_EPCFilter";
            this.MI_EPCFilter.Size = new System.Drawing.Size(205, 22);
            this.MI_EPCFilter.Text = "标签过滤(&F)";
            this.MI_EPCFilter.Click += new System.EventHandler(this.MI_EPCFilter_Click);
            // 
            // MI_InventoryMode
            // 
            this.MI_InventoryMode.Name = "MI_InventoryMode";
            this.MI_InventoryMode.Size = new System.Drawing.Size(205, 22);
            this.MI_InventoryMode.Text = "盘存模式设置(&M)";
            this.MI_InventoryMode.Click += new System.EventHandler(this.MI_InventoryMode_Click);
            // 
            // MI_Test
            // 
            this.MI_Test.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MI_TagRW});
            this.MI_Test.Enabled = false;
            this.MI_Test.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(102)))), ((int)(((byte)(204)))));
            this.MI_Test.Name = "MI_Test";
            this.MI_Test.Size = new System.Drawing.Size(77, 22);
            this.MI_Test.Text = "测试(&T)";
            // 
            // MI_TagRW
            // 
            this.MI_TagRW.Name = "MI_TagRW";
            this.MI_TagRW.Size = new System.Drawing.Size(201, 22);
            this.MI_TagRW.Text = "标签读写测试(&R)";
            this.MI_TagRW.Click += new System.EventHandler(this.MI_TagRW_Click);
            // 
            // MI_Data
            // 
            this.MI_Data.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MI_Export});
            this.MI_Data.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(102)))), ((int)(((byte)(204)))));
            this.MI_Data.Name = "MI_Data";
            this.MI_Data.Size = new System.Drawing.Size(79, 22);
            this.MI_Data.Text = "数据(&D)";
            // 
            // MI_Export
            // 
            this.MI_Export.Name = "MI_Export";
            this.MI_Export.Size = new System.Drawing.Size(134, 22);
            this.MI_Export.Text = "导出(&E)";
            this.MI_Export.Click += new System.EventHandler(this.MI_Export_Click);
            // 
            // MI_Help
            // 
            this.MI_Help.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MI_Content,
            this.MI_About,
            this.MI_Beep,
            this.MI_ReaderUpgrage});
            this.MI_Help.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(102)))), ((int)(((byte)(204)))));
            this.MI_Help.Name = "MI_Help";
            this.MI_Help.Size = new System.Drawing.Size(79, 22);
            this.MI_Help.Text = "帮助(&H)";
            // 
            // MI_Content
            // 
            this.MI_Content.Name = "MI_Content";
            this.MI_Content.Size = new System.Drawing.Size(185, 22);
            this.MI_Content.Text = "内容(&C)";
            this.MI_Content.Click += new System.EventHandler(this.MI_Content_Click);
            // 
            // MI_About
            // 
            this.MI_About.Name = "MI_About";
            this.MI_About.Size = new System.Drawing.Size(185, 22);
            this.MI_About.Text = "关于(&A)";
            this.MI_About.Click += new System.EventHandler(this.MI_About_Click);
            // 
            // MI_Beep
            // 
            this.MI_Beep.CheckOnClick = true;
            this.MI_Beep.Name = "MI_Beep";
            this.MI_Beep.Size = new System.Drawing.Size(185, 22);
            this.MI_Beep.Text = "提示音(&B)";
            this.MI_Beep.Click += new System.EventHandler(this.MI_Beep_Click);
            // 
            // MI_ReaderUpgrage
            // 
            this.MI_ReaderUpgrage.Enabled = false;
            this.MI_ReaderUpgrage.Name = "MI_ReaderUpgrage";
            this.MI_ReaderUpgrage.Size = new System.Drawing.Size(185, 22);
            this.MI_ReaderUpgrage.Text = "读写器升级(&U)";
            this.MI_ReaderUpgrage.Click += new System.EventHandler(this.MI_ReaderUpgrage_Click);
            // 
            // MI_Language
            // 
            this.MI_Language.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MI_Chinese,
            this.MI_English});
            this.MI_Language.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(102)))), ((int)(((byte)(204)))));
            this.MI_Language.Name = "MI_Language";
            this.MI_Language.Size = new System.Drawing.Size(86, 22);
            this.MI_Language.Text = "&Language";
            this.MI_Language.Visible = false;
            // 
            // MI_Chinese
            // 
            this.MI_Chinese.Name = "MI_Chinese";
            this.MI_Chinese.Size = new System.Drawing.Size(133, 22);
            this.MI_Chinese.Text = "中文(&C)";
            // 
            // MI_English
            // 
            this.MI_English.Name = "MI_English";
            this.MI_English.Size = new System.Drawing.Size(133, 22);
            this.MI_English.Text = "&English";
            // 
            // TSMI_EPC
            // 
            this.TSMI_EPC.Checked = true;
            this.TSMI_EPC.CheckOnClick = true;
            this.TSMI_EPC.CheckState = System.Windows.Forms.CheckState.Checked;
            this.TSMI_EPC.Name = "TSMI_EPC";
            this.TSMI_EPC.Size = new System.Drawing.Size(145, 22);
            this.TSMI_EPC.Text = "EPC";
            this.TSMI_EPC.CheckedChanged += new System.EventHandler(this.ToolStripMenuItem_CheckedChanged);
            // 
            // TSMI_TID
            // 
            this.TSMI_TID.Checked = true;
            this.TSMI_TID.CheckOnClick = true;
            this.TSMI_TID.CheckState = System.Windows.Forms.CheckState.Checked;
            this.TSMI_TID.Name = "TSMI_TID";
            this.TSMI_TID.Size = new System.Drawing.Size(145, 22);
            this.TSMI_TID.Text = "TID";
            this.TSMI_TID.CheckedChanged += new System.EventHandler(this.ToolStripMenuItem_CheckedChanged);
            // 
            // TSMI_ReadCount
            // 
            this.TSMI_ReadCount.Checked = true;
            this.TSMI_ReadCount.CheckOnClick = true;
            this.TSMI_ReadCount.CheckState = System.Windows.Forms.CheckState.Checked;
            this.TSMI_ReadCount.Name = "TSMI_ReadCount";
            this.TSMI_ReadCount.Size = new System.Drawing.Size(145, 22);
            this.TSMI_ReadCount.Text = "ReadCount";
            this.TSMI_ReadCount.CheckedChanged += new System.EventHandler(this.ToolStripMenuItem_CheckedChanged);
            // 
            // TSMI_RSSI
            // 
            this.TSMI_RSSI.Checked = true;
            this.TSMI_RSSI.CheckOnClick = true;
            this.TSMI_RSSI.CheckState = System.Windows.Forms.CheckState.Checked;
            this.TSMI_RSSI.Name = "TSMI_RSSI";
            this.TSMI_RSSI.Size = new System.Drawing.Size(145, 22);
            this.TSMI_RSSI.Text = "RSSI";
            this.TSMI_RSSI.CheckedChanged += new System.EventHandler(this.ToolStripMenuItem_CheckedChanged);
            // 
            // TSMI_Antenna
            // 
            this.TSMI_Antenna.Checked = true;
            this.TSMI_Antenna.CheckOnClick = true;
            this.TSMI_Antenna.CheckState = System.Windows.Forms.CheckState.Checked;
            this.TSMI_Antenna.Name = "TSMI_Antenna";
            this.TSMI_Antenna.Size = new System.Drawing.Size(145, 22);
            this.TSMI_Antenna.Text = "Antenna";
            this.TSMI_Antenna.CheckedChanged += new System.EventHandler(this.ToolStripMenuItem_CheckedChanged);
            // 
            // TSMI_Time
            // 
            this.TSMI_Time.Checked = true;
            this.TSMI_Time.CheckOnClick = true;
            this.TSMI_Time.CheckState = System.Windows.Forms.CheckState.Checked;
            this.TSMI_Time.Name = "TSMI_Time";
            this.TSMI_Time.Size = new System.Drawing.Size(145, 22);
            this.TSMI_Time.Text = "TimeStamp ";
            this.TSMI_Time.CheckedChanged += new System.EventHandler(this.ToolStripMenuItem_CheckedChanged);
            // 
            // statusStrip1
            // 
            this.statusStrip1.BackColor = System.Drawing.Color.Transparent;
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1});
            this.statusStrip1.Location = new System.Drawing.Point(3, 720);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1018, 22);
            this.statusStrip1.TabIndex = 141;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.ForeColor = System.Drawing.Color.Black;
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(0, 17);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TSMI_EPC,
            this.TSMI_TID,
            this.TSMI_UserData,
            this.TSMI_ReadCount,
            this.TSMI_RSSI,
            this.TSMI_Antenna,
            this.TSMI_Time,
            this.TSMI_Reader});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(146, 180);
            // 
            // TSMI_UserData
            // 
            this.TSMI_UserData.CheckOnClick = true;
            this.TSMI_UserData.Name = "TSMI_UserData";
            this.TSMI_UserData.Size = new System.Drawing.Size(145, 22);
            this.TSMI_UserData.Text = "UserData";
            this.TSMI_UserData.CheckedChanged += new System.EventHandler(this.ToolStripMenuItem_CheckedChanged);
            // 
            // TSMI_Reader
            // 
            this.TSMI_Reader.CheckOnClick = true;
            this.TSMI_Reader.Name = "TSMI_Reader";
            this.TSMI_Reader.Size = new System.Drawing.Size(145, 22);
            this.TSMI_Reader.Text = "Reader";
            this.TSMI_Reader.CheckedChanged += new System.EventHandler(this.ToolStripMenuItem_CheckedChanged);
            // 
            // lblMsg
            // 
            this.lblMsg.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMsg.BackColor = System.Drawing.Color.White;
            this.lblMsg.Font = new System.Drawing.Font("华文楷体", 8.999999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblMsg.ForeColor = System.Drawing.Color.Black;
            this.lblMsg.Location = new System.Drawing.Point(10, 695);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(725, 25);
            this.lblMsg.TabIndex = 144;
            this.lblMsg.Text = "运行消息：";
            this.lblMsg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.BackgroundColor = System.Drawing.Color.White;
            this.dataGridView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.EPC,
            this.TID,
            this.UserData,
            this.ReadCount,
            this.RSSI,
            this.ANT1,
            this.ANT2,
            this.ANT3,
            this.ANT4,
            this.ANT5,
            this.ANT6,
            this.ANT7,
            this.ANT8,
            this.ANT9,
            this.ANT10,
            this.ANT11,
            this.ANT12,
            this.ANT13,
            this.ANT14,
            this.ANT15,
            this.ANT16,
            this.Time,
            this.Reader});
            this.dataGridView1.ContextMenuStrip = this.contextMenuStrip1;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(235)))), ((int)(((byte)(253)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Location = new System.Drawing.Point(0, 0);
            this.dataGridView1.Margin = new System.Windows.Forms.Padding(0);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridView1.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(725, 443);
            this.dataGridView1.TabIndex = 140;
            this.dataGridView1.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridView1_DataError);
            this.dataGridView1.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dataGridView1_RowPostPaint);
            // 
            // EPC
            // 
            this.EPC.DataPropertyName = "EPC";
            this.EPC.HeaderText = "EPC";
            this.EPC.Name = "EPC";
            this.EPC.ReadOnly = true;
            // 
            // TID
            // 
            this.TID.DataPropertyName = "TID";
            this.TID.HeaderText = "TID";
            this.TID.Name = "TID";
            this.TID.ReadOnly = true;
            // 
            // UserData
            // 
            this.UserData.DataPropertyName = "UserData";
            this.UserData.HeaderText = "UserData";
            this.UserData.MinimumWidth = 100;
            this.UserData.Name = "UserData";
            this.UserData.ReadOnly = true;
            this.UserData.Visible = false;
            // 
            // ReadCount
            // 
            this.ReadCount.DataPropertyName = "TotalCount";
            this.ReadCount.HeaderText = "ReadCount";
            this.ReadCount.Name = "ReadCount";
            this.ReadCount.ReadOnly = true;
            // 
            // RSSI
            // 
            this.RSSI.DataPropertyName = "RSSI";
            this.RSSI.HeaderText = "RSSI(dBm)";
            this.RSSI.Name = "RSSI";
            this.RSSI.ReadOnly = true;
            // 
            // ANT1
            // 
            this.ANT1.DataPropertyName = "ANT1";
            this.ANT1.HeaderText = "Ant1";
            this.ANT1.Name = "ANT1";
            this.ANT1.ReadOnly = true;
            this.ANT1.Visible = false;
            // 
            // ANT2
            // 
            this.ANT2.DataPropertyName = "ANT2";
            this.ANT2.HeaderText = "Ant2";
            this.ANT2.Name = "ANT2";
            this.ANT2.ReadOnly = true;
            this.ANT2.Visible = false;
            // 
            // ANT3
            // 
            this.ANT3.DataPropertyName = "ANT3";
            this.ANT3.HeaderText = "Ant3";
            this.ANT3.Name = "ANT3";
            this.ANT3.ReadOnly = true;
            this.ANT3.Visible = false;
            // 
            // ANT4
            // 
            this.ANT4.DataPropertyName = "ANT4";
            this.ANT4.HeaderText = "Ant4";
            this.ANT4.Name = "ANT4";
            this.ANT4.ReadOnly = true;
            this.ANT4.Visible = false;
            // 
            // ANT5
            // 
            this.ANT5.DataPropertyName = "ANT5";
            this.ANT5.HeaderText = "Ant5";
            this.ANT5.Name = "ANT5";
            this.ANT5.ReadOnly = true;
            this.ANT5.Visible = false;
            // 
            // ANT6
            // 
            this.ANT6.DataPropertyName = "ANT6";
            this.ANT6.HeaderText = "Ant6";
            this.ANT6.Name = "ANT6";
            this.ANT6.ReadOnly = true;
            this.ANT6.Visible = false;
            // 
            // ANT7
            // 
            this.ANT7.DataPropertyName = "ANT7";
            this.ANT7.HeaderText = "Ant7";
            this.ANT7.Name = "ANT7";
            this.ANT7.ReadOnly = true;
            this.ANT7.Visible = false;
            // 
            // ANT8
            // 
            this.ANT8.DataPropertyName = "ANT8";
            this.ANT8.HeaderText = "Ant8";
            this.ANT8.Name = "ANT8";
            this.ANT8.ReadOnly = true;
            this.ANT8.Visible = false;
            // 
            // ANT9
            // 
            this.ANT9.DataPropertyName = "ANT9";
            this.ANT9.HeaderText = "Ant9";
            this.ANT9.Name = "ANT9";
            this.ANT9.ReadOnly = true;
            this.ANT9.Visible = false;
            // 
            // ANT10
            // 
            this.ANT10.DataPropertyName = "ANT10";
            this.ANT10.HeaderText = "Ant10";
            this.ANT10.Name = "ANT10";
            this.ANT10.ReadOnly = true;
            this.ANT10.Visible = false;
            // 
            // ANT11
            // 
            this.ANT11.DataPropertyName = "ANT11";
            this.ANT11.HeaderText = "Ant11";
            this.ANT11.Name = "ANT11";
            this.ANT11.ReadOnly = true;
            this.ANT11.Visible = false;
            // 
            // ANT12
            // 
            this.ANT12.DataPropertyName = "ANT12";
            this.ANT12.HeaderText = "Ant12";
            this.ANT12.Name = "ANT12";
            this.ANT12.ReadOnly = true;
            this.ANT12.Visible = false;
            // 
            // ANT13
            // 
            this.ANT13.DataPropertyName = "ANT13";
            this.ANT13.HeaderText = "Ant13";
            this.ANT13.Name = "ANT13";
            this.ANT13.ReadOnly = true;
            this.ANT13.Visible = false;
            // 
            // ANT14
            // 
            this.ANT14.DataPropertyName = "ANT14";
            this.ANT14.HeaderText = "Ant14";
            this.ANT14.Name = "ANT14";
            this.ANT14.ReadOnly = true;
            this.ANT14.Visible = false;
            // 
            // ANT15
            // 
            this.ANT15.DataPropertyName = "ANT15";
            this.ANT15.HeaderText = "Ant15";
            this.ANT15.Name = "ANT15";
            this.ANT15.ReadOnly = true;
            this.ANT15.Visible = false;
            // 
            // ANT16
            // 
            this.ANT16.DataPropertyName = "ANT16";
            this.ANT16.HeaderText = "Ant16";
            this.ANT16.Name = "ANT16";
            this.ANT16.ReadOnly = true;
            this.ANT16.Visible = false;
            // 
            // Time
            // 
            this.Time.DataPropertyName = "Time";
            this.Time.HeaderText = "TimeStamp ";
            this.Time.Name = "Time";
            this.Time.ReadOnly = true;
            // 
            // Reader
            // 
            this.Reader.DataPropertyName = "Reader";
            this.Reader.HeaderText = "Reader";
            this.Reader.Name = "Reader";
            this.Reader.ReadOnly = true;
            this.Reader.Visible = false;
            // 
            // tsBtn
            // 
            this.tsBtn.Arrow = System.Drawing.Color.White;
            this.tsBtn.AutoSize = false;
            this.tsBtn.Back = System.Drawing.Color.White;
            this.tsBtn.BackColor = System.Drawing.Color.Transparent;
            this.tsBtn.BackRadius = 4;
            this.tsBtn.BackRectangle = new System.Drawing.Rectangle(10, 10, 10, 10);
            this.tsBtn.Base = System.Drawing.Color.Transparent;
            this.tsBtn.BaseFore = System.Drawing.Color.Black;
            this.tsBtn.BaseForeAnamorphosis = false;
            this.tsBtn.BaseForeAnamorphosisBorder = 4;
            this.tsBtn.BaseForeAnamorphosisColor = System.Drawing.Color.White;
            this.tsBtn.BaseHoverFore = System.Drawing.Color.White;
            this.tsBtn.BaseItemAnamorphosis = true;
            this.tsBtn.BaseItemBorder = System.Drawing.Color.FromArgb(((int)(((byte)(93)))), ((int)(((byte)(93)))), ((int)(((byte)(93)))));
            this.tsBtn.BaseItemBorderShow = true;
            this.tsBtn.BaseItemDown = ((System.Drawing.Image)(resources.GetObject("tsBtn.BaseItemDown")));
            this.tsBtn.BaseItemHover = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.tsBtn.BaseItemMouse = ((System.Drawing.Image)(resources.GetObject("tsBtn.BaseItemMouse")));
            this.tsBtn.BaseItemPressed = System.Drawing.Color.Transparent;
            this.tsBtn.BaseItemRadius = 2;
            this.tsBtn.BaseItemRadiusStyle = CCWin.SkinClass.RoundStyle.All;
            this.tsBtn.BaseItemSplitter = System.Drawing.Color.Transparent;
            this.tsBtn.Dock = System.Windows.Forms.DockStyle.None;
            this.tsBtn.DropDownImageSeparator = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.tsBtn.Fore = System.Drawing.Color.Black;
            this.tsBtn.GripMargin = new System.Windows.Forms.Padding(2, 2, 4, 2);
            this.tsBtn.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsBtn.HoverFore = System.Drawing.Color.White;
            this.tsBtn.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.tsBtn.ItemAnamorphosis = false;
            this.tsBtn.ItemBorder = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
            this.tsBtn.ItemBorderShow = false;
            this.tsBtn.ItemHover = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
            this.tsBtn.ItemPressed = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
            this.tsBtn.ItemRadius = 1;
            this.tsBtn.ItemRadiusStyle = CCWin.SkinClass.RoundStyle.None;
            this.tsBtn.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tBtnConn,
            this.toolStripLabel2,
            this.tBtnDisconn,
            this.toolStripLabel10,
            this.tBtnScanConfig,
            this.toolStripLabel1,
            this.tBtnScanEPC,
            this.toolStripLabel9,
            this.tBtnScanTID,
            this.toolStripLabel8,
            this.tBtnScan,
            this.toolStripLabel7,
            this.tBtnStop,
            this.toolStripLabel6,
            this.tBtnClean,
            this.toolStripLabel5,
            this.tBtnWriteEPC,
            this.toolStripLabel4,
            this.tBtnWriteUserData,
            this.toolStripLabel3,
            this.tBtnWrite,
            this.toolStripLabel11,
            this.tBtnResset,
            this.toolStripLabel12,
            this.tBtnColor});
            this.tsBtn.Location = new System.Drawing.Point(16, 63);
            this.tsBtn.Name = "tsBtn";
            this.tsBtn.RadiusStyle = CCWin.SkinClass.RoundStyle.All;
            this.tsBtn.Size = new System.Drawing.Size(804, 38);
            this.tsBtn.Stretch = true;
            this.tsBtn.TabIndex = 145;
            this.tsBtn.Text = "skinToolStrip2";
            this.tsBtn.TitleAnamorphosis = false;
            this.tsBtn.TitleColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(228)))), ((int)(((byte)(236)))));
            this.tsBtn.TitleRadius = 4;
            this.tsBtn.TitleRadiusStyle = CCWin.SkinClass.RoundStyle.All;
            // 
            // tBtnConn
            // 
            this.tBtnConn.AutoSize = false;
            this.tBtnConn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tBtnConn.Image = ((System.Drawing.Image)(resources.GetObject("tBtnConn.Image")));
            this.tBtnConn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tBtnConn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tBtnConn.Margin = new System.Windows.Forms.Padding(1);
            this.tBtnConn.Name = "tBtnConn";
            this.tBtnConn.Size = new System.Drawing.Size(36, 36);
            this.tBtnConn.Text = "建立连接";
            this.tBtnConn.Click += new System.EventHandler(this.tBtnConn_Click);
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.AutoSize = false;
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(22, 35);
            // 
            // tBtnDisconn
            // 
            this.tBtnDisconn.AutoSize = false;
            this.tBtnDisconn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tBtnDisconn.Enabled = false;
            this.tBtnDisconn.Image = ((System.Drawing.Image)(resources.GetObject("tBtnDisconn.Image")));
            this.tBtnDisconn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tBtnDisconn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tBtnDisconn.Margin = new System.Windows.Forms.Padding(1);
            this.tBtnDisconn.Name = "tBtnDisconn";
            this.tBtnDisconn.Size = new System.Drawing.Size(36, 36);
            this.tBtnDisconn.Text = "断开连接";
            this.tBtnDisconn.Click += new System.EventHandler(this.tBtnDisconn_Click);
            // 
            // toolStripLabel10
            // 
            this.toolStripLabel10.AutoSize = false;
            this.toolStripLabel10.Name = "toolStripLabel10";
            this.toolStripLabel10.Size = new System.Drawing.Size(22, 35);
            // 
            // tBtnScanConfig
            // 
            this.tBtnScanConfig.AutoSize = false;
            this.tBtnScanConfig.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tBtnScanConfig.Enabled = false;
            this.tBtnScanConfig.Image = ((System.Drawing.Image)(resources.GetObject("tBtnScanConfig.Image")));
            this.tBtnScanConfig.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tBtnScanConfig.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tBtnScanConfig.Margin = new System.Windows.Forms.Padding(1);
            this.tBtnScanConfig.Name = "tBtnScanConfig";
            this.tBtnScanConfig.Size = new System.Drawing.Size(36, 36);
            this.tBtnScanConfig.Text = "扫描配置";
            this.tBtnScanConfig.Click += new System.EventHandler(this.tBtnScanConfig_Click);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.AutoSize = false;
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(22, 35);
            // 
            // tBtnScanEPC
            // 
            this.tBtnScanEPC.AutoSize = false;
            this.tBtnScanEPC.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tBtnScanEPC.Enabled = false;
            this.tBtnScanEPC.Image = ((System.Drawing.Image)(resources.GetObject("tBtnScanEPC.Image")));
            this.tBtnScanEPC.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tBtnScanEPC.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tBtnScanEPC.Margin = new System.Windows.Forms.Padding(1);
            this.tBtnScanEPC.Name = "tBtnScanEPC";
            this.tBtnScanEPC.Size = new System.Drawing.Size(36, 36);
            this.tBtnScanEPC.Text = "扫描EPC";
            this.tBtnScanEPC.Click += new System.EventHandler(this.tBtnScanEPC_Click);
            // 
            // toolStripLabel9
            // 
            this.toolStripLabel9.AutoSize = false;
            this.toolStripLabel9.Name = "toolStripLabel9";
            this.toolStripLabel9.Size = new System.Drawing.Size(22, 35);
            // 
            // tBtnScanTID
            // 
            this.tBtnScanTID.AutoSize = false;
            this.tBtnScanTID.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tBtnScanTID.Enabled = false;
            this.tBtnScanTID.Image = ((System.Drawing.Image)(resources.GetObject("tBtnScanTID.Image")));
            this.tBtnScanTID.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tBtnScanTID.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tBtnScanTID.Margin = new System.Windows.Forms.Padding(1);
            this.tBtnScanTID.Name = "tBtnScanTID";
            this.tBtnScanTID.Size = new System.Drawing.Size(36, 36);
            this.tBtnScanTID.Text = "扫描TID";
            this.tBtnScanTID.Click += new System.EventHandler(this.tBtnScanTID_Click);
            // 
            // toolStripLabel8
            // 
            this.toolStripLabel8.AutoSize = false;
            this.toolStripLabel8.Name = "toolStripLabel8";
            this.toolStripLabel8.Size = new System.Drawing.Size(22, 35);
            // 
            // tBtnScan
            // 
            this.tBtnScan.AutoSize = false;
            this.tBtnScan.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tBtnScan.Enabled = false;
            this.tBtnScan.Image = ((System.Drawing.Image)(resources.GetObject("tBtnScan.Image")));
            this.tBtnScan.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tBtnScan.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tBtnScan.Margin = new System.Windows.Forms.Padding(1);
            this.tBtnScan.Name = "tBtnScan";
            this.tBtnScan.Size = new System.Drawing.Size(36, 36);
            this.tBtnScan.Text = "扫描标签";
            this.tBtnScan.Click += new System.EventHandler(this.tBtnScan_Click);
            // 
            // toolStripLabel7
            // 
            this.toolStripLabel7.AutoSize = false;
            this.toolStripLabel7.Name = "toolStripLabel7";
            this.toolStripLabel7.Size = new System.Drawing.Size(22, 35);
            // 
            // tBtnStop
            // 
            this.tBtnStop.AutoSize = false;
            this.tBtnStop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tBtnStop.Enabled = false;
            this.tBtnStop.Image = ((System.Drawing.Image)(resources.GetObject("tBtnStop.Image")));
            this.tBtnStop.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tBtnStop.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tBtnStop.Margin = new System.Windows.Forms.Padding(1);
            this.tBtnStop.Name = "tBtnStop";
            this.tBtnStop.Size = new System.Drawing.Size(36, 36);
            this.tBtnStop.Text = "停止扫描";
            this.tBtnStop.Click += new System.EventHandler(this.tBtnStop_Click);
            // 
            // toolStripLabel6
            // 
            this.toolStripLabel6.AutoSize = false;
            this.toolStripLabel6.Name = "toolStripLabel6";
            this.toolStripLabel6.Size = new System.Drawing.Size(22, 35);
            // 
            // tBtnClean
            // 
            this.tBtnClean.AutoSize = false;
            this.tBtnClean.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tBtnClean.Image = ((System.Drawing.Image)(resources.GetObject("tBtnClean.Image")));
            this.tBtnClean.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tBtnClean.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tBtnClean.Margin = new System.Windows.Forms.Padding(1);
            this.tBtnClean.Name = "tBtnClean";
            this.tBtnClean.Size = new System.Drawing.Size(36, 36);
            this.tBtnClean.Text = "清空显示";
            this.tBtnClean.Click += new System.EventHandler(this.tBtnClean_Click);
            // 
            // toolStripLabel5
            // 
            this.toolStripLabel5.AutoSize = false;
            this.toolStripLabel5.Name = "toolStripLabel5";
            this.toolStripLabel5.Size = new System.Drawing.Size(22, 35);
            // 
            // tBtnWriteEPC
            // 
            this.tBtnWriteEPC.AutoSize = false;
            this.tBtnWriteEPC.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tBtnWriteEPC.Enabled = false;
            this.tBtnWriteEPC.Image = ((System.Drawing.Image)(resources.GetObject("tBtnWriteEPC.Image")));
            this.tBtnWriteEPC.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tBtnWriteEPC.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tBtnWriteEPC.Margin = new System.Windows.Forms.Padding(1);
            this.tBtnWriteEPC.Name = "tBtnWriteEPC";
            this.tBtnWriteEPC.Size = new System.Drawing.Size(36, 36);
            this.tBtnWriteEPC.Text = "写EPC";
            this.tBtnWriteEPC.Click += new System.EventHandler(this.tBtnWriteEPC_Click);
            // 
            // toolStripLabel4
            // 
            this.toolStripLabel4.AutoSize = false;
            this.toolStripLabel4.Name = "toolStripLabel4";
            this.toolStripLabel4.Size = new System.Drawing.Size(22, 35);
            // 
            // tBtnWriteUserData
            // 
            this.tBtnWriteUserData.AutoSize = false;
            this.tBtnWriteUserData.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tBtnWriteUserData.Enabled = false;
            this.tBtnWriteUserData.Image = ((System.Drawing.Image)(resources.GetObject("tBtnWriteUserData.Image")));
            this.tBtnWriteUserData.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tBtnWriteUserData.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tBtnWriteUserData.Margin = new System.Windows.Forms.Padding(1);
            this.tBtnWriteUserData.Name = "tBtnWriteUserData";
            this.tBtnWriteUserData.Size = new System.Drawing.Size(36, 36);
            this.tBtnWriteUserData.Text = "写用户区";
            this.tBtnWriteUserData.Click += new System.EventHandler(this.tBtnWriteUserData_Click);
            // 
            // toolStripLabel3
            // 
            this.toolStripLabel3.AutoSize = false;
            this.toolStripLabel3.Name = "toolStripLabel3";
            this.toolStripLabel3.Size = new System.Drawing.Size(22, 35);
            // 
            // tBtnWrite
            // 
            this.tBtnWrite.AutoSize = false;
            this.tBtnWrite.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tBtnWrite.Enabled = false;
            this.tBtnWrite.Image = ((System.Drawing.Image)(resources.GetObject("tBtnWrite.Image")));
            this.tBtnWrite.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tBtnWrite.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tBtnWrite.Margin = new System.Windows.Forms.Padding(1);
            this.tBtnWrite.Name = "tBtnWrite";
            this.tBtnWrite.Size = new System.Drawing.Size(36, 36);
            this.tBtnWrite.Text = "标签操作";
            this.tBtnWrite.Click += new System.EventHandler(this.tBtnWrite_Click);
            // 
            // toolStripLabel11
            // 
            this.toolStripLabel11.AutoSize = false;
            this.toolStripLabel11.Name = "toolStripLabel11";
            this.toolStripLabel11.Size = new System.Drawing.Size(22, 35);
            // 
            // tBtnResset
            // 
            this.tBtnResset.AutoSize = false;
            this.tBtnResset.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tBtnResset.Enabled = false;
            this.tBtnResset.Image = ((System.Drawing.Image)(resources.GetObject("tBtnResset.Image")));
            this.tBtnResset.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tBtnResset.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tBtnResset.Margin = new System.Windows.Forms.Padding(1);
            this.tBtnResset.Name = "tBtnResset";
            this.tBtnResset.Size = new System.Drawing.Size(36, 36);
            this.tBtnResset.Text = "Reset device";
            this.tBtnResset.Click += new System.EventHandler(this.tBtnResset_Click);
            // 
            // toolStripLabel12
            // 
            this.toolStripLabel12.AutoSize = false;
            this.toolStripLabel12.Name = "toolStripLabel12";
            this.toolStripLabel12.Size = new System.Drawing.Size(22, 35);
            // 
            // tBtnColor
            // 
            this.tBtnColor.AutoSize = false;
            this.tBtnColor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tBtnColor.Enabled = false;
            this.tBtnColor.Image = ((System.Drawing.Image)(resources.GetObject("tBtnColor.Image")));
            this.tBtnColor.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tBtnColor.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tBtnColor.Name = "tBtnColor";
            this.tBtnColor.Size = new System.Drawing.Size(36, 36);
            this.tBtnColor.Text = "读卡颜色";
            this.tBtnColor.Click += new System.EventHandler(this.tBtnColor_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.pTagAccess, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.dataGridView1, 0, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(10, 114);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(725, 581);
            this.tableLayoutPanel1.TabIndex = 146;
            // 
            // pTagAccess
            // 
            this.pTagAccess.AutoScroll = true;
            this.pTagAccess.BackColor = System.Drawing.Color.White;
            this.pTagAccess.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pTagAccess.Controls.Add(this.groupBox6);
            this.pTagAccess.Controls.Add(this.gbWriteEPC);
            this.pTagAccess.Controls.Add(this.gbReadUserData);
            this.pTagAccess.Controls.Add(this.gbWriteUserData);
            this.pTagAccess.Controls.Add(this.gbLockTag);
            this.pTagAccess.Controls.Add(this.gbChangePwd);
            this.pTagAccess.Controls.Add(this.gbKillTag);
            this.pTagAccess.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pTagAccess.Font = new System.Drawing.Font("华文楷体", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pTagAccess.ForeColor = System.Drawing.Color.Black;
            this.pTagAccess.Location = new System.Drawing.Point(0, 443);
            this.pTagAccess.Margin = new System.Windows.Forms.Padding(0);
            this.pTagAccess.Name = "pTagAccess";
            this.pTagAccess.Size = new System.Drawing.Size(725, 138);
            this.pTagAccess.TabIndex = 141;
            this.pTagAccess.Visible = false;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.txtPwd);
            this.groupBox6.Controls.Add(this.ckbKillTag);
            this.groupBox6.Controls.Add(this.ckbWriteUserData);
            this.groupBox6.Controls.Add(this.label9);
            this.groupBox6.Controls.Add(this.ckbLockTag);
            this.groupBox6.Controls.Add(this.ckbReadUserData);
            this.groupBox6.Controls.Add(this.ckbChangePwd);
            this.groupBox6.Controls.Add(this.ckbWriteEpc);
            this.groupBox6.Location = new System.Drawing.Point(4, 4);
            this.groupBox6.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox6.Size = new System.Drawing.Size(178, 129);
            this.groupBox6.TabIndex = 1;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "标签操作：";
            // 
            // txtPwd
            // 
            this.txtPwd.Location = new System.Drawing.Point(80, 96);
            this.txtPwd.MaxLength = 8;
            this.txtPwd.Name = "txtPwd";
            this.txtPwd.PasswordChar = '*';
            this.txtPwd.Size = new System.Drawing.Size(91, 24);
            this.txtPwd.TabIndex = 3;
            this.txtPwd.Text = "00000000";
            // 
            // ckbKillTag
            // 
            this.ckbKillTag.AutoSize = true;
            this.ckbKillTag.Location = new System.Drawing.Point(103, 75);
            this.ckbKillTag.Name = "ckbKillTag";
            this.ckbKillTag.Size = new System.Drawing.Size(52, 18);
            this.ckbKillTag.TabIndex = 2;
            this.ckbKillTag.Text = "销毁";
            this.ckbKillTag.UseVisualStyleBackColor = true;
            this.ckbKillTag.CheckedChanged += new System.EventHandler(this.ckbKillTag_CheckedChanged);
            // 
            // ckbWriteUserData
            // 
            this.ckbWriteUserData.AutoSize = true;
            this.ckbWriteUserData.Location = new System.Drawing.Point(8, 75);
            this.ckbWriteUserData.Name = "ckbWriteUserData";
            this.ckbWriteUserData.Size = new System.Drawing.Size(78, 18);
            this.ckbWriteUserData.TabIndex = 2;
            this.ckbWriteUserData.Text = "写用户区";
            this.ckbWriteUserData.UseVisualStyleBackColor = true;
            this.ckbWriteUserData.CheckedChanged += new System.EventHandler(this.ckbWriteUserData_CheckedChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(5, 101);
            this.label9.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(72, 14);
            this.label9.TabIndex = 1;
            this.label9.Text = "访问密码：";
            // 
            // ckbLockTag
            // 
            this.ckbLockTag.AutoSize = true;
            this.ckbLockTag.Location = new System.Drawing.Point(103, 25);
            this.ckbLockTag.Name = "ckbLockTag";
            this.ckbLockTag.Size = new System.Drawing.Size(65, 18);
            this.ckbLockTag.TabIndex = 2;
            this.ckbLockTag.Text = "锁标签";
            this.ckbLockTag.UseVisualStyleBackColor = true;
            this.ckbLockTag.CheckedChanged += new System.EventHandler(this.ckbLockTag_CheckedChanged);
            // 
            // ckbReadUserData
            // 
            this.ckbReadUserData.AutoSize = true;
            this.ckbReadUserData.Location = new System.Drawing.Point(8, 50);
            this.ckbReadUserData.Name = "ckbReadUserData";
            this.ckbReadUserData.Size = new System.Drawing.Size(78, 18);
            this.ckbReadUserData.TabIndex = 2;
            this.ckbReadUserData.Text = "读用户区";
            this.ckbReadUserData.UseVisualStyleBackColor = true;
            this.ckbReadUserData.CheckedChanged += new System.EventHandler(this.ckbReadUserData_CheckedChanged);
            // 
            // ckbChangePwd
            // 
            this.ckbChangePwd.AutoSize = true;
            this.ckbChangePwd.Location = new System.Drawing.Point(103, 50);
            this.ckbChangePwd.Name = "ckbChangePwd";
            this.ckbChangePwd.Size = new System.Drawing.Size(65, 18);
            this.ckbChangePwd.TabIndex = 2;
            this.ckbChangePwd.Text = "改密码";
            this.ckbChangePwd.UseVisualStyleBackColor = true;
            this.ckbChangePwd.CheckedChanged += new System.EventHandler(this.ckbChangePwd_CheckedChanged);
            // 
            // ckbWriteEpc
            // 
            this.ckbWriteEpc.AutoSize = true;
            this.ckbWriteEpc.Location = new System.Drawing.Point(8, 25);
            this.ckbWriteEpc.Name = "ckbWriteEpc";
            this.ckbWriteEpc.Size = new System.Drawing.Size(63, 18);
            this.ckbWriteEpc.TabIndex = 2;
            this.ckbWriteEpc.Text = "写EPC";
            this.ckbWriteEpc.UseVisualStyleBackColor = true;
            this.ckbWriteEpc.CheckedChanged += new System.EventHandler(this.ckbWriteEpc_CheckedChanged);
            // 
            // gbWriteEPC
            // 
            this.gbWriteEPC.Controls.Add(this.btnWriteEpc);
            this.gbWriteEPC.Controls.Add(this.txtWriteEpcData);
            this.gbWriteEPC.Location = new System.Drawing.Point(190, 4);
            this.gbWriteEPC.Margin = new System.Windows.Forms.Padding(4);
            this.gbWriteEPC.Name = "gbWriteEPC";
            this.gbWriteEPC.Padding = new System.Windows.Forms.Padding(4);
            this.gbWriteEPC.Size = new System.Drawing.Size(178, 129);
            this.gbWriteEPC.TabIndex = 0;
            this.gbWriteEPC.TabStop = false;
            this.gbWriteEPC.Text = "写EPC：";
            this.gbWriteEPC.Visible = false;
            // 
            // btnWriteEpc
            // 
            this.btnWriteEpc.Location = new System.Drawing.Point(96, 99);
            this.btnWriteEpc.Name = "btnWriteEpc";
            this.btnWriteEpc.Size = new System.Drawing.Size(75, 23);
            this.btnWriteEpc.TabIndex = 1;
            this.btnWriteEpc.Text = "写入";
            this.btnWriteEpc.UseVisualStyleBackColor = true;
            this.btnWriteEpc.Click += new System.EventHandler(this.btnWriteEpc_Click);
            // 
            // txtWriteEpcData
            // 
            this.txtWriteEpcData.Location = new System.Drawing.Point(7, 25);
            this.txtWriteEpcData.Multiline = true;
            this.txtWriteEpcData.Name = "txtWriteEpcData";
            this.txtWriteEpcData.Size = new System.Drawing.Size(164, 68);
            this.txtWriteEpcData.TabIndex = 0;
            // 
            // gbReadUserData
            // 
            this.gbReadUserData.Controls.Add(this.numReadUserLen);
            this.gbReadUserData.Controls.Add(this.label14);
            this.gbReadUserData.Controls.Add(this.numReadUserPtr);
            this.gbReadUserData.Controls.Add(this.label13);
            this.gbReadUserData.Controls.Add(this.btnReadUser);
            this.gbReadUserData.Controls.Add(this.txtReaduser);
            this.gbReadUserData.Location = new System.Drawing.Point(376, 4);
            this.gbReadUserData.Margin = new System.Windows.Forms.Padding(4);
            this.gbReadUserData.Name = "gbReadUserData";
            this.gbReadUserData.Padding = new System.Windows.Forms.Padding(4);
            this.gbReadUserData.Size = new System.Drawing.Size(335, 129);
            this.gbReadUserData.TabIndex = 0;
            this.gbReadUserData.TabStop = false;
            this.gbReadUserData.Text = "读用户区：（单位：字）";
            this.gbReadUserData.Visible = false;
            // 
            // numReadUserLen
            // 
            this.numReadUserLen.Location = new System.Drawing.Point(180, 98);
            this.numReadUserLen.Maximum = new decimal(new int[] {
            64,
            0,
            0,
            0});
            this.numReadUserLen.Name = "numReadUserLen";
            this.numReadUserLen.Size = new System.Drawing.Size(46, 24);
            this.numReadUserLen.TabIndex = 3;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(122, 103);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(46, 14);
            this.label14.TabIndex = 2;
            this.label14.Text = "长度：";
            // 
            // numReadUserPtr
            // 
            this.numReadUserPtr.Location = new System.Drawing.Point(64, 98);
            this.numReadUserPtr.Maximum = new decimal(new int[] {
            63,
            0,
            0,
            0});
            this.numReadUserPtr.Name = "numReadUserPtr";
            this.numReadUserPtr.Size = new System.Drawing.Size(46, 24);
            this.numReadUserPtr.TabIndex = 3;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(6, 103);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(46, 14);
            this.label13.TabIndex = 2;
            this.label13.Text = "地址：";
            // 
            // btnReadUser
            // 
            this.btnReadUser.Location = new System.Drawing.Point(254, 99);
            this.btnReadUser.Name = "btnReadUser";
            this.btnReadUser.Size = new System.Drawing.Size(75, 23);
            this.btnReadUser.TabIndex = 1;
            this.btnReadUser.Text = "读取";
            this.btnReadUser.UseVisualStyleBackColor = true;
            this.btnReadUser.Click += new System.EventHandler(this.btnReadUser_Click);
            // 
            // txtReaduser
            // 
            this.txtReaduser.Location = new System.Drawing.Point(7, 25);
            this.txtReaduser.Multiline = true;
            this.txtReaduser.Name = "txtReaduser";
            this.txtReaduser.Size = new System.Drawing.Size(322, 68);
            this.txtReaduser.TabIndex = 0;
            // 
            // gbWriteUserData
            // 
            this.gbWriteUserData.Controls.Add(this.btnWriteUser);
            this.gbWriteUserData.Controls.Add(this.txtWriteUser);
            this.gbWriteUserData.Controls.Add(this.numWriteUserPtr);
            this.gbWriteUserData.Controls.Add(this.label15);
            this.gbWriteUserData.Location = new System.Drawing.Point(4, 141);
            this.gbWriteUserData.Margin = new System.Windows.Forms.Padding(4);
            this.gbWriteUserData.Name = "gbWriteUserData";
            this.gbWriteUserData.Padding = new System.Windows.Forms.Padding(4);
            this.gbWriteUserData.Size = new System.Drawing.Size(335, 129);
            this.gbWriteUserData.TabIndex = 0;
            this.gbWriteUserData.TabStop = false;
            this.gbWriteUserData.Text = "写用户区：（单位：字）";
            this.gbWriteUserData.Visible = false;
            // 
            // btnWriteUser
            // 
            this.btnWriteUser.Location = new System.Drawing.Point(253, 99);
            this.btnWriteUser.Name = "btnWriteUser";
            this.btnWriteUser.Size = new System.Drawing.Size(75, 23);
            this.btnWriteUser.TabIndex = 1;
            this.btnWriteUser.Text = "写入";
            this.btnWriteUser.UseVisualStyleBackColor = true;
            this.btnWriteUser.Click += new System.EventHandler(this.btnWriteUser_Click);
            // 
            // txtWriteUser
            // 
            this.txtWriteUser.Location = new System.Drawing.Point(7, 25);
            this.txtWriteUser.Multiline = true;
            this.txtWriteUser.Name = "txtWriteUser";
            this.txtWriteUser.Size = new System.Drawing.Size(322, 68);
            this.txtWriteUser.TabIndex = 0;
            // 
            // numWriteUserPtr
            // 
            this.numWriteUserPtr.Location = new System.Drawing.Point(66, 99);
            this.numWriteUserPtr.Name = "numWriteUserPtr";
            this.numWriteUserPtr.Size = new System.Drawing.Size(46, 24);
            this.numWriteUserPtr.TabIndex = 3;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(8, 104);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(46, 14);
            this.label15.TabIndex = 2;
            this.label15.Text = "地址：";
            // 
            // gbLockTag
            // 
            this.gbLockTag.Controls.Add(this.cbLockType);
            this.gbLockTag.Controls.Add(this.cbLockMemory);
            this.gbLockTag.Controls.Add(this.label11);
            this.gbLockTag.Controls.Add(this.label10);
            this.gbLockTag.Controls.Add(this.btnLock);
            this.gbLockTag.Location = new System.Drawing.Point(347, 141);
            this.gbLockTag.Margin = new System.Windows.Forms.Padding(4);
            this.gbLockTag.Name = "gbLockTag";
            this.gbLockTag.Padding = new System.Windows.Forms.Padding(4);
            this.gbLockTag.Size = new System.Drawing.Size(178, 129);
            this.gbLockTag.TabIndex = 0;
            this.gbLockTag.TabStop = false;
            this.gbLockTag.Text = "锁标签：";
            this.gbLockTag.Visible = false;
            // 
            // cbLockType
            // 
            this.cbLockType.AutoCompleteCustomSource.AddRange(new string[] {
            "解锁",
            "锁定",
            "永久解锁",
            "永久锁定"});
            this.cbLockType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLockType.FormattingEnabled = true;
            this.cbLockType.Items.AddRange(new object[] {
            "解锁",
            "锁定",
            "永久解锁",
            "永久锁定"});
            this.cbLockType.Location = new System.Drawing.Point(52, 60);
            this.cbLockType.Margin = new System.Windows.Forms.Padding(4);
            this.cbLockType.Name = "cbLockType";
            this.cbLockType.Size = new System.Drawing.Size(118, 22);
            this.cbLockType.TabIndex = 11;
            // 
            // cbLockMemory
            // 
            this.cbLockMemory.AutoCompleteCustomSource.AddRange(new string[] {
            "灭活密码区",
            "访问密码区",
            "EPC区",
            "TID区",
            "用户数据区"});
            this.cbLockMemory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLockMemory.FormattingEnabled = true;
            this.cbLockMemory.Items.AddRange(new object[] {
            "灭活密码区",
            "访问密码区",
            "EPC区",
            "TID区",
            "用户数据区"});
            this.cbLockMemory.Location = new System.Drawing.Point(52, 26);
            this.cbLockMemory.Margin = new System.Windows.Forms.Padding(4);
            this.cbLockMemory.Name = "cbLockMemory";
            this.cbLockMemory.Size = new System.Drawing.Size(118, 22);
            this.cbLockMemory.TabIndex = 9;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(5, 63);
            this.label11.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(46, 14);
            this.label11.TabIndex = 4;
            this.label11.Text = "操作：";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(5, 29);
            this.label10.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(46, 14);
            this.label10.TabIndex = 4;
            this.label10.Text = "区域：";
            // 
            // btnLock
            // 
            this.btnLock.Location = new System.Drawing.Point(95, 99);
            this.btnLock.Name = "btnLock";
            this.btnLock.Size = new System.Drawing.Size(75, 23);
            this.btnLock.TabIndex = 1;
            this.btnLock.Text = "确定";
            this.btnLock.UseVisualStyleBackColor = true;
            this.btnLock.Click += new System.EventHandler(this.btnLock_Click);
            // 
            // gbChangePwd
            // 
            this.gbChangePwd.Controls.Add(this.txtKillPwd_Change);
            this.gbChangePwd.Controls.Add(this.label12);
            this.gbChangePwd.Controls.Add(this.txtAccessPwd);
            this.gbChangePwd.Controls.Add(this.label16);
            this.gbChangePwd.Controls.Add(this.btnChangePwd);
            this.gbChangePwd.Location = new System.Drawing.Point(533, 141);
            this.gbChangePwd.Margin = new System.Windows.Forms.Padding(4);
            this.gbChangePwd.Name = "gbChangePwd";
            this.gbChangePwd.Padding = new System.Windows.Forms.Padding(4);
            this.gbChangePwd.Size = new System.Drawing.Size(178, 129);
            this.gbChangePwd.TabIndex = 0;
            this.gbChangePwd.TabStop = false;
            this.gbChangePwd.Text = "修改密码：";
            this.gbChangePwd.Visible = false;
            // 
            // txtKillPwd_Change
            // 
            this.txtKillPwd_Change.Location = new System.Drawing.Point(92, 56);
            this.txtKillPwd_Change.MaxLength = 8;
            this.txtKillPwd_Change.Name = "txtKillPwd_Change";
            this.txtKillPwd_Change.PasswordChar = '*';
            this.txtKillPwd_Change.Size = new System.Drawing.Size(79, 24);
            this.txtKillPwd_Change.TabIndex = 5;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(8, 60);
            this.label12.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(72, 14);
            this.label12.TabIndex = 4;
            this.label12.Text = "销毁密码：";
            // 
            // txtAccessPwd
            // 
            this.txtAccessPwd.Location = new System.Drawing.Point(92, 25);
            this.txtAccessPwd.MaxLength = 8;
            this.txtAccessPwd.Name = "txtAccessPwd";
            this.txtAccessPwd.PasswordChar = '*';
            this.txtAccessPwd.Size = new System.Drawing.Size(79, 24);
            this.txtAccessPwd.TabIndex = 5;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(8, 29);
            this.label16.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(72, 14);
            this.label16.TabIndex = 4;
            this.label16.Text = "访问密码：";
            // 
            // btnChangePwd
            // 
            this.btnChangePwd.Location = new System.Drawing.Point(96, 98);
            this.btnChangePwd.Name = "btnChangePwd";
            this.btnChangePwd.Size = new System.Drawing.Size(75, 23);
            this.btnChangePwd.TabIndex = 1;
            this.btnChangePwd.Text = "修改";
            this.btnChangePwd.UseVisualStyleBackColor = true;
            this.btnChangePwd.Click += new System.EventHandler(this.btnChangePwd_Click);
            // 
            // gbKillTag
            // 
            this.gbKillTag.Controls.Add(this.txtKillPwd);
            this.gbKillTag.Controls.Add(this.label17);
            this.gbKillTag.Controls.Add(this.btnKillTag);
            this.gbKillTag.Location = new System.Drawing.Point(4, 278);
            this.gbKillTag.Margin = new System.Windows.Forms.Padding(4);
            this.gbKillTag.Name = "gbKillTag";
            this.gbKillTag.Padding = new System.Windows.Forms.Padding(4);
            this.gbKillTag.Size = new System.Drawing.Size(97, 129);
            this.gbKillTag.TabIndex = 0;
            this.gbKillTag.TabStop = false;
            this.gbKillTag.Text = "销毁标签：";
            this.gbKillTag.Visible = false;
            // 
            // txtKillPwd
            // 
            this.txtKillPwd.Location = new System.Drawing.Point(11, 56);
            this.txtKillPwd.MaxLength = 8;
            this.txtKillPwd.Name = "txtKillPwd";
            this.txtKillPwd.PasswordChar = '*';
            this.txtKillPwd.Size = new System.Drawing.Size(79, 24);
            this.txtKillPwd.TabIndex = 5;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(8, 28);
            this.label17.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(72, 14);
            this.label17.TabIndex = 4;
            this.label17.Text = "销毁密码：";
            // 
            // btnKillTag
            // 
            this.btnKillTag.Location = new System.Drawing.Point(11, 98);
            this.btnKillTag.Name = "btnKillTag";
            this.btnKillTag.Size = new System.Drawing.Size(75, 23);
            this.btnKillTag.TabIndex = 1;
            this.btnKillTag.Text = "销毁";
            this.btnKillTag.UseVisualStyleBackColor = true;
            this.btnKillTag.Click += new System.EventHandler(this.btnKillTag_Click);
            // 
            // pRight
            // 
            this.pRight.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
            this.pRight.Controls.Add(this.pReader2);
            this.pRight.Controls.Add(this.pReader1);
            this.pRight.Controls.Add(this.label18);
            this.pRight.Controls.Add(this.lblReadTime);
            this.pRight.Controls.Add(this.label8);
            this.pRight.Controls.Add(this.lblTagTotal);
            this.pRight.Controls.Add(this.label1);
            this.pRight.Controls.Add(this.label2);
            this.pRight.Controls.Add(this.lblSpeed);
            this.pRight.Controls.Add(this.lblAvgSpeed);
            this.pRight.Controls.Add(this.label5);
            this.pRight.Controls.Add(this.label4);
            this.pRight.Location = new System.Drawing.Point(708, 114);
            this.pRight.Name = "pRight";
            this.pRight.Size = new System.Drawing.Size(306, 606);
            this.pRight.TabIndex = 147;
            this.pRight.Paint += new System.Windows.Forms.PaintEventHandler(this.pRight_Paint);
            // 
            // pReader2
            // 
            this.pReader2.Controls.Add(this.lblReader2);
            this.pReader2.Controls.Add(this.ckbAnt25);
            this.pReader2.Controls.Add(this.ckbAnt26);
            this.pReader2.Controls.Add(this.ckbAnt21);
            this.pReader2.Controls.Add(this.ckbAnt27);
            this.pReader2.Controls.Add(this.ckbAnt22);
            this.pReader2.Controls.Add(this.ckbAnt28);
            this.pReader2.Controls.Add(this.ckbAnt23);
            this.pReader2.Controls.Add(this.ckbAnt24);
            this.pReader2.Enabled = false;
            this.pReader2.Location = new System.Drawing.Point(7, 582);
            this.pReader2.Name = "pReader2";
            this.pReader2.Size = new System.Drawing.Size(266, 73);
            this.pReader2.TabIndex = 142;
            this.pReader2.Visible = false;
            // 
            // lblReader2
            // 
            this.lblReader2.AutoSize = true;
            this.lblReader2.ForeColor = System.Drawing.Color.Black;
            this.lblReader2.Location = new System.Drawing.Point(6, 3);
            this.lblReader2.Name = "lblReader2";
            this.lblReader2.Size = new System.Drawing.Size(47, 12);
            this.lblReader2.TabIndex = 141;
            this.lblReader2.Text = "Reader2";
            // 
            // ckbAnt25
            // 
            this.ckbAnt25.AutoSize = true;
            this.ckbAnt25.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ckbAnt25.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(102)))), ((int)(((byte)(204)))));
            this.ckbAnt25.Location = new System.Drawing.Point(6, 48);
            this.ckbAnt25.Name = "ckbAnt25";
            this.ckbAnt25.Size = new System.Drawing.Size(59, 20);
            this.ckbAnt25.TabIndex = 137;
            this.ckbAnt25.Text = "Ant5";
            this.ckbAnt25.UseVisualStyleBackColor = true;
            this.ckbAnt25.Click += new System.EventHandler(this.ckbAnt2_Click);
            // 
            // ckbAnt26
            // 
            this.ckbAnt26.AutoSize = true;
            this.ckbAnt26.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ckbAnt26.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(102)))), ((int)(((byte)(204)))));
            this.ckbAnt26.Location = new System.Drawing.Point(71, 48);
            this.ckbAnt26.Name = "ckbAnt26";
            this.ckbAnt26.Size = new System.Drawing.Size(59, 20);
            this.ckbAnt26.TabIndex = 137;
            this.ckbAnt26.Text = "Ant6";
            this.ckbAnt26.UseVisualStyleBackColor = true;
            this.ckbAnt26.Click += new System.EventHandler(this.ckbAnt2_Click);
            // 
            // ckbAnt21
            // 
            this.ckbAnt21.AutoSize = true;
            this.ckbAnt21.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ckbAnt21.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(102)))), ((int)(((byte)(204)))));
            this.ckbAnt21.Location = new System.Drawing.Point(6, 22);
            this.ckbAnt21.Name = "ckbAnt21";
            this.ckbAnt21.Size = new System.Drawing.Size(59, 20);
            this.ckbAnt21.TabIndex = 137;
            this.ckbAnt21.Text = "Ant1";
            this.ckbAnt21.UseVisualStyleBackColor = true;
            this.ckbAnt21.Click += new System.EventHandler(this.ckbAnt2_Click);
            // 
            // ckbAnt27
            // 
            this.ckbAnt27.AutoSize = true;
            this.ckbAnt27.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ckbAnt27.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(102)))), ((int)(((byte)(204)))));
            this.ckbAnt27.Location = new System.Drawing.Point(136, 48);
            this.ckbAnt27.Name = "ckbAnt27";
            this.ckbAnt27.Size = new System.Drawing.Size(59, 20);
            this.ckbAnt27.TabIndex = 137;
            this.ckbAnt27.Text = "Ant7";
            this.ckbAnt27.UseVisualStyleBackColor = true;
            this.ckbAnt27.Click += new System.EventHandler(this.ckbAnt2_Click);
            // 
            // ckbAnt22
            // 
            this.ckbAnt22.AutoSize = true;
            this.ckbAnt22.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ckbAnt22.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(102)))), ((int)(((byte)(204)))));
            this.ckbAnt22.Location = new System.Drawing.Point(71, 22);
            this.ckbAnt22.Name = "ckbAnt22";
            this.ckbAnt22.Size = new System.Drawing.Size(59, 20);
            this.ckbAnt22.TabIndex = 137;
            this.ckbAnt22.Text = "Ant2";
            this.ckbAnt22.UseVisualStyleBackColor = true;
            this.ckbAnt22.Click += new System.EventHandler(this.ckbAnt2_Click);
            // 
            // ckbAnt28
            // 
            this.ckbAnt28.AutoSize = true;
            this.ckbAnt28.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ckbAnt28.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(102)))), ((int)(((byte)(204)))));
            this.ckbAnt28.Location = new System.Drawing.Point(201, 48);
            this.ckbAnt28.Name = "ckbAnt28";
            this.ckbAnt28.Size = new System.Drawing.Size(59, 20);
            this.ckbAnt28.TabIndex = 137;
            this.ckbAnt28.Text = "Ant8";
            this.ckbAnt28.UseVisualStyleBackColor = true;
            this.ckbAnt28.Click += new System.EventHandler(this.ckbAnt2_Click);
            // 
            // ckbAnt23
            // 
            this.ckbAnt23.AutoSize = true;
            this.ckbAnt23.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ckbAnt23.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(102)))), ((int)(((byte)(204)))));
            this.ckbAnt23.Location = new System.Drawing.Point(136, 22);
            this.ckbAnt23.Name = "ckbAnt23";
            this.ckbAnt23.Size = new System.Drawing.Size(59, 20);
            this.ckbAnt23.TabIndex = 137;
            this.ckbAnt23.Text = "Ant3";
            this.ckbAnt23.UseVisualStyleBackColor = true;
            this.ckbAnt23.Click += new System.EventHandler(this.ckbAnt2_Click);
            // 
            // ckbAnt24
            // 
            this.ckbAnt24.AutoSize = true;
            this.ckbAnt24.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ckbAnt24.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(102)))), ((int)(((byte)(204)))));
            this.ckbAnt24.Location = new System.Drawing.Point(201, 22);
            this.ckbAnt24.Name = "ckbAnt24";
            this.ckbAnt24.Size = new System.Drawing.Size(59, 20);
            this.ckbAnt24.TabIndex = 137;
            this.ckbAnt24.Text = "Ant4";
            this.ckbAnt24.UseVisualStyleBackColor = true;
            this.ckbAnt24.Click += new System.EventHandler(this.ckbAnt2_Click);
            // 
            // pReader1
            // 
            this.pReader1.Controls.Add(this.ckbAnt113);
            this.pReader1.Controls.Add(this.ckbAnt114);
            this.pReader1.Controls.Add(this.ckbAnt19);
            this.pReader1.Controls.Add(this.ckbAnt115);
            this.pReader1.Controls.Add(this.ckbAnt110);
            this.pReader1.Controls.Add(this.ckbAnt116);
            this.pReader1.Controls.Add(this.ckbAnt111);
            this.pReader1.Controls.Add(this.ckbAnt112);
            this.pReader1.Controls.Add(this.lblReader1);
            this.pReader1.Controls.Add(this.ckbAnt15);
            this.pReader1.Controls.Add(this.ckbAnt16);
            this.pReader1.Controls.Add(this.ckbAnt11);
            this.pReader1.Controls.Add(this.ckbAnt17);
            this.pReader1.Controls.Add(this.ckbAnt12);
            this.pReader1.Controls.Add(this.ckbAnt18);
            this.pReader1.Controls.Add(this.ckbAnt13);
            this.pReader1.Controls.Add(this.ckbAnt14);
            this.pReader1.Enabled = false;
            this.pReader1.Location = new System.Drawing.Point(6, 448);
            this.pReader1.Name = "pReader1";
            this.pReader1.Size = new System.Drawing.Size(282, 125);
            this.pReader1.TabIndex = 142;
            this.pReader1.Visible = false;
            // 
            // ckbAnt113
            // 
            this.ckbAnt113.AutoSize = true;
            this.ckbAnt113.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ckbAnt113.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(102)))), ((int)(((byte)(204)))));
            this.ckbAnt113.Location = new System.Drawing.Point(7, 97);
            this.ckbAnt113.Name = "ckbAnt113";
            this.ckbAnt113.Size = new System.Drawing.Size(67, 20);
            this.ckbAnt113.TabIndex = 147;
            this.ckbAnt113.Text = "Ant13";
            this.ckbAnt113.UseVisualStyleBackColor = true;
            this.ckbAnt113.Click += new System.EventHandler(this.ckbAnt1_Click);
            // 
            // ckbAnt114
            // 
            this.ckbAnt114.AutoSize = true;
            this.ckbAnt114.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ckbAnt114.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(102)))), ((int)(((byte)(204)))));
            this.ckbAnt114.Location = new System.Drawing.Point(72, 97);
            this.ckbAnt114.Name = "ckbAnt114";
            this.ckbAnt114.Size = new System.Drawing.Size(67, 20);
            this.ckbAnt114.TabIndex = 146;
            this.ckbAnt114.Text = "Ant14";
            this.ckbAnt114.UseVisualStyleBackColor = true;
            this.ckbAnt114.Click += new System.EventHandler(this.ckbAnt1_Click);
            // 
            // ckbAnt19
            // 
            this.ckbAnt19.AutoSize = true;
            this.ckbAnt19.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ckbAnt19.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(102)))), ((int)(((byte)(204)))));
            this.ckbAnt19.Location = new System.Drawing.Point(7, 71);
            this.ckbAnt19.Name = "ckbAnt19";
            this.ckbAnt19.Size = new System.Drawing.Size(59, 20);
            this.ckbAnt19.TabIndex = 149;
            this.ckbAnt19.Text = "Ant9";
            this.ckbAnt19.UseVisualStyleBackColor = true;
            this.ckbAnt19.Click += new System.EventHandler(this.ckbAnt1_Click);
            // 
            // ckbAnt115
            // 
            this.ckbAnt115.AutoSize = true;
            this.ckbAnt115.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ckbAnt115.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(102)))), ((int)(((byte)(204)))));
            this.ckbAnt115.Location = new System.Drawing.Point(137, 97);
            this.ckbAnt115.Name = "ckbAnt115";
            this.ckbAnt115.Size = new System.Drawing.Size(67, 20);
            this.ckbAnt115.TabIndex = 148;
            this.ckbAnt115.Text = "Ant15";
            this.ckbAnt115.UseVisualStyleBackColor = true;
            this.ckbAnt115.Click += new System.EventHandler(this.ckbAnt1_Click);
            // 
            // ckbAnt110
            // 
            this.ckbAnt110.AutoSize = true;
            this.ckbAnt110.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ckbAnt110.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(102)))), ((int)(((byte)(204)))));
            this.ckbAnt110.Location = new System.Drawing.Point(72, 71);
            this.ckbAnt110.Name = "ckbAnt110";
            this.ckbAnt110.Size = new System.Drawing.Size(67, 20);
            this.ckbAnt110.TabIndex = 143;
            this.ckbAnt110.Text = "Ant10";
            this.ckbAnt110.UseVisualStyleBackColor = true;
            this.ckbAnt110.Click += new System.EventHandler(this.ckbAnt1_Click);
            // 
            // ckbAnt116
            // 
            this.ckbAnt116.AutoSize = true;
            this.ckbAnt116.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ckbAnt116.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(102)))), ((int)(((byte)(204)))));
            this.ckbAnt116.Location = new System.Drawing.Point(202, 97);
            this.ckbAnt116.Name = "ckbAnt116";
            this.ckbAnt116.Size = new System.Drawing.Size(67, 20);
            this.ckbAnt116.TabIndex = 142;
            this.ckbAnt116.Text = "Ant16";
            this.ckbAnt116.UseVisualStyleBackColor = true;
            this.ckbAnt116.Click += new System.EventHandler(this.ckbAnt1_Click);
            // 
            // ckbAnt111
            // 
            this.ckbAnt111.AutoSize = true;
            this.ckbAnt111.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ckbAnt111.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(102)))), ((int)(((byte)(204)))));
            this.ckbAnt111.Location = new System.Drawing.Point(137, 71);
            this.ckbAnt111.Name = "ckbAnt111";
            this.ckbAnt111.Size = new System.Drawing.Size(67, 20);
            this.ckbAnt111.TabIndex = 145;
            this.ckbAnt111.Text = "Ant11";
            this.ckbAnt111.UseVisualStyleBackColor = true;
            this.ckbAnt111.Click += new System.EventHandler(this.ckbAnt1_Click);
            // 
            // ckbAnt112
            // 
            this.ckbAnt112.AutoSize = true;
            this.ckbAnt112.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ckbAnt112.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(102)))), ((int)(((byte)(204)))));
            this.ckbAnt112.Location = new System.Drawing.Point(202, 71);
            this.ckbAnt112.Name = "ckbAnt112";
            this.ckbAnt112.Size = new System.Drawing.Size(67, 20);
            this.ckbAnt112.TabIndex = 144;
            this.ckbAnt112.Text = "Ant12";
            this.ckbAnt112.UseVisualStyleBackColor = true;
            this.ckbAnt112.Click += new System.EventHandler(this.ckbAnt1_Click);
            // 
            // lblReader1
            // 
            this.lblReader1.AutoSize = true;
            this.lblReader1.ForeColor = System.Drawing.Color.Black;
            this.lblReader1.Location = new System.Drawing.Point(6, 2);
            this.lblReader1.Name = "lblReader1";
            this.lblReader1.Size = new System.Drawing.Size(47, 12);
            this.lblReader1.TabIndex = 141;
            this.lblReader1.Text = "Reader1";
            // 
            // ckbAnt15
            // 
            this.ckbAnt15.AutoSize = true;
            this.ckbAnt15.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ckbAnt15.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(102)))), ((int)(((byte)(204)))));
            this.ckbAnt15.Location = new System.Drawing.Point(6, 47);
            this.ckbAnt15.Name = "ckbAnt15";
            this.ckbAnt15.Size = new System.Drawing.Size(59, 20);
            this.ckbAnt15.TabIndex = 137;
            this.ckbAnt15.Text = "Ant5";
            this.ckbAnt15.UseVisualStyleBackColor = true;
            this.ckbAnt15.Click += new System.EventHandler(this.ckbAnt1_Click);
            // 
            // ckbAnt16
            // 
            this.ckbAnt16.AutoSize = true;
            this.ckbAnt16.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ckbAnt16.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(102)))), ((int)(((byte)(204)))));
            this.ckbAnt16.Location = new System.Drawing.Point(71, 47);
            this.ckbAnt16.Name = "ckbAnt16";
            this.ckbAnt16.Size = new System.Drawing.Size(59, 20);
            this.ckbAnt16.TabIndex = 137;
            this.ckbAnt16.Text = "Ant6";
            this.ckbAnt16.UseVisualStyleBackColor = true;
            this.ckbAnt16.Click += new System.EventHandler(this.ckbAnt1_Click);
            // 
            // ckbAnt11
            // 
            this.ckbAnt11.AutoSize = true;
            this.ckbAnt11.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ckbAnt11.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(102)))), ((int)(((byte)(204)))));
            this.ckbAnt11.Location = new System.Drawing.Point(6, 21);
            this.ckbAnt11.Name = "ckbAnt11";
            this.ckbAnt11.Size = new System.Drawing.Size(59, 20);
            this.ckbAnt11.TabIndex = 137;
            this.ckbAnt11.Text = "Ant1";
            this.ckbAnt11.UseVisualStyleBackColor = true;
            this.ckbAnt11.Click += new System.EventHandler(this.ckbAnt1_Click);
            // 
            // ckbAnt17
            // 
            this.ckbAnt17.AutoSize = true;
            this.ckbAnt17.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ckbAnt17.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(102)))), ((int)(((byte)(204)))));
            this.ckbAnt17.Location = new System.Drawing.Point(136, 47);
            this.ckbAnt17.Name = "ckbAnt17";
            this.ckbAnt17.Size = new System.Drawing.Size(59, 20);
            this.ckbAnt17.TabIndex = 137;
            this.ckbAnt17.Text = "Ant7";
            this.ckbAnt17.UseVisualStyleBackColor = true;
            this.ckbAnt17.Click += new System.EventHandler(this.ckbAnt1_Click);
            // 
            // ckbAnt12
            // 
            this.ckbAnt12.AutoSize = true;
            this.ckbAnt12.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ckbAnt12.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(102)))), ((int)(((byte)(204)))));
            this.ckbAnt12.Location = new System.Drawing.Point(71, 21);
            this.ckbAnt12.Name = "ckbAnt12";
            this.ckbAnt12.Size = new System.Drawing.Size(59, 20);
            this.ckbAnt12.TabIndex = 137;
            this.ckbAnt12.Text = "Ant2";
            this.ckbAnt12.UseVisualStyleBackColor = true;
            this.ckbAnt12.Click += new System.EventHandler(this.ckbAnt1_Click);
            // 
            // ckbAnt18
            // 
            this.ckbAnt18.AutoSize = true;
            this.ckbAnt18.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ckbAnt18.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(102)))), ((int)(((byte)(204)))));
            this.ckbAnt18.Location = new System.Drawing.Point(201, 47);
            this.ckbAnt18.Name = "ckbAnt18";
            this.ckbAnt18.Size = new System.Drawing.Size(59, 20);
            this.ckbAnt18.TabIndex = 137;
            this.ckbAnt18.Text = "Ant8";
            this.ckbAnt18.UseVisualStyleBackColor = true;
            this.ckbAnt18.Click += new System.EventHandler(this.ckbAnt1_Click);
            // 
            // ckbAnt13
            // 
            this.ckbAnt13.AutoSize = true;
            this.ckbAnt13.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ckbAnt13.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(102)))), ((int)(((byte)(204)))));
            this.ckbAnt13.Location = new System.Drawing.Point(136, 21);
            this.ckbAnt13.Name = "ckbAnt13";
            this.ckbAnt13.Size = new System.Drawing.Size(59, 20);
            this.ckbAnt13.TabIndex = 137;
            this.ckbAnt13.Text = "Ant3";
            this.ckbAnt13.UseVisualStyleBackColor = true;
            this.ckbAnt13.Click += new System.EventHandler(this.ckbAnt1_Click);
            // 
            // ckbAnt14
            // 
            this.ckbAnt14.AutoSize = true;
            this.ckbAnt14.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ckbAnt14.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(102)))), ((int)(((byte)(204)))));
            this.ckbAnt14.Location = new System.Drawing.Point(201, 21);
            this.ckbAnt14.Name = "ckbAnt14";
            this.ckbAnt14.Size = new System.Drawing.Size(59, 20);
            this.ckbAnt14.TabIndex = 137;
            this.ckbAnt14.Text = "Ant4";
            this.ckbAnt14.UseVisualStyleBackColor = true;
            this.ckbAnt14.Click += new System.EventHandler(this.ckbAnt1_Click);
            // 
            // label18
            // 
            this.label18.BackColor = System.Drawing.Color.White;
            this.label18.ForeColor = System.Drawing.Color.White;
            this.label18.Location = new System.Drawing.Point(2, 229);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(276, 2);
            this.label18.TabIndex = 140;
            // 
            // lblReadTime
            // 
            this.lblReadTime.Font = new System.Drawing.Font("楷体", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblReadTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(102)))), ((int)(((byte)(204)))));
            this.lblReadTime.Location = new System.Drawing.Point(126, 162);
            this.lblReadTime.Name = "lblReadTime";
            this.lblReadTime.Size = new System.Drawing.Size(140, 46);
            this.lblReadTime.TabIndex = 139;
            this.lblReadTime.Text = "00:00:00";
            this.lblReadTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.Color.White;
            this.label8.ForeColor = System.Drawing.Color.White;
            this.label8.Location = new System.Drawing.Point(2, 315);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(276, 2);
            this.label8.TabIndex = 138;
            // 
            // lblTagTotal
            // 
            this.lblTagTotal.Font = new System.Drawing.Font("楷体", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTagTotal.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(102)))), ((int)(((byte)(204)))));
            this.lblTagTotal.Location = new System.Drawing.Point(3, 18);
            this.lblTagTotal.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTagTotal.Name = "lblTagTotal";
            this.lblTagTotal.Size = new System.Drawing.Size(247, 46);
            this.lblTagTotal.TabIndex = 1;
            this.lblTagTotal.Text = "标签总数：";
            this.lblTagTotal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("华文楷体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(102)))), ((int)(((byte)(204)))));
            this.label1.Location = new System.Drawing.Point(240, 17);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(61, 46);
            this.label1.TabIndex = 2;
            this.label1.Text = "Tag";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("楷体", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(102)))), ((int)(((byte)(204)))));
            this.label2.Location = new System.Drawing.Point(3, 162);
            this.label2.Margin = new System.Windows.Forms.Padding(0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(272, 46);
            this.label2.TabIndex = 136;
            this.label2.Text = "扫描时间：";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSpeed
            // 
            this.lblSpeed.Font = new System.Drawing.Font("楷体", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSpeed.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(102)))), ((int)(((byte)(204)))));
            this.lblSpeed.Location = new System.Drawing.Point(3, 114);
            this.lblSpeed.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSpeed.Name = "lblSpeed";
            this.lblSpeed.Size = new System.Drawing.Size(247, 46);
            this.lblSpeed.TabIndex = 1;
            this.lblSpeed.Text = "即时速率：";
            this.lblSpeed.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblAvgSpeed
            // 
            this.lblAvgSpeed.BackColor = System.Drawing.Color.Transparent;
            this.lblAvgSpeed.Font = new System.Drawing.Font("楷体", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblAvgSpeed.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(102)))), ((int)(((byte)(204)))));
            this.lblAvgSpeed.Location = new System.Drawing.Point(3, 66);
            this.lblAvgSpeed.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAvgSpeed.Name = "lblAvgSpeed";
            this.lblAvgSpeed.Size = new System.Drawing.Size(247, 46);
            this.lblAvgSpeed.TabIndex = 1;
            this.lblAvgSpeed.Text = "平均速率：";
            this.lblAvgSpeed.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("华文楷体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(102)))), ((int)(((byte)(204)))));
            this.label5.Location = new System.Drawing.Point(239, 66);
            this.label5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 46);
            this.label5.TabIndex = 3;
            this.label5.Text = "T/S";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("华文楷体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(102)))), ((int)(((byte)(204)))));
            this.label4.Location = new System.Drawing.Point(239, 114);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 46);
            this.label4.TabIndex = 4;
            this.label4.Text = "T/S";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(235)))), ((int)(((byte)(253)))));
            this.CaptionFont = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ClientSize = new System.Drawing.Size(1024, 745);
            this.Controls.Add(this.pRight);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.tsBtn);
            this.Controls.Add(this.pHead);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.lblMsg);
            this.EffectBack = System.Drawing.Color.Transparent;
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(235)))), ((int)(((byte)(253)))));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(800, 600);
            this.Name = "FormMain";
            this.ShowDrawIcon = false;
            this.Text = "RFID Demo";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormMain_KeyDown);
            this.pHead.ResumeLayout(false);
            this.pHead.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.tsBtn.ResumeLayout(false);
            this.tsBtn.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.pTagAccess.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.gbWriteEPC.ResumeLayout(false);
            this.gbWriteEPC.PerformLayout();
            this.gbReadUserData.ResumeLayout(false);
            this.gbReadUserData.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numReadUserLen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numReadUserPtr)).EndInit();
            this.gbWriteUserData.ResumeLayout(false);
            this.gbWriteUserData.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numWriteUserPtr)).EndInit();
            this.gbLockTag.ResumeLayout(false);
            this.gbLockTag.PerformLayout();
            this.gbChangePwd.ResumeLayout(false);
            this.gbChangePwd.PerformLayout();
            this.gbKillTag.ResumeLayout(false);
            this.gbKillTag.PerformLayout();
            this.pRight.ResumeLayout(false);
            this.pReader2.ResumeLayout(false);
            this.pReader2.PerformLayout();
            this.pReader1.ResumeLayout(false);
            this.pReader1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel pHead;
        private System.Windows.Forms.ToolStripMenuItem TSMI_EPC;
        private System.Windows.Forms.ToolStripMenuItem TSMI_TID;
        private System.Windows.Forms.ToolStripMenuItem TSMI_ReadCount;
        private System.Windows.Forms.ToolStripMenuItem TSMI_RSSI;
        private System.Windows.Forms.ToolStripMenuItem TSMI_Antenna;
        private System.Windows.Forms.ToolStripMenuItem TSMI_Time;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.Label lblMsg;
        public System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem MI_Conn;
        private System.Windows.Forms.ToolStripMenuItem MI_ReaderConn;
        private System.Windows.Forms.ToolStripMenuItem MI_Config;
        private System.Windows.Forms.ToolStripMenuItem MI_ReaderConfig;
        private System.Windows.Forms.ToolStripMenuItem MI_RfidConfig;
        private System.Windows.Forms.ToolStripMenuItem MI_GpioConfig;
        private System.Windows.Forms.ToolStripMenuItem MI_Advanced;
        private System.Windows.Forms.ToolStripMenuItem MI_Test;
        private System.Windows.Forms.ToolStripMenuItem MI_TagRW;
        private System.Windows.Forms.ToolStripMenuItem MI_Data;
        private System.Windows.Forms.ToolStripMenuItem MI_Export;
        private System.Windows.Forms.ToolStripMenuItem MI_Help;
        private System.Windows.Forms.ToolStripMenuItem MI_Content;
        private System.Windows.Forms.ToolStripMenuItem MI_About;
        private System.Windows.Forms.ToolStripMenuItem MI_Beep;
        private System.Windows.Forms.ToolStripMenuItem MI_ReaderUpgrage;
        private System.Windows.Forms.ToolStripMenuItem MI_Language;
        private System.Windows.Forms.ToolStripMenuItem MI_Chinese;
        private System.Windows.Forms.ToolStripMenuItem MI_English;
        private CCWin.SkinControl.SkinToolStrip tsBtn;
        private System.Windows.Forms.ToolStripButton tBtnConn;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        private System.Windows.Forms.ToolStripButton tBtnDisconn;
        private System.Windows.Forms.ToolStripLabel toolStripLabel10;
        private System.Windows.Forms.ToolStripButton tBtnScanEPC;
        private System.Windows.Forms.ToolStripButton tBtnScanTID;
        private System.Windows.Forms.ToolStripButton tBtnScan;
        private System.Windows.Forms.ToolStripButton tBtnStop;
        private System.Windows.Forms.ToolStripButton tBtnClean;
        private System.Windows.Forms.ToolStripButton tBtnWriteEPC;
        private System.Windows.Forms.ToolStripButton tBtnWriteUserData;
        private System.Windows.Forms.ToolStripButton tBtnWrite;
        private System.Windows.Forms.ToolStripButton tBtnResset;
        private System.Windows.Forms.ToolStripLabel toolStripLabel9;
        private System.Windows.Forms.ToolStripLabel toolStripLabel8;
        private System.Windows.Forms.ToolStripLabel toolStripLabel7;
        private System.Windows.Forms.ToolStripLabel toolStripLabel6;
        private System.Windows.Forms.ToolStripLabel toolStripLabel5;
        private System.Windows.Forms.ToolStripLabel toolStripLabel4;
        private System.Windows.Forms.ToolStripLabel toolStripLabel3;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.FlowLayoutPanel pTagAccess;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.TextBox txtPwd;
        private System.Windows.Forms.CheckBox ckbKillTag;
        private System.Windows.Forms.CheckBox ckbWriteUserData;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.CheckBox ckbLockTag;
        private System.Windows.Forms.CheckBox ckbReadUserData;
        private System.Windows.Forms.CheckBox ckbChangePwd;
        private System.Windows.Forms.CheckBox ckbWriteEpc;
        private System.Windows.Forms.GroupBox gbWriteEPC;
        private System.Windows.Forms.Button btnWriteEpc;
        private System.Windows.Forms.TextBox txtWriteEpcData;
        private System.Windows.Forms.GroupBox gbReadUserData;
        private System.Windows.Forms.NumericUpDown numReadUserLen;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.NumericUpDown numReadUserPtr;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Button btnReadUser;
        private System.Windows.Forms.TextBox txtReaduser;
        private System.Windows.Forms.GroupBox gbWriteUserData;
        private System.Windows.Forms.Button btnWriteUser;
        private System.Windows.Forms.TextBox txtWriteUser;
        private System.Windows.Forms.NumericUpDown numWriteUserPtr;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.GroupBox gbLockTag;
        private System.Windows.Forms.ComboBox cbLockType;
        private System.Windows.Forms.ComboBox cbLockMemory;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Button btnLock;
        private System.Windows.Forms.GroupBox gbChangePwd;
        private System.Windows.Forms.TextBox txtKillPwd_Change;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtAccessPwd;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Button btnChangePwd;
        private System.Windows.Forms.GroupBox gbKillTag;
        private System.Windows.Forms.TextBox txtKillPwd;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Button btnKillTag;
        private System.Windows.Forms.ToolStripMenuItem TSMI_UserData;
        private System.Windows.Forms.ToolStripButton tBtnScanConfig;
        private System.Windows.Forms.ToolStripLabel toolStripLabel11;
        private System.Windows.Forms.ToolStripMenuItem TSMI_Reader;
        private System.Windows.Forms.ToolStripLabel toolStripLabel12;
        private System.Windows.Forms.ToolStripButton tBtnColor;
        private System.Windows.Forms.Panel pRight;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label lblReadTime;
        private System.Windows.Forms.CheckBox ckbAnt24;
        private System.Windows.Forms.Label lblTagTotal;
        private System.Windows.Forms.CheckBox ckbAnt14;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox ckbAnt23;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox ckbAnt13;
        private System.Windows.Forms.CheckBox ckbAnt22;
        private System.Windows.Forms.Label lblSpeed;
        private System.Windows.Forms.CheckBox ckbAnt12;
        private System.Windows.Forms.Label lblAvgSpeed;
        private System.Windows.Forms.CheckBox ckbAnt21;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.CheckBox ckbAnt11;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblReader2;
        private System.Windows.Forms.Label lblReader1;
        private System.Windows.Forms.Panel pReader2;
        private System.Windows.Forms.Panel pReader1;
        private System.Windows.Forms.CheckBox ckbAnt25;
        private System.Windows.Forms.CheckBox ckbAnt26;
        private System.Windows.Forms.CheckBox ckbAnt27;
        private System.Windows.Forms.CheckBox ckbAnt28;
        private System.Windows.Forms.CheckBox ckbAnt15;
        private System.Windows.Forms.CheckBox ckbAnt16;
        private System.Windows.Forms.CheckBox ckbAnt17;
        private System.Windows.Forms.CheckBox ckbAnt18;
        private System.Windows.Forms.ToolStripMenuItem WT_WGConfig;
        private System.Windows.Forms.CheckBox ckbAnt113;
        private System.Windows.Forms.CheckBox ckbAnt114;
        private System.Windows.Forms.CheckBox ckbAnt19;
        private System.Windows.Forms.CheckBox ckbAnt115;
        private System.Windows.Forms.CheckBox ckbAnt110;
        private System.Windows.Forms.CheckBox ckbAnt116;
        private System.Windows.Forms.CheckBox ckbAnt111;
        private System.Windows.Forms.CheckBox ckbAnt112;
        private System.Windows.Forms.DataGridViewTextBoxColumn EPC;
        private System.Windows.Forms.DataGridViewTextBoxColumn TID;
        private System.Windows.Forms.DataGridViewTextBoxColumn UserData;
        private System.Windows.Forms.DataGridViewTextBoxColumn ReadCount;
        private System.Windows.Forms.DataGridViewTextBoxColumn RSSI;
        private System.Windows.Forms.DataGridViewTextBoxColumn ANT1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ANT2;
        private System.Windows.Forms.DataGridViewTextBoxColumn ANT3;
        private System.Windows.Forms.DataGridViewTextBoxColumn ANT4;
        private System.Windows.Forms.DataGridViewTextBoxColumn ANT5;
        private System.Windows.Forms.DataGridViewTextBoxColumn ANT6;
        private System.Windows.Forms.DataGridViewTextBoxColumn ANT7;
        private System.Windows.Forms.DataGridViewTextBoxColumn ANT8;
        private System.Windows.Forms.DataGridViewTextBoxColumn ANT9;
        private System.Windows.Forms.DataGridViewTextBoxColumn ANT10;
        private System.Windows.Forms.DataGridViewTextBoxColumn ANT11;
        private System.Windows.Forms.DataGridViewTextBoxColumn ANT12;
        private System.Windows.Forms.DataGridViewTextBoxColumn ANT13;
        private System.Windows.Forms.DataGridViewTextBoxColumn ANT14;
        private System.Windows.Forms.DataGridViewTextBoxColumn ANT15;
        private System.Windows.Forms.DataGridViewTextBoxColumn ANT16;
        private System.Windows.Forms.DataGridViewTextBoxColumn Time;
        private System.Windows.Forms.DataGridViewTextBoxColumn Reader;
        private System.Windows.Forms.ToolStripMenuItem MI_EPCFilter;
        private System.Windows.Forms.ToolStripMenuItem MI_InventoryMode;
    }
}
