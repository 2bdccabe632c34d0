/*
 * Runs RFID readers held in Common, either the single Common.Reader or each reader in
 * Common.Readers, and shows their tag reads in a DataTable bound to dataGridView1. Connecting
 * subscribes IReader_OnTagDataReceived. Each read then goes through display, which queues
 * displayMethod on the UI thread, where rows are merged by EPC plus TID under
 * Common.LockRxdTagData. Scan buttons reset the table, counters and dateTime, start the readers,
 * then start myStatTimer, whose ticks recompute elapsed time and read rates from totalCount and
 * lastCount. Tag access buttons build parameters from the selected row and send them to the reader
 * named in its Reader cell.
 */
using System;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Linq;
using System.Windows.Forms;
using ReaderAPI;
using ReaderAPI.EntityClass;
using System.Xml.Serialization;
using System.Timers;

namespace RFIDDemo
{
    /// <summary>
    /// 演示程序主界面类。
    /// </summary>
    public partial class FormMain : CCWin.CCSkinMain
    {
        #region 界面拖动相关
        /// <summary>
        /// 鼠标偏移。
        /// </summary>
        private Point mouseOffset;

        /// <summary>
        /// 最上一层。
        /// </summary>
        private volatile bool isTopPoint = false;

        /// <summary>
        /// 鼠标按下。
        /// </summary>
        private bool isMouseDown = false;
        #endregion 界面拖动相关

        /// <summary>
        /// 标签状态回调函数类型。
        /// </summary>
        public delegate void TagStatHandle(string lbl, string txt);

        /// <summary>
        /// 标签状态回调函数。
        /// </summary>
        public event TagStatHandle OnTagStat;

        #region 标签信息显示相关
        /// <summary>
        /// 显示标签信息的DataTable。
        /// </summary>
        private DataTable mDt;

        /// <summary>
        /// 计时起止时间。
        /// </summary>
        public DateTime dateTime;

        /// <summary>
        /// 总共收到标签次数。
        /// </summary>
        public volatile uint totalCount;

        /// <summary>
        /// 计数统计前次数。
        /// </summary>
        public volatile uint lastCount;

        /// <summary>
        /// 统计窗体。
        /// </summary>
        private FormStat frmStat;

        /// <summary>
        /// 统计窗体是否显示。
        /// </summary>
        private bool frmStatIsShow;

        /// <summary>
        /// 统计计时器。
        /// </summary>
        public System.Timers.Timer myStatTimer = new System.Timers.Timer(1000d);
        #endregion 标签信息显示相关

        #region 初始化相关
        /// <summary>
        /// 构造函数。
        /// </summary>
        public FormMain()
        {
            
            // InitializeComponent must run first, because initTagDataTable binds dataGridView1,
            // which the designer code creates.
            InitializeComponent();
            
            initTagDataTable();
            // The timer only gets its handler here. It stays stopped until a scan starts, and
            // myStatTimer_Stop stops it again.
            myStatTimer.Elapsed += new ElapsedEventHandler(myStatTimer_Elapsed);
        }

        /// <summary>
        /// 程序加载事件。
        /// </summary>
        /// <param name="sender">发送者。</param>
        /// <param name="e">参数。</param>
        private void FormMain_Load(object sender, EventArgs e)
        {
            // These assignments force the column menu states at load. Where a value differs from
            // the current one, CheckedChanged shows or hides the matching grid column.
            TSMI_UserData.Checked = false;
            TSMI_Antenna.Checked = true;
            TSMI_Reader.Checked = false;
            // Setting MI_Beep.Checked in code does not raise its Click handler, so Common.IsBeep
            // is not changed by this line.
            MI_Beep.Checked = false;
            Log.Info("start");
            
        }
            
        /// <summary>
        /// 窗体关闭事件。
        /// </summary>
        /// <param name="sender">发送者。</param>
        /// <param name="e">参数。</param>
        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // tBtnDisconn is enabled only in the connected, stopped and scanning states, so open
            // readers are disconnected before exit.
            if (tBtnDisconn.Enabled)
            {
                tBtnDisconn_Click(null, EventArgs.Empty);
            }
            // Environment.Exit ends the whole process, including reader threads and the statistics
            // timer, rather than only closing this window.
            Environment.Exit(Environment.ExitCode);
        }

        /// <summary>
        /// The designer sets KeyPreview, so these keys reach the form even when a child control has
        /// focus.
        /// </summary>
        private void FormMain_KeyDown(object sender, KeyEventArgs e)
        {
            // tBtnConn is disabled in every state except the initial and Disconnected ones, so the
            // shortcuts work only while connected.
            if (tBtnConn.Enabled == false)
            {
                switch (e.KeyCode)
                { 
                    case Keys.Space:
                        // Space toggles. tBtnScanEPC is enabled only outside the Scaning state, so
                        // while a scan runs the same key stops it.
                        if (tBtnScanEPC.Enabled)
                        {
                            tBtnScanEPC_Click(null, EventArgs.Empty);
                        }
                        else
                        {
                            tBtnStop_Click(null, EventArgs.Empty);
                        }
                        break;
                    // F2 and F3 start a TID scan or a full inventory only when their buttons are
                    // enabled; during a scan they do nothing.
                    case Keys.F2:
                        if (tBtnScanTID.Enabled)
                        {
                            tBtnScanTID_Click(null, EventArgs.Empty);
                        }
                        break;
                    case Keys.F3:
                        if (tBtnScan.Enabled)
                        {
                            tBtnScan_Click(null, EventArgs.Empty);
                        }
                        break;
                    default:
                        break;

                }
            }
        }


        #region 界面拖动相关
        /// <summary>
        /// 双击界面。
        /// </summary>
        /// <param name="sender">发送者。</param>
        /// <param name="e">参数。</param>
        private void pHead_DoubleClick(object sender, EventArgs e)
        {
            // A minimized window matches neither case, so a double-click then does nothing.
            switch (this.WindowState)
            {
                case FormWindowState.Normal:
                    {
                        this.WindowState = FormWindowState.Maximized;
                        break;
                    }
                case FormWindowState.Maximized:
                    {
                        this.WindowState = FormWindowState.Normal;
                        break;
                    }
            }
        }


        /// <summary>
        /// 鼠标按下。
        /// </summary>
        /// <param name="sender">发送者。</param>
        /// <param name="e">参数。</param>
        private void pHead_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // The offset is the negative click point inside pHead plus the window frame
                // border. Example: a click at (100, 10) with a 4 × 4 border gives (-104, -14). The
                // cursor at screen (500, 300) then places the form at (396, 286).
                int x = -(e.X + SystemInformation.FrameBorderSize.Width),
                y = -(e.Y + SystemInformation.FrameBorderSize.Height);
                this.mouseOffset = new System.Drawing.Point(x, y);
                isMouseDown = true;
            }
        }

        /// <summary>
        /// 鼠标移动。
        /// </summary>
        /// <param name="sender">发送者。</param>
        /// <param name="e">参数。</param>
        private void pHead_MouseMove(object sender, MouseEventArgs e)
        {
            if (isMouseDown)
            {
                // A maximized window cannot be moved, so the first drag movement restores it to
                // Normal.
                if (this.WindowState == FormWindowState.Maximized)
                {
                    this.WindowState = FormWindowState.Normal;
                }
                Point mousePos = Control.MousePosition;
                mousePos.Offset(mouseOffset.X, mouseOffset.Y);
                Location = mousePos;
                // Touching the top screen row is recorded so that pHead_MouseUp can maximize the
                // window when the button is released there.
                if (Control.MousePosition.Y == 0)
                    isTopPoint = true;
                else
                    isTopPoint = false;
            }
        }

        /// <summary>
        /// 鼠标松开。
        /// </summary>
        /// <param name="sender">发送者。</param>
        /// <param name="e">参数。</param>
        private void pHead_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Maximizes when the last cursor position recorded during the drag was on the top
                // screen row.
                if (isTopPoint && isMouseDown)
                {
                    this.WindowState = FormWindowState.Maximized;
                }
                // Clearing the flag stops pHead_MouseMove from moving the form after release.
                isMouseDown = false;
            }
        }
        #endregion
        #endregion

        #region 标签信息
        /// <summary>
        /// 初始化标签DataTable。
        /// </summary>
        private void initTagDataTable()
        {
            // Column order matters because displayMethod fills new rows by index: 0 EPC, 1 TID, 2
            // UserData, 3 TotalCount, 4 to 19 ANT1 to ANT16, 20 RSSI, 21 Reader, 22 Time. Columns
            // added by name only are string columns, so every value is stored as text.
            this.mDt = new DataTable();
            this.mDt.Columns.Add("EPC");
            this.mDt.Columns.Add("TID");
            this.mDt.Columns.Add("UserData");
            this.mDt.Columns.Add("TotalCount");
            this.mDt.Columns.Add("ANT1");
            this.mDt.Columns.Add("ANT2");
            this.mDt.Columns.Add("ANT3");
            this.mDt.Columns.Add("ANT4");
            this.mDt.Columns.Add("ANT5");
            this.mDt.Columns.Add("ANT6");
            this.mDt.Columns.Add("ANT7");
            this.mDt.Columns.Add("ANT8");
            this.mDt.Columns.Add("ANT9");
            this.mDt.Columns.Add("ANT10");
            this.mDt.Columns.Add("ANT11");
            this.mDt.Columns.Add("ANT12");
            this.mDt.Columns.Add("ANT13");
            this.mDt.Columns.Add("ANT14");
            this.mDt.Columns.Add("ANT15");
            this.mDt.Columns.Add("ANT16");
           
            this.mDt.Columns.Add("RSSI");
            this.mDt.Columns.Add("Reader");
            this.mDt.Columns.Add("Time");

            // With auto generation off, only the designer columns show, each bound through its
            // DataPropertyName. For example, the grid's ReadCount column displays TotalCount.
            this.dataGridView1.AutoGenerateColumns = false;
            // Each scan calls this method again, so a fresh table replaces the binding and the
            // older rows go away with the old table.
            this.dataGridView1.DataSource = this.mDt;

            // The header corner gets a label; dataGridView1_RowPostPaint draws the row numbers
            // below it.
            this.dataGridView1.TopLeftHeaderCell.Value = "NO.";
        }


        /// <summary>
        /// 标签数据接受。
        /// </summary>
        /// <param name="readerName">读写器名称。</param>
        /// <param name="tagData">标签数据。</param>
        private void IReader_OnTagDataReceived(string readerName, RxdTagData tagData)
        {
            // Reader callbacks with null data are ignored. Everything else goes through display
            // for thread marshalling.
            if (tagData != null)
            {
                display(readerName, tagData);
            }
        }
        #endregion
        #region 数据显示
        private delegate void displayHandle(string readerName, RxdTagData tagData);

        private void display(string readerName, RxdTagData tagData)
        {
            // Reader events may arrive on a non-UI thread. BeginInvoke queues displayMethod on the
            // UI thread without blocking the reader, so all table changes happen on one thread in
            // queue order.
            if (this.dataGridView1.InvokeRequired)
            {
                displayHandle d = new displayHandle(displayMethod);
                this.BeginInvoke(d, new object[] { readerName, tagData });
            }
            else
            {
                displayMethod(readerName, tagData);
            }
        }
        #endregion
           /// <summary>
        /// 显示指令。
        /// </summary>
        /// <param name="readerName">读写器名称。</param>
        /// <param name="tagData">标签数据。</param>
        private void displayMethod(string readerName, RxdTagData tagData)
        {
            try
            {
                // An end marker from the reader runs the same stop path as the Stop button. It
                // adds nothing to the table or to totalCount.
                if (tagData.IsEnd)
                {
                    tBtnStop_Click(this, null);
                    return;
                }

                // The count goes up before the empty-EPC and filter checks below. Skipped reads
                // therefore still raise the average and instant rates, while the tag total counts
                // only rows.
                this.totalCount++;
                bool isNewTag = true;
                // The reader counts antennas of the second module group from 9. The antenna
                // doubles as a column offset: column 3 + n is ANTn (3 + 1 = column 4 = ANT1,
                // 3 + 11 = column 14 = ANT11).
                byte antgroup = tagData.Antenna;
                
                string epc = Util.ConvertByteArrayToHexWordString(tagData.EPC);
          
                // Reads whose EPC converts to a blank string leave the table unchanged.
                if (epc.Trim().Length <= 0)
                {
                    return;
                }
                //判断是否滤掉
                string tid = Util.ConvertByteArrayToHexWordString(tagData.TID);
                string userdata = Util.ConvertByteArrayToHexWordString(tagData.UserData);
                // RSSI is formatted with at least two integer digits and one decimal, for example
                // -65 becomes "-65.0".
                string rssi = tagData.RSSI.ToString("00.0");
                // The timestamp is the time of receipt on this machine, to the millisecond, not a
                // time taken from the reader.
                string ts = DateTime.Now.ToString("HH:mm:ss.fff");
                
                // Include mode keeps only EPCs that contain Common.epcFilter as a substring, and
                // exclude mode drops them. Any other filter type keeps every read.
                if (Common.filterType == Filter_Type.FILTER_INCLUDE && !epc.Contains(Common.epcFilter))
                    return;
                if (Common.filterType == Filter_Type.FILTER_EXCLUDE  && epc.Contains(Common.epcFilter)) 
                    return;



                // cleanDisplayMethod and tBtnClean_Click hold the same lock, so clearing and
                // merging do not interleave on the table.
                lock (Common.LockRxdTagData)
                {
                    #region 修改在线标签
                    if (this.mDt.Rows.Count > 0)
                    {
                        foreach (DataRow row in this.mDt.Rows)
                        {

                            // A tag is identified by EPC together with TID, so the same EPC read
                            // with and without TID data gives two rows.
                            if (row["EPC"].ToString() == epc && row["TID"].ToString() == tid)
                            {
                                
                                isNewTag = false;
                            }

                            // This block sits inside the loop and runs for the first matching row
                            // only. The final break then ends the search.
                            if (!isNewTag)
                            {
                                // TotalCount is stored as text, so it is parsed, incremented and
                                // written back; for example "41" becomes 42.
                                row["TotalCount"] = ((int.Parse(row["TotalCount"].ToString()) + 1));
                                // The antenna cell records that antenna n saw the tag by holding n
                                // itself, not a per-antenna count; getWriteAntenna later reads
                                // these cells. The Reader cell is not updated, so the row keeps
                                // the reader that first reported the tag.
                                row[3 + antgroup] = antgroup;
                                row["RSSI"] = rssi;
                                row["Time"] = ts;
                                

                                // Without highlighting, the update is complete. Otherwise the
                                // matching grid row is searched for by its EPC and TID values,
                                // separately from the table rows.
                                if (!this.isEnableColor) break;
                                 
                                foreach (DataGridViewRow dgrow in this.dataGridView1.Rows)
                                {
                                    if (dgrow.Cells["EPC"].Value.ToString() == epc && dgrow.Cells["TID"].Value.ToString() == tid)
                                    {
                                        // The row is set to white before
                                        // ChangeColor.ChangeDataGridViewRowBackColor is called, so
                                        // each read starts from the same base color.
                                        dgrow.DefaultCellStyle.BackColor = Color.White;
                                        ChangeColor.ChangeDataGridViewRowBackColor(dgrow);
                                        break;
                                    }
                                }
                                break;
                            }
                        }
                    }
                    #endregion

                    #region 添加新标签
                    if (isNewTag)
                    {
                        // A new row starts with a count of 1 and "0" in ANT1 to ANT8. ANT9 to
                        // ANT16 stay empty unless the current antenna fills one of them.
                        DataRow newRow = this.mDt.NewRow();

                        newRow[0] = epc;
                        newRow[1] = tid;
                        newRow[2] = userdata;
                        newRow[3] = "1";
                        newRow[4] = "0";
                        newRow[5] = "0";
                        newRow[6] = "0";
                        newRow[7] = "0";
                        newRow[8] = "0";
                        newRow[9] = "0";
                        newRow[10] = "0";
                        newRow[11] = "0";
                        // This is written after the zeros, so for example antenna 2 replaces the
                        // "0" at index 5 with 2.
                        newRow[3 + antgroup] = antgroup;
                        // Indexes 20 to 22 are RSSI, Reader and Time, in the order set by
                        // initTagDataTable. readerName comes from the event, and tag access later
                        // uses it to look up the reader.
                        newRow[20] = rssi;
                        newRow[21] = readerName;
                        newRow[22] = ts;

                        this.mDt.Rows.Add(newRow);

                        if (this.isEnableColor)
                        {
                            // The new row is normally the last one, so the search runs backwards.
                            for (int i = this.dataGridView1.Rows.Count - 1; i >= 0; i--)
                            {
                                if (this.dataGridView1.Rows[i].Cells["EPC"].Value.ToString() == epc && this.dataGridView1.Rows[i].Cells["TID"].Value.ToString() == tid)
                                {
                                    this.dataGridView1.Rows[i].DefaultCellStyle.BackColor = Color.White;
                                    ChangeColor.ChangeDataGridViewRowBackColor(this.dataGridView1.Rows[i]);
                                    break;
                                }
                            }
                        }

                        // After the first row arrives, the selection is cleared, so no row appears
                        // chosen for tag access until the user picks one.
                        if (this.mDt.Rows.Count == 1)
                        {
                            this.dataGridView1.ClearSelection();
                        }
                        // Scrolls so that the last grid row is the first visible one, keeping the
                        // newest tag in view.
                        this.dataGridView1.FirstDisplayedScrollingRowIndex = this.dataGridView1.Rows[this.dataGridView1.Rows.Count - 1].Index;
                    }
                    #endregion
                }
                // The beep plays for every read that passed the checks above, whether the tag is
                // new or repeated.
                if (Common.IsBeep)
                {
                    Common.MyBeep();  
                }
             
            }
            catch (Exception)
            {

            }
        }

        

        /// <summary>
        /// 清空显示。
        /// </summary>
        private void cleanDisplay()
        {            
             // Invoke runs the reset synchronously on the UI thread, so the caller sees zero
             // counters and a fresh dateTime on return. When called from the UI thread, the reset
             // simply runs in place.
             this.Invoke(new MethodInvoker(() => {
                this.mDt.Rows.Clear();
                this.totalCount = 0;
                Log.Debug("totalCount = 0");
                this.lastCount = 0;
                // Resetting dateTime restarts the elapsed time and the base for the average rate
                // in refreshTagCount.
                this.dateTime = System.DateTime.Now;
                this.setText(this.lblAvgSpeed, "   平均速率：0");
                this.setText(this.lblReadTime, "00:00:00");
                this.setText(this.lblSpeed, "   即时速率：0");
                this.setText(this.lblTagTotal, "   标签总数：0");
            })); 
        }

        private delegate void cleanDisplayHandle();

        /// <summary>
        /// 清空显示。
        /// </summary>
        private void cleanDisplayMethod()
        {
            // Takes the lock shared with displayMethod before clearing the rows.
            lock (Common.LockRxdTagData)
            {
                this.mDt.Rows.Clear();
            }
        }
        /// <summary>
        /// 设置控件文本。
        /// </summary>
        /// <param name="ctrl">此控件的文本值会被设置。</param>
        /// <param name="txt">将此值设置成控件文本。</param>
        private void setText(Control ctrl, string txt)
        {
            // From other threads the update is queued with BeginInvoke and applied later; on the
            // UI thread it happens at once.
            if (this.InvokeRequired)
            {
                setTextHandle d = new setTextHandle(setTextMethod);
                this.BeginInvoke(d, new object[] { ctrl, txt });
            }
            else
            {
                setTextMethod(ctrl, txt);
            }
        }

        private void setTextMethod(Control ctrl, string txt)
        {
            ctrl.Text = txt;
        }

        private delegate void RefreshTagCount();
 
        /// <summary>
        /// 统计计时器触发函数。
        /// </summary>
        /// <param name="sender">发送者。</param>
        /// <param name="e">参数。</param>
        private void myStatTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // The timer fires on a thread-pool thread. Invoke blocks that thread until
            // refreshTagCount has finished on the UI thread.
            RefreshTagCount refreshStatDelegate = new RefreshTagCount(refreshTagCount);

            this.Invoke(refreshStatDelegate);
        }

        /// <summary>
        /// 刷新统计显示。
        /// </summary>
        public void refreshTagCount()
        {
            TimeSpan readTime = new TimeSpan();
            // Elapsed time is measured from dateTime, which the scan buttons and cleanDisplay set.
            readTime = System.DateTime.Now.Subtract(this.dateTime); 

            // Hours include whole days, so 1 day 2 h 3 min 4 s shows as "26:03:04".
            string lbl = String.Format("{0}:{1}:{2}",
               ((readTime.Days * 24) + readTime.Hours).ToString().PadLeft(2,'0'),
               readTime.Minutes.ToString().PadLeft(2, '0'),
                readTime.Seconds.ToString().PadLeft(2, '0')
                );
            
            this.setText(this.lblReadTime, lbl);

            String txt = "0";
            // The average rate is reads per second over the whole scan: 500 reads after 2,500 ms
            // give 500 × 1000 / 2500 = 200. With no reads, the label keeps its previous text.
            if (this.totalCount > 0)
            {
                //计算平均速度
                txt = string.Format("{0:D}", this.totalCount * 1000L / (int)readTime.TotalMilliseconds);

                this.setText(this.lblAvgSpeed, "   平均速度：" + txt);
                
            }
            // Counts reads since the previous tick, about one second earlier. The uint difference
            // wraps when the counters were reset between ticks. For example, lastCount 300 and
            // totalCount 20 give a negative int, and the fallback then shows 20.
            int count = (int)(this.totalCount - this.lastCount);
            if (count < 0)
                count = (int)this.totalCount;
            txt = string.Format("{0:D}", "   即时速度：" + count);
            this.setText(this.lblSpeed, txt); 
            
            // The tag total is the number of distinct rows, not the number of reads.
            txt = mDt.Rows.Count.ToString();
            this.setText(this.lblTagTotal, "   标签总数：" + txt);

            // Storing the current total makes the next tick's difference cover only the next
            // interval.
            this.lastCount = this.totalCount;
        }

        /// <summary>
        /// 停止统计。
        /// </summary>
        public void myStatTimer_Stop()
        {
            // Stopping the timer freezes the elapsed time and both rates at their last values;
            // only the tag total is refreshed here.
            this.myStatTimer.Stop();
            String txt = mDt.Rows.Count.ToString();
            this.setText(this.lblTagTotal, "   标签总数：" + txt);
        
            // Keeps lastCount in step with totalCount, so a later restart measures the instant
            // rate from this point.
            this.lastCount = this.totalCount;
        }

        /// <summary>
        /// 设置右键菜单显示内容。
        /// </summary>
        /// <param name="sender">发送者。</param>
        /// <param name="e">参数。</param>
        private void ToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            // Column names are the menu item names without "TSMI_"; for example TSMI_RSSI toggles
            // the grid column RSSI. A renamed menu item must therefore still match a grid column
            // name.
            ToolStripMenuItem tsmi = (ToolStripMenuItem)sender;
            string colName = tsmi.Name.Replace("TSMI_", "");
            // Antenna columns are toggled together, but only for numbers whose reader 1 checkbox
            // is visible, meaning antennas that showAntenna found on the first reader.
            if (colName == "Antenna")
            {
                for (int i = 1; i <= 16; i++)
                {
                    if (((CheckBox)this.pRight.Controls.Find("ckbAnt1"+i, true)[0]).Visible)
                    {
                        this.dataGridView1.Columns["ANT" + i].Visible = tsmi.Checked;
                    }
                }
            }
            else
            {
                this.dataGridView1.Columns[colName].Visible = tsmi.Checked;
            }
        }

        #region 状态切换
        /// <summary>
        /// 状态类型。
        /// </summary>
        private enum demoState
        {
            /// <summary>
            /// 连接状态。
            /// </summary>
            Connected,

            /// <summary>
            /// 断开状态。
            /// </summary>
            Disconnected,

            /// <summary>
            /// 扫描状态。
            /// </summary>
            Scaning,

            /// <summary>
            /// 停止状态。
            /// </summary>
            Stop
        }

        /// <summary>
        /// 改变主界面状态。
        /// </summary>
        /// <param name="state">状态。</param>
        private void changeState(demoState state)
        {
            // Callers on other threads get the change queued with BeginInvoke; on the UI thread it
            // is applied directly.
            if (this.InvokeRequired)
            {
                changeStateHandle c = new changeStateHandle(changeStateMethod);
                this.BeginInvoke(c, new object[] { state });
            }
            else
            {
                changeStateMethod(state);
            }
        }

        private delegate void changeStateHandle(demoState state);

        private void changeStateMethod(demoState state)
        {
            switch (state)
            {
                // Connected and Stop share one layout: every reader action except Connect is
                // enabled, Stop included, and the antenna panels can be edited.
                case demoState.Connected:
                case demoState.Stop:
                    this.tBtnConn.Enabled = false;
                    this.tBtnDisconn.Enabled = true;
                    this.tBtnScanConfig.Enabled = true;
                    this.tBtnScanTID.Enabled = true;
                    this.tBtnScanEPC.Enabled = true;
                    this.tBtnScan.Enabled = true;
                    this.tBtnStop.Enabled = true;
                    this.tBtnWriteEPC.Enabled = true;
                    this.tBtnWriteUserData.Enabled = true;
                    this.tBtnWrite.Enabled = true;
                    this.tBtnResset.Enabled = true;
                    this.tBtnColor.Enabled = true;
                     

                    this.MI_Conn.Enabled = true;
                    this.MI_Config.Enabled = true;
                    this.MI_ReaderUpgrage.Enabled = true;
                    this.MI_Test.Enabled = true;
                    this.MI_Data.Enabled = true;

                    this.pReader1.Enabled = true;
                    this.pReader2.Enabled = true;

                    break;
                // Disconnected disables every reader action except connecting, keeps the Conn and
                // Data menus enabled, and hides the tag access panel.
                case demoState.Disconnected:
                    this.tBtnConn.Enabled = true;
                    this.tBtnDisconn.Enabled = false;
                    this.tBtnScanConfig.Enabled = false;
                    this.tBtnScanTID.Enabled = false;
                    this.tBtnScanEPC.Enabled = false;
                    this.tBtnScan.Enabled = false;
                    this.tBtnStop.Enabled = false;
                    this.tBtnWriteEPC.Enabled = false;
                    this.tBtnWriteUserData.Enabled = false;
                    this.tBtnWrite.Enabled = false;
                    this.tBtnResset.Enabled = false;
                    this.tBtnColor.Enabled = false;

                    this.MI_Conn.Enabled = true;
                    this.MI_Config.Enabled = false;
                    this.MI_ReaderUpgrage.Enabled = false;
                    this.MI_Test.Enabled = false;
                    this.MI_Data.Enabled = true;

                    this.pTagAccess.Visible = false;
                    this.pReader1.Enabled = false;
                    this.pReader2.Enabled = false;

                    break;
                // While scanning, only Disconnect and Stop remain enabled among the reader
                // actions. The menus, the tag access panel and the antenna checkboxes cannot be
                // used.
                case demoState.Scaning:
                    this.tBtnConn.Enabled = false;
                    this.tBtnDisconn.Enabled = true;
                    this.tBtnScanConfig.Enabled = false;
                    this.tBtnScanTID.Enabled = false;
                    this.tBtnScanEPC.Enabled = false;
                    this.tBtnScan.Enabled = false;
                    this.tBtnStop.Enabled = true;
                    this.tBtnWriteEPC.Enabled = false;
                    this.tBtnWriteUserData.Enabled = false;
                    this.tBtnWrite.Enabled = false;
                    this.tBtnResset.Enabled = false;
                    this.tBtnColor.Enabled = false;

                    this.MI_Conn.Enabled = false;
                    this.MI_Config.Enabled = false;
                    this.MI_ReaderUpgrage.Enabled = false;
                    this.MI_Test.Enabled = false;
                    this.MI_Data.Enabled = false;

                    this.pTagAccess.Visible = false;
                    this.pReader1.Enabled = false;
                    this.pReader2.Enabled = false;

                    break;
                default:
                    break;
            }
        }
        #endregion   

        #region "连接"
        /// <summary>
        /// 点击【连接】按钮。
        /// </summary>
        /// <param name="sender">发送者。</param>
        /// <param name="e">参数。</param>
        private void tBtnConn_Click(object sender, EventArgs e)
        {
            string strErrCode = "";
            bool conn = false;
            
            // Common.IsSingleReader chooses between the one Common.Reader and the Common.Readers
            // collection. The same split appears in every action that covers all readers.
            if (Common.IsSingleReader)
            {
                if (Common.Reader.Connect(ref strErrCode))
                {
                    // The connection counts as successful only if a GPI level query answers. The
                    // tag handler is still subscribed, and the antennas still shown, when that
                    // query returns null.
                    if (Common.Reader.GetGpiLevel(ref strErrCode) == null)
                        conn = false;
                    else
                        conn = true;
                    // A second subscription without an unsubscribe in between would make
                    // displayMethod receive each read twice; tBtnDisconn_Click removes this one.
                    Common.Reader.OnTagDataReceived += IReader_OnTagDataReceived;
                    showAntenna();
                }
                // Single-reader mode reveals the config and test menus and the reset button.
                // Unchecking TSMI_Reader hides the grid's Reader column through
                // ToolStripMenuItem_CheckedChanged.
                MI_Config.Visible = true;
                MI_Test.Visible = true;
                tBtnResset.Visible = true;
                toolStripLabel12.Visible = true; 
                TSMI_Reader.Checked = false;
            }
            else
            {
                // Multi-reader mode shows the Reader column, so rows from different readers can be
                // told apart.
                TSMI_Reader.Checked = true;
                foreach (CommonReader reader in Common.Readers.Values)
                {
                    // Only readers that are not yet connected are tried. conn becomes true when
                    // any one connects, and strErrCode keeps the last failure text.
                    if (reader.IsConnected == false && reader.Connect(ref strErrCode))
                    {
                        conn = true;
                        reader.OnTagDataReceived+=IReader_OnTagDataReceived;
                        // showAntenna runs after each successful connection and rebuilds the
                        // antenna panels for every reader connected so far.
                        showAntenna();
                    }
                }
            }

            // On failure the form state is left as it was, so the buttons do not change.
            if (conn)
            {
                changeState(demoState.Connected);
                setText(this.lblMsg, "运行消息：建立连接成功！");
            }
            else
            {
                setText(this.lblMsg, "运行消息：建立连接失败：" + strErrCode);
            }
        }



        /// <summary>
        /// 点击【断开】按钮事件。
        /// </summary>
        /// <param name="sender">发送者。</param>
        /// <param name="e">参数。</param>
        private void tBtnDisconn_Click(object sender, EventArgs e)
        {
            string err = "";

            if (Common.IsSingleReader)
            {
                // The result of Disconnect is not checked; the form moves to Disconnected either
                // way.
                Common.Reader.Disconnect(ref err);
                Common.Reader.OnTagDataReceived -= IReader_OnTagDataReceived;
            }
            else
            {
                foreach (CommonReader reader in Common.Readers.Values)
                {
                    // Only connected readers are disconnected and unsubscribed, matching the
                    // subscriptions made in tBtnConn_Click.
                    if (reader.IsConnected)
                    {
                        reader.Disconnect(ref err);
                        reader.OnTagDataReceived -= IReader_OnTagDataReceived;
                    }
                }
            }
            changeState(demoState.Disconnected);
            setText(this.lblMsg, "运行消息：断开连接");
        }
        #endregion

        #region "扫描配置"
        /// <summary>
        /// 点击【扫描配置】按钮。
        /// </summary>
        /// <param name="sender">发送者。</param>
        /// <param name="e">参数。</param>
        private void tBtnScanConfig_Click(object sender, EventArgs e)
        {
            Form frmScanConfig = new FormScanConfig();
            // The dialog opens at the cursor. After it closes, showAntenna reads the antenna
            // settings into the checkboxes again.
            frmScanConfig.Location = Cursor.Position;
            frmScanConfig.ShowDialog();
            frmScanConfig.Dispose();

            showAntenna();
        }
        #endregion

        #region "扫描EPC"
        /// <summary>
        /// 点击【扫描EPC】按钮。
        /// </summary>
        /// <param name="sender">发送者。</param>
        /// <param name="e">参数。</param>
        private void tBtnScanEPC_Click(object sender, EventArgs e)
        {            
            string err = "";            
            bool scan = false;
            
            #region 清除统计数据
            // cleanDisplay zeroes the counters and labels, then initTagDataTable binds a new
            // table. dateTime is set again so that timing starts at this click.
            cleanDisplay();
            this.initTagDataTable();
            this.dateTime = System.DateTime.Now;
            #endregion

            #region 获取选择的天线
            if (Common.IsSingleReader)
            {
                // In single-reader mode, any running operation is stopped first, and a 300 ms
                // pause separates the stop from the new scan command. The TID and full scans do
                // not have this step.
                Common.Reader.Stop(ref err);
                Thread.Sleep(300);
                ScanParameterNode node = Common.DemoConfig.GetScanParameterNode(Common.Reader.ReaderName);
                // The saved antenna setting is hex text read as a bitmask, with bit 0 for antenna
                // 1; "5" selects antennas 1 and 3. A value that is not hex makes UInt32.Parse
                // throw.
                UInt32 antset = UInt32.Parse(node.Antenna, System.Globalization.NumberStyles.HexNumber);
                // Loop mode is on only when IsLoop equals "true" in any letter case.
                bool isLoop = (node.IsLoop.ToLower() == "true");
                if (Common.Reader.ScanEPC(antset, isLoop, ref err))
                {
                    scan = true;
                }
            }
            else
            {
                // Each connected reader uses its own saved antennas and loop flag. The scan counts
                // as started when any reader accepts, and err holds the last failure text.
                foreach (CommonReader reader in Common.Readers.Values)
                {
                    if (reader.IsConnected)
                    {
                        ScanParameterNode node = Common.DemoConfig.GetScanParameterNode(reader.ReaderName);
                        UInt32 antset = UInt32.Parse(node.Antenna, System.Globalization.NumberStyles.HexNumber);
                        bool isLoop = (node.IsLoop.ToLower() == "true");
                        if (reader.ScanEPC(antset, isLoop, ref err))
                        {
                            scan = true;
                        }
                    }
                }
            }
            #endregion

            #region 根据发送指令状态修改界面
            // On success the grid is disabled during the scan, so the selection used by tag access
            // cannot change, and then the state change and the timer follow.
            if (scan)
            {
                this.dataGridView1.Enabled = false;
                this.myStatTimer.Start();
                changeState(demoState.Scaning);
                setText(this.lblMsg, "运行消息：正在扫描标签...");
            }
            else
            {
                setText(this.lblMsg, "运行消息：发送扫描标签指令失败：" + err);
            }
            #endregion
        }

        /// <summary>
        /// 点击【扫描TID】按钮。
        /// </summary>
        /// <param name="sender">发送者。</param>
        /// <param name="e">参数。</param>
        private void tBtnScanTID_Click(object sender, EventArgs e)
        {
            string err = "";           
            bool scan = false;

            #region 清除统计数据
            cleanDisplay();
            this.initTagDataTable();
            this.dateTime = System.DateTime.Now;
            #endregion

            #region 获取选择的天线
            if (Common.IsSingleReader)
            {
                ScanParameterNode node = Common.DemoConfig.GetScanParameterNode(Common.Reader.ReaderName);
                UInt32 antset = UInt32.Parse(node.Antenna, System.Globalization.NumberStyles.HexNumber);
                bool isLoop = (node.IsLoop.ToLower() == "true");
                // The third argument of ScanTID is 6 for the single reader and 8 for each reader
                // in multi-reader mode. Otherwise the TID scan follows the EPC scan path without
                // the initial stop.
                if (Common.Reader.ScanTID(antset, isLoop, 6, ref err))
                {
                    scan = true;
                }
            }
            else
            {
                foreach (CommonReader reader in Common.Readers.Values)
                {
                    if (reader.IsConnected)
                    {
                        ScanParameterNode node = Common.DemoConfig.GetScanParameterNode(reader.ReaderName);
                        UInt32 antset = UInt32.Parse(node.Antenna, System.Globalization.NumberStyles.HexNumber);
                        bool isLoop = (node.IsLoop.ToLower() == "true");
                        if (reader.ScanTID(antset, isLoop, 8, ref err))
                        {
                            scan = true;
                        }
                    }
                }
            }
            #endregion


            #region 根据发送指令状态修改界面
            if (scan)
            {
                this.dataGridView1.Enabled = false;
                changeState(demoState.Scaning);
                this.myStatTimer.Start();
                setText(this.lblMsg, "运行消息：正在扫描标签...");
            }
            else
            {
                setText(this.lblMsg, "运行消息：发送扫描标签指令失败：" + err);
            }
            #endregion
        }

        /// <summary>
        /// 点击【扫描标签】按钮。
        /// </summary>
        /// <param name="sender">发送者。</param>
        /// <param name="e">参数。</param>
        private void tBtnScan_Click(object sender, EventArgs e)
        {
            string err = "";            
            bool scan = false;

            #region 清除统计数据
            cleanDisplay();
            this.initTagDataTable();
            this.dateTime = System.DateTime.Now;
            #endregion

            #region 获取选择的天线
            if (Common.IsSingleReader)
            {                
                // The full inventory uses getScanTagParam, which adds the optional select, TID and
                // user data settings saved for that reader.
                if (Common.Reader.TagInventory(getScanTagParam(Common.Reader.ReaderName), ref err))
                {
                    scan = true;
                }
            }
            else
            {
                foreach (CommonReader reader in Common.Readers.Values)
                {
                    if (reader.IsConnected)
                    {
                        if (reader.TagInventory(getScanTagParam(reader.ReaderName), ref err))
                        {
                            scan = true;
                        }
                    }
                }
            }
            #endregion

            #region 根据发送指令状态修改界面
            if (scan)
            {
                this.dataGridView1.Enabled = false;
                this.changeState(demoState.Scaning);
                this.myStatTimer.Start();
                setText(this.lblMsg, "运行消息：正在扫描标签...");
            }
            else
            {
                setText(this.lblMsg, "运行消息：发送扫描标签指令失败：" + err);
            }
            #endregion
        }

        /// <summary>
        /// 获取扫描参数。
        /// </summary>
        /// <returns>扫描参数。</returns>
        private ScanTagParameter getScanTagParam(string rn)
        {
            // All fields come from the reader's saved scan node. Each optional array is built only
            // when its text is present and is left unset otherwise.
            ScanTagParameter scanPara = new ScanTagParameter();
            ScanParameterNode node = Common.DemoConfig.GetScanParameterNode(rn);
            scanPara.Antenna = UInt32.Parse(node.Antenna, System.Globalization.NumberStyles.HexNumber);
            scanPara.IsLoop = (node.IsLoop.ToLower() == "true");
            if (!string.IsNullOrEmpty(node.SelectParam))
            {
                // SelectParam has four comma-separated parts: a byte, a 16-bit number, a byte and
                // a hex mask. The array is [part0, part1 high, part1 low, part2, mask…], so
                // "1,32,96,E200" gives [1, 0x00, 0x20, 0x60, 0xE2, 0x00]. Fewer than four parts
                // make strs[3] throw.
                string[] strs = node.SelectParam.Split(',');
                byte[] mask = Util.ConvertHexStringToByteArray(strs[3]);
                scanPara.SelectTagParameter = new byte[4 + mask.Length];
                scanPara.SelectTagParameter[0] = Byte.Parse(strs[0]);
                scanPara.SelectTagParameter[1] = (byte)(UInt16.Parse(strs[1])>>8);
                scanPara.SelectTagParameter[2] = (byte)(UInt16.Parse(strs[1]) & 0xff);
                scanPara.SelectTagParameter[3] = Byte.Parse(strs[2]);
                Array.Copy(mask, 0, scanPara.SelectTagParameter, 4, mask.Length);
            }
            if (!string.IsNullOrEmpty(node.TidParam))
            {
                // The TID array is two bytes: the first stays 0 and the second holds the saved
                // number.
                scanPara.TidParameter = new byte[2];
                scanPara.TidParameter[1] = byte.Parse(node.TidParam);
            }
            if (!string.IsNullOrEmpty(node.UserDataParam))
            {
                // UserDataParam is "pointer,length", and the pointer is split big-endian. So "4,2"
                // gives [0x00, 0x04, 0x02] and "300,8" gives [0x01, 0x2C, 0x08].
                string[] strs = node.UserDataParam.Split(',');
                scanPara.UserDataParameter = new byte[3];
                scanPara.UserDataParameter[0] = (byte)(UInt16.Parse(strs[0])>>8);
                scanPara.UserDataParameter[1] = (byte)(UInt16.Parse(strs[0])&0xff);
                scanPara.UserDataParameter[2] = byte.Parse(strs[1]);
            }
            return scanPara;
        }
        #endregion

        #region "停止扫描"
        /// <summary>
        /// 点击【停止】按钮。
        /// </summary>
        /// <param name="sender">发送者。</param>
        /// <param name="e">参数。</param>
        private void tBtnStop_Click(object sender, EventArgs e)
        {
            string err = "";
            
            bool stop = false;
            // The stop counts as successful when any reader accepts it. In multi-reader mode, err
            // holds the last failure text.
            if (Common.IsSingleReader)
            {
                if (Common.Reader.Stop(ref err))
                {
                    stop = true;
                }
            }
            else
            {
                foreach (CommonReader reader in Common.Readers.Values)
                {
                    if (reader.IsConnected)
                    {
                        if (reader.Stop(ref err))
                        {                           
                            stop = true;
                        }
                    }
                }
            }
           
            // Only a successful stop re-enables the grid, switches to the Stop state and halts the
            // timer; otherwise the scanning state stays.
            if (stop)
            {
                this.dataGridView1.Enabled = true;
                changeState(demoState.Stop);
                this.myStatTimer_Stop();
                setText(this.lblMsg, "运行消息：停止扫描");                               
            }
            else
            {
                setText(this.lblMsg, "运行消息：发送停止指令失败：" + err);
            }
        }
        #endregion

        #region "清空"
        /// <summary>
        /// 点击【清空】按钮。
        /// </summary>
        /// <param name="sender">发送者。</param>
        /// <param name="e">参数。</param>
        private void tBtnClean_Click(object sender, EventArgs e)
        {
            // BeginInvoke defers the clear to a later turn of the message loop, and the shared
            // lock is held while cleanDisplay resets rows, counters and labels. Unlike the scan
            // buttons, this keeps the same table object.
            this.dataGridView1.BeginInvoke(new MethodInvoker(() =>
            {
                lock (Common.LockRxdTagData)
                {
                    cleanDisplay();
                }
            }));
        }        
        #endregion

        #region "写EPC"
        /// <summary>
        /// 点击【写EPC】按钮。
        /// </summary>
        /// <param name="sender">发送者。</param>
        /// <param name="e">参数。</param>
        private void tBtnWriteEPC_Click(object sender, EventArgs e)
        {
            // Each toolbar access button toggles the access panel and sets the operation
            // checkboxes, whose CheckedChanged handlers show the matching group boxes. Here only
            // the EPC write box is shown.
            pTagAccess.Visible = !pTagAccess.Visible;
            ckbWriteEpc.Checked = true;
            ckbReadUserData.Checked = false;
            ckbWriteUserData.Checked = false;
            ckbLockTag.Checked = false;
            ckbChangePwd.Checked = false;
            ckbKillTag.Checked = false;
        }
        #endregion

        #region "写用户区"
        /// <summary>
        /// 点击【写用户区】按钮。
        /// </summary>
        /// <param name="sender">发送者。</param>
        /// <param name="e">参数。</param>
        private void tBtnWriteUserData_Click(object sender, EventArgs e)
        {
            // Same toggle as tBtnWriteEPC_Click, but only the user-memory write box is selected.
            pTagAccess.Visible = !pTagAccess.Visible;
            ckbWriteEpc.Checked = false;
            ckbReadUserData.Checked = false;
            ckbWriteUserData.Checked = true;
            ckbLockTag.Checked = false;
            ckbChangePwd.Checked = false;
            ckbKillTag.Checked = false;
        }
        #endregion

        #region "标签操作"
        /// <summary>
        /// 点击【标签操作】按钮。
        /// </summary>
        /// <param name="sender">发送者。</param>
        /// <param name="e">参数。</param>
        private void tBtnWrite_Click(object sender, EventArgs e)
        {
            // Toggles the access panel with both the EPC write box and the user-memory write box
            // shown.
            pTagAccess.Visible = !pTagAccess.Visible;
            ckbWriteEpc.Checked = true;
            ckbReadUserData.Checked = false;
            ckbWriteUserData.Checked = true;
            ckbLockTag.Checked = false;
            ckbChangePwd.Checked = false;
            ckbKillTag.Checked = false;
        }
        #endregion

        #region "重启"
        /// <summary>
        /// 点击【重启】按钮。
        /// </summary>
        /// <param name="sender">发送者。</param>
        /// <param name="e">参数。</param>
        private void tBtnResset_Click(object sender, EventArgs e)
        {
            string err = "";
            // The reset is sent to Common.Reader only, whatever the reader mode.
            if (Common.Reader.ReaderReset(ref err))
            {
                MessageBox.Show("重启成功");
            }
            else
            {
                MessageBox.Show("重启失败:" + err);
            }
        }
        #endregion

        #region "高亮度"
        private void tBtnColor_Click(object sender, EventArgs e)
        {
            // displayMethod reads this flag on every tag it merges or adds.
            this.isEnableColor = !this.isEnableColor;
        }
        #endregion

        #region 工具栏的按钮状态
        private void tsBtn_MouseLeave(object sender, EventArgs e)
        {
        }
        private void pBtn_MouseHover(object sender, EventArgs e)
        {
        }        
        #endregion

        #region 读取标签颜色判断
        /// <summary>
        ///判断读取标签是否高亮的变量 
        /// </summary>
        private volatile bool isEnableColor = false;
        /// <summary>
        /// 模拟 mouseleave事件，判断是否移除鼠标
        /// </summary>
        private bool leavingGrid = false;
        #endregion

        #region 四个界面对应的checkbox事件
        private void ckbWriteEpc_CheckedChanged(object sender, EventArgs e)
        {
            // Each operation checkbox drives the visibility of its own group box in pTagAccess, so
            // several boxes can be shown together.
            this.gbWriteEPC.Visible = this.ckbWriteEpc.Checked;
        }

        private void ckbReadUserData_CheckedChanged(object sender, EventArgs e)
        {
            this.gbReadUserData.Visible = this.ckbReadUserData.Checked;
        }

        private void ckbWriteUserData_CheckedChanged(object sender, EventArgs e)
        {
            this.gbWriteUserData.Visible = this.ckbWriteUserData.Checked;
        }

        private void ckbLockTag_CheckedChanged(object sender, EventArgs e)
        {
           
                this.gbLockTag.Visible = this.ckbLockTag.Checked; 
        }

        private void ckbChangePwd_CheckedChanged(object sender, EventArgs e)
        {
            this.gbChangePwd.Visible = this.ckbChangePwd.Checked;
        }

        private void ckbKillTag_CheckedChanged(object sender, EventArgs e)
        {
            this.gbKillTag.Visible = this.ckbKillTag.Checked;
        }
        #endregion

        #region 菜单栏点击事件
        #region 菜单栏-连接-读写器连接
        //菜单栏-连接-读写器连接
        private void MI_ReaderConn_Click(object sender, EventArgs e)
        {

            // FormConn reports the user's choice through StrConnType, which is read before
            // Dispose. "Conn" and "Disconn" reuse the toolbar handlers; any other value does
            // nothing.
            FormConn frmConn = new FormConn();
            frmConn.ShowDialog();
            string conntype = frmConn.StrConnType;
            frmConn.Dispose();
            if (conntype == "Conn")
            {
                tBtnConn_Click(null, EventArgs.Empty);
            }
            if (conntype == "Disconn")
            {
                tBtnDisconn_Click(null, EventArgs.Empty);
            }
        }
        #endregion

        #region 菜单栏-配置-读写器配置
        //菜单栏-配置-读写器配置
        private void MI_ReaderConfig_Click(object sender, EventArgs e)
        {

            FormReaderConfig formrc = new FormReaderConfig();
            formrc.ShowDialog();
            formrc.Dispose();
        }
        #endregion

        #region 菜单栏-配置-RFID配置
        //菜单栏-配置-RFID配置
        private void MI_RfidConfig_Click(object sender, EventArgs e)
        {

            FormRfidConfig formrc = new FormRfidConfig();
            formrc.ShowDialog();
            formrc.Dispose();

        }
        #endregion

        #region 菜单栏-配置-GPIO配置
        //菜单栏-配置-GPIO配置
        private void MI_GpioConfig_Click(object sender, EventArgs e)
        {
            FormGPIOConfig formrc = new FormGPIOConfig();
            formrc.ShowDialog();
            formrc.Dispose();

        }
        #endregion

        #region 菜单栏-配置-高级配置
        //菜单栏-配置-高级配置
        private void MI_Advanced_Click(object sender, EventArgs e)
        {
            FormAdvanced formrc = new FormAdvanced();
            formrc.ShowDialog();
            formrc.Dispose();
        }
        #endregion

        #region 菜单栏-测试-标签读写测试
        //菜单栏-测试-标签读写测试
        private void MI_TagRW_Click(object sender, EventArgs e)
        {
            
            // The test form receives the antenna and select data of the current row. Without a
            // current cell, the form is not opened.
            if (dataGridView1.CurrentCell != null)
            {
                FormTagRwTest formrtrt = new FormTagRwTest(getWriteAntenna(), getSelectTagParameter());
                formrtrt.ShowDialog();
                formrtrt.Dispose();
            }
            else
            {
                MessageBox.Show("请选择标签");
            }
        }
        #endregion

        #region 菜单栏-数据-导出
        //菜单栏-数据-导出
        private void MI_Export_Click(object sender, EventArgs e)
        {
            // The whole table is exported, including columns hidden in the grid.
            if (CSVHelper.ExportToCsv(this.mDt))
            {
                MessageBox.Show("导出成功");
            }
            else
            {
                MessageBox.Show("导出失败");
            }
        }
        #endregion

        #region 菜单栏-帮助-内容
        //菜单栏-帮助-内容
        private void MI_Content_Click(object sender, EventArgs e)
        {

        }
        #endregion

        #region 菜单栏-帮助-关于
        //菜单栏-帮助-关于
        private void MI_About_Click(object sender, EventArgs e)
        {
            FormAbout frmabout = new FormAbout();
            frmabout.ShowDialog();
            frmabout.Dispose();
        }
        #endregion

        #region 菜单栏-帮助-提示音
        private void MI_Beep_Click(object sender, EventArgs e)
        {
            // Common.IsBeep controls the beep on each read in displayMethod; the value is also
            // copied into DemoConfig.
            Common.IsBeep = MI_Beep.Checked;
            Common.DemoConfig.IsBeep = Common.IsBeep;
        }
        #endregion

        #region 菜单栏-帮助-读写器升级
        private void MI_ReaderUpgrage_Click(object sender, EventArgs e)
        {
            FormUpgradeFunction formupgrade = new FormUpgradeFunction();
            formupgrade.ShowDialog();
            formupgrade.Dispose();
        }
        #endregion

        #region 16进制格式
        private static byte[] strToToHexByte(string hexString)
        {
            // Spaces are removed and an odd length is padded, then each pair of characters is
            // parsed as base 16; "0A 1B" gives [0x0A, 0x1B].
            hexString = hexString.Replace(" ", "");
            if ((hexString.Length % 2) != 0)
                hexString += " ";
            byte[] returnBytes = new byte[hexString.Length / 2];
            for (int i = 0; i < returnBytes.Length; i++)
                returnBytes[i] = Convert.ToByte(hexString.Substring(i * 2, 2), 16);
            return returnBytes;

        }
        #endregion

        #region "写EPC"
        /// <summary>
        /// 点击【写EPC】按钮事件。
        /// </summary>
        /// <param name="sender">发送者。</param>
        /// <param name="e">参数。</param>
        private void btnWriteEpc_Click(object sender, EventArgs e)
        {
            string err = "";

            // Only emptiness is checked here; Util.ConvertHexStringToByteArray converts this text
            // and txtPwd.
            if (txtWriteEpcData.Text.Trim() == "")
            {
                MessageBox.Show("请输入16进制标签写入数据。");
                return;
            }
            if (dataGridView1.CurrentRow == null)
            {
                MessageBox.Show("请选择标签。");
                return;
            }

            WriteTagParameter writeTag = new WriteTagParameter();
            // getWriteAntenna chooses the antenna from the selected row, and the write starts at
            // pointer 0 of the EPC bank.
            writeTag.Antenna = getWriteAntenna();
            writeTag.MemoryBank = MemoryBank.EPCMemory;
            writeTag.MemoryBankPtr = 0;
            writeTag.WriteData = Util.ConvertHexStringToByteArray(txtWriteEpcData.Text.Trim());
            writeTag.SelectTagParameter =  getSelectTagParameter();
            writeTag.AccessPassword = Util.ConvertHexStringToByteArray(txtPwd.Text.Trim());
            int i = 0;
            // Allows up to five attempts, with a 1 s sleep on the UI thread after each failure, so
            // the window does not respond during these waits. i reaches 5 only when all attempts
            // fail.
            for (i = 0; i < 5; i++)
            {
                // The reader is looked up by the name in the row's Reader cell, so that name must
                // be a key in Common.Readers.
                if (Common.Readers[dataGridView1.CurrentRow.Cells["Reader"].Value.ToString()].WriteTag(writeTag, ref err))
                {
                    MessageBox.Show("写入成功");
                    break;
                }
                else
                {
                    Thread.Sleep(1000);
                }
            }
            if (i >= 5)
            {
                MessageBox.Show("写入失败：" + err);
            }
        }

        private uint getWriteAntenna()
        {
            // Defaults to antenna 1 (mask 1) when no ANT cell holds a positive number.
            uint Antenna = 1;
            int iMax = 0;
            // ANT cells hold the antenna number that saw the tag, so the largest value is the
            // highest such antenna, and the result is that antenna's bit. A tag seen on antennas 2
            // and 5 gives 1 << 4 = 0x10. Empty or non-numeric cells count as 0.
            for (int i = 1; i <= 16; i++)
            {
                string readcount = this.dataGridView1.CurrentRow.Cells["Ant" + i].Value.ToString();
                // Each cell value is written to the error log on every call.
                Log.Error("readcount:" + readcount);
                int iCount = 0;
                if (readcount != null && readcount.Length > 0)
                {
                    try
                    {
                        iCount = int.Parse(readcount);
                    }
                    catch (Exception)
                    {

                    }
                }

                if (iCount > iMax)
                {
                    iMax = iCount;
                    Antenna = 1u << (i - 1);
                }
            }
            return Antenna;
        }
        #endregion

        #region "读用户区"
        /// <summary>
        /// 点击【读用户区】按钮事件。
        /// </summary>
        /// <param name="sender">发送者。</param>
        /// <param name="e">参数。</param>
        private void btnReadUser_Click(object sender, EventArgs e)
        {
          
            this.txtReaduser.Text = "";
            string err = "";
            if (dataGridView1.CurrentRow == null)
            {
                MessageBox.Show("请选择标签。");
                return;
            }
            // The pointer and length come from the numeric boxes, whose labels give the unit as
            // words; the designer limits them to 63 and 64.
            ReadTagParameter rt = new ReadTagParameter();
            rt.AccessPassword = Util.ConvertHexStringToByteArray(txtPwd.Text.Trim());
            rt.Antenna = getWriteAntenna();
            rt.MemoryBank = MemoryBank.UserMemory;
            rt.MemoryBankPtr = (UInt16)numReadUserPtr.Value;
            rt.MemoryBankLen = (byte)numReadUserLen.Value;
            rt.SelectTagParameter = getSelectTagParameter();
            // A null result means the read failed, and err then carries the reader's message.
            RxdTagData tag = Common.Readers[dataGridView1.CurrentRow.Cells["Reader"].Value.ToString()].ReadTag(rt, ref err);
            if (tag != null)
            {
                // Only the UserData part of the returned data is shown, as hex words.
                this.txtReaduser.Text = Util.ConvertByteArrayToHexWordString(tag.UserData);
            }
            else
            {
                MessageBox.Show("读取失败：" + err);
            }
        }

        private byte[] getSelectTagParameter()
        {
            byte[] SelectTagParameter=null ;
        
                    // TID is the select target when the row has a TID and the reader's
                    // sub-protocol is not VALLEZO. Otherwise the EPC is used. The caller must
                    // make sure CurrentRow is not null.
                    if ((dataGridView1.CurrentRow.Cells["TID"].Value != null)&&dataGridView1.CurrentRow.Cells["TID"].Value.ToString()!=""&&Common.Readers[dataGridView1.CurrentRow.Cells["Reader"].Value.ToString()].SubProtocol!=ReaderAPI.ProtocolVersion.VALLEZO)
                    {


                        byte[] TID=Util.ConvertHexStringToByteArray(dataGridView1.CurrentRow.Cells["TID"].Value.ToString());
                        // The layout is [2, 16-bit value high, low, mask length in bits, mask…],
                        // the same shape getScanTagParam builds from saved text. A 12-byte TID
                        // gives a length of 96. The length byte holds masks of up to 31 bytes.
                        SelectTagParameter = new byte[4+TID.Length];
                        SelectTagParameter[0] = 2;
                        SelectTagParameter[1] = 0x00;
                        SelectTagParameter[2] = 0x00;
                        SelectTagParameter[3] = (byte)(TID.Length * 8);
                        System.Array.Copy(TID, 0, SelectTagParameter, 4, TID.Length);
                    }
                    else
                    { 
                        // Without a usable TID, the row's EPC becomes the mask, with first byte 1
                        // and 16-bit value 0x0020; an 8-byte EPC gives a length of 64.
                        byte[] EPC=Util.ConvertHexStringToByteArray(dataGridView1.CurrentRow.Cells["EPC"].Value.ToString());
                        SelectTagParameter = new byte[4+EPC.Length];
                        SelectTagParameter[0] = 1;
                        SelectTagParameter[1] = 0x00;
                        SelectTagParameter[2] = 0x20;
                        SelectTagParameter[3] = (byte)(EPC.Length * 8);
                        System.Array.Copy(EPC, 0, SelectTagParameter, 4,EPC.Length);
                    }
                    return SelectTagParameter;
        }
        #endregion

        #region "写用户区"
        /// <summary>
        /// 点击【写用户区】按钮事件。
        /// </summary>
        /// <param name="sender">发送者。</param>
        /// <param name="e">参数。</param>
        private void btnWriteUser_Click(object sender, EventArgs e)
        {
            string err = "";

            if (txtWriteUser.Text.Trim() == "")
            {
                MessageBox.Show("请输入16进制标签写入数据。");
                return;
            }
            if (dataGridView1.CurrentRow == null)
            {
                MessageBox.Show("请选择标签。");
                return;
            }
            WriteTagParameter writeTag = new WriteTagParameter();
            writeTag.Antenna = getWriteAntenna();
            writeTag.MemoryBank = MemoryBank.UserMemory;
            // The user memory write starts at the word pointer from numWriteUserPtr. Unlike the
            // EPC write, it makes a single attempt.
            writeTag.MemoryBankPtr = (UInt16)numWriteUserPtr.Value;
            writeTag.WriteData = Util.ConvertHexStringToByteArray(txtWriteUser.Text.Trim());
            writeTag.SelectTagParameter = getSelectTagParameter();
            writeTag.AccessPassword = Util.ConvertHexStringToByteArray(txtPwd.Text.Trim());
            if (Common.Readers[dataGridView1.CurrentRow.Cells["Reader"].Value.ToString()].WriteTag(writeTag, ref err))
            {
                MessageBox.Show("写入成功");
            }
            else
            {
                MessageBox.Show("写入失败：" + err);
            }
        }
        #endregion

        #region "锁标签"
        /// <summary>
        /// 点击【锁标签】按钮事件。
        /// </summary>
        /// <param name="sender">发送者。</param>
        /// <param name="e">参数。</param>
        private void btnLock_Click(object sender, EventArgs e)
        {
            string err = "";
            // Both a memory area and a lock type must be chosen.
            if (this.cbLockMemory.SelectedIndex == -1 || this.cbLockType.SelectedIndex == -1)
            {
                MessageBox.Show("请选择锁定条件。");
                return;
            }
            if (dataGridView1.CurrentRow == null)
            {
                MessageBox.Show("请选择标签。");
                return;
            }
            LockTagParameter lockTag = new LockTagParameter();
            lockTag.Antenna = getWriteAntenna();
            // SelectedIndex is cast straight to LockMemory and LockType, so the order of the combo
            // items must match the order of those enums.
            lockTag.LockMemory = (LockMemory)this.cbLockMemory.SelectedIndex;
            lockTag.LockType = (LockType)this.cbLockType.SelectedIndex;
            lockTag.SelectTagParameter = getSelectTagParameter();
            lockTag.AccessPassword = Util.ConvertHexStringToByteArray(txtPwd.Text.Trim());
            if (Common.Readers[dataGridView1.CurrentRow.Cells["Reader"].Value.ToString()].LockTag(lockTag, ref err))
            {
                MessageBox.Show("操作成功");
            }
            else
            {
                MessageBox.Show("操作失败：" + err);
            }
        }
        #endregion

        #region "销毁标签"
        /// <summary>
        /// 点击【销毁】按钮事件。
        /// </summary>
        /// <param name="sender">发送者。</param>
        /// <param name="e">参数。</param>
        private void btnKillTag_Click(object sender, EventArgs e)
        {
            string err = "";

            // The kill password must be exactly 8 characters; this check does not test that they
            // are hex digits.
            if (this.txtKillPwd.Text.Trim().Length != 8)
            {
                MessageBox.Show("请输入8位16进制标签销毁密码。");
                return;
            }
            if (dataGridView1.CurrentRow == null)
            {
                MessageBox.Show("请选择标签。");
                return;
            }
            KillTagParameter killTag = new KillTagParameter();
            killTag.Antenna = getWriteAntenna();
            killTag.KillPassword = Util.ConvertHexStringToByteArray(this.txtKillPwd.Text.Trim());
            killTag.SelectTagParameter = getSelectTagParameter();
            if (Common.Readers[dataGridView1.CurrentRow.Cells["Reader"].Value.ToString()].KillTag(killTag, ref err))
            {
                MessageBox.Show("销毁成功");
            }
            else
            {
                MessageBox.Show("销毁失败：" + err);
            }
        }
        #endregion

        #region "修改密码"
        /// <summary>
        /// 点击【修改密码】按钮事件。
        /// </summary>
        /// <param name="sender">发送者。</param>
        /// <param name="e">参数。</param>
        private void btnChangePwd_Click(object sender, EventArgs e)
        {
            string err = "";

            // At least one new password is required, and each one given must be 8 characters.
            if ((this.txtAccessPwd.Text.Trim() == "") && (this.txtKillPwd_Change.Text.Trim() == ""))
            {
                MessageBox.Show("请输入16进制修改密码。");
                return;
            }
            if ((this.txtAccessPwd.Text.Trim().Length > 0) && (this.txtAccessPwd.Text.Trim().Length != 8))
            {
                MessageBox.Show("请输入8位16进制标签访问密码。");
                return;
            }
            if ((this.txtKillPwd_Change.Text.Trim().Length > 0) && (this.txtKillPwd_Change.Text.Trim().Length != 8))
            {
                MessageBox.Show("请输入8位16进制标签销毁密码。");
                return;
            }
            if (dataGridView1.CurrentRow == null)
            {
                MessageBox.Show("请选择标签。");
                return;
            }
            WriteTagParameter writeTag = new WriteTagParameter();
            writeTag.Antenna = getWriteAntenna();
            // Memory bank 0 is used for both passwords. With no kill password, the write starts at
            // pointer 2; otherwise the pointer keeps the WriteTagParameter default.
            writeTag.MemoryBank = 0;
            if (this.txtKillPwd_Change.Text.Trim() == "")
            {
                writeTag.MemoryBankPtr = 2;
            }
            byte[] tmpKillPwd = new byte[0];
            byte[] tmpAccessPwd = new byte[0];

            if (this.txtKillPwd_Change.Text.Trim() != "")
            {
                tmpKillPwd = Util.ConvertHexStringToByteArray(this.txtKillPwd_Change.Text.Trim());
            }
            if (this.txtAccessPwd.Text.Trim() != "")
            {
                tmpAccessPwd = Util.ConvertHexStringToByteArray(this.txtAccessPwd.Text.Trim());
            }
            // WriteData holds the kill password first and then the access password, so when both
            // are given one write covers both. When only one is given, only its bytes are sent.
            writeTag.WriteData = new byte[tmpAccessPwd.Length + tmpKillPwd.Length];
            int n = 0;
            System.Array.Copy(tmpKillPwd, 0, writeTag.WriteData, n, tmpKillPwd.Length);
            n += tmpKillPwd.Length; 
            System.Array.Copy(tmpAccessPwd, 0, writeTag.WriteData, n, tmpAccessPwd.Length);
            writeTag.SelectTagParameter = getSelectTagParameter();
            // The current access password from txtPwd goes with the request, separate from the new
            // access password being written.
            writeTag.AccessPassword = Util.ConvertHexStringToByteArray(txtPwd.Text.Trim());
            if (Common.Readers[dataGridView1.CurrentRow.Cells["Reader"].Value.ToString()].WriteTag(writeTag, ref err))
            {
                MessageBox.Show("修改成功");
            }
            else
            {
                MessageBox.Show("修改失败：" + err);
            }
        }
        #endregion



        #endregion

        #region dataGridView1事件
        private delegate void setTextHandle(Control ctrl, string txt);
        /// <summary>
        /// 自定义DataGridView 行首添加序号 
        /// </summary> 
        /// <param name="sender"></param> 
        /// <param name="e"></param> 
         private void dataGridView1_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // The rectangle covers the row header minus 4 pixels. The 1-based row index is centred
            // in it, using the header font and color.
            Rectangle rectangle = new Rectangle(e.RowBounds.Location.X,
                e.RowBounds.Location.Y,
                dataGridView1.RowHeadersWidth - 4,
                e.RowBounds.Height);

            TextRenderer.DrawText(e.Graphics, (e.RowIndex + 1).ToString(),
                dataGridView1.RowHeadersDefaultCellStyle.Font,
                rectangle,
                dataGridView1.RowHeadersDefaultCellStyle.ForeColor,
                TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter);
        }

        /// <summary>
        /// 当前行是否有效 
        /// </summary>
        private bool IsCurrentRowValid
        {
            get
            {
                DataGridViewRow dataGridViewRow = dataGridView1.CurrentRow;

                // Returns false only when a current row exists and its second cell, the TID
                // column, is empty. With no current row it returns true.
                if (dataGridViewRow != null)
                {
                    if (string.IsNullOrEmpty(dataGridViewRow.Cells[1].Value.ToString()))
                        return false;
                }
                return true;
            }
        }

        private void dataGridView1_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
             
        }

        private void dataGridView1_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
             
        }

        private void dataGridView1_Leave(object sender, EventArgs e)
        {
             
        }

        private void dataGridView1_RowValidating(object sender, DataGridViewCellCancelEventArgs e)
        {
            
        }
        /// <summary>
        /// Having this handler attached keeps DataGridView from showing its default error dialog,
        /// so data errors are ignored.
        /// </summary>
        private void dataGridView1_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
             
        }
        #endregion

        #region 重绘窗体
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // Resizes to the minimized state are skipped; other sizes trigger a deferred full
            // repaint.
            if (this.WindowState == FormWindowState.Maximized || this.WindowState == FormWindowState.Normal)
            {
                rfForm();
            }
        }
        private void rfForm()
        {
            // When the form can take focus, BeginInvoke runs Refresh after the current resize
            // message has been handled.
            if (this.CanFocus)
            {
                rfFormHandle r = new rfFormHandle(rfFormMethod);
                this.BeginInvoke(r);
            }
        }

        private delegate void rfFormHandle();
        private void rfFormMethod()
        {
            this.Refresh();
        }
        #endregion

        private void pRight_Paint(object sender, PaintEventArgs e)
        {
            // Draws a 2-pixel white border on all four sides of pRight.
            ControlPaint.DrawBorder(e.Graphics, this.pRight.ClientRectangle,
                Color.White, 2, ButtonBorderStyle.Solid,//左边 
                Color.White, 2, ButtonBorderStyle.Solid,//上边 
                Color.White, 2, ButtonBorderStyle.Solid,//右边 
                Color.White, 2, ButtonBorderStyle.Solid);//底边 
        }

        private void getConfig()
        {
          
        }

        private void ckbAnt1_Click(object sender, EventArgs e)
        {
            // Reader 1's boxes always write to the first reader in Common.Readers.Values, whatever
            // its connection state.
            string rn = Common.Readers.Values.ToArray<CommonReader>()[0].ReaderName;
            uint antenna = 0;
              
            // Builds a mask from the visible checked boxes, using bit i-1 for antenna i; boxes 1
            // and 3 give 5, saved as hex "5". Column ANTi follows its box's checked state even
            // when the box is hidden.
            for (int i = 1; i <= 16; i++)
            {
                CheckBox ckb = (CheckBox)this.pRight.Controls.Find("ckbAnt1" + i, true)[0];
                //判断读写器是否包含此天线
                if(ckb.Visible)
                {
                  if (ckb.Checked) antenna += (uint)(1 << (i-1));     
                }
               
                if (!ckb.Checked)
                {
                    this.dataGridView1.Columns["ANT" + i].Visible = false;
                }
                else
                {
                    this.dataGridView1.Columns["ANT" + i].Visible = true;
                }
            }
            // The scan buttons and showAntenna parse this saved hex text back with base 16.
            Common.DemoConfig.SetAntennaNode(rn, Convert.ToString(antenna,16));
        }

        private void ckbAnt2_Click(object sender, EventArgs e)
        {
            // Reader 2's boxes write to the second reader, whose panel showAntenna shows only
            // while that reader is connected.
            string rn = Common.Readers.Values.ToArray<CommonReader>()[1].ReaderName;
            byte antenna = 0;
            for (int i = 1; i <= 8; i++)
            {
                CheckBox ckb = (CheckBox)this.pRight.Controls.Find("ckbAnt2" + i, true)[0];
                if (ckb.Visible)
                {
                    // Builds the same bitmask as ckbAnt1_Click over eight boxes, saved as two
                    // upper-case hex digits; boxes 1 and 3 give "05".
                    if (ckb.Checked) antenna += (byte)(1 << (i-1));
                }
                CheckBox ckb1 = (CheckBox)this.pRight.Controls.Find("ckbAnt1" + i, true)[0];
                // Both readers share grid columns ANT1 to ANT8, so a column stays visible while
                // either reader has that antenna checked.
                if (!ckb.Checked&&!ckb1.Checked)
                {
                    this.dataGridView1.Columns["ANT" + i].Visible = false;
                }
                else
                {
                    this.dataGridView1.Columns["ANT" + i].Visible = true;
                }
            }
            Common.DemoConfig.SetAntennaNode(rn, antenna.ToString("X2"));
        }

        private void showAntenna()
        {

            try
            {
                // Resets the view: both panels are hidden, panel 1 is shown, reader 1's 16 boxes
                // are unchecked and all antenna columns are hidden. Reader 2's boxes keep their
                // checked state.
                this.pReader1.Visible = this.pReader2.Visible = false;
                this.pReader1.Visible = true;
                for (int i = 1; i <= 16; i++)
                {
                    ((CheckBox)this.pRight.Controls.Find("ckbAnt1" + i, true)[0]).Checked = false;
                    this.dataGridView1.Columns["ANT" + i].Visible = false;
                }
                int index = 1;
                // index counts every reader in Common.Readers, connected or not, so the second
                // reader in the collection always maps to panel 2.
                foreach (CommonReader reader in Common.Readers.Values)
                {
                    if (reader.IsConnected)
                    {
                        ((Label)this.pRight.Controls.Find("lblReader" + index, true)[0]).Text = reader.ReaderName;
                        ((Panel)this.pRight.Controls.Find("pReader" + index, true)[0]).Visible = true;
                        string err = "";
                        // 8 antennas is the fallback when the capability query fails.
                        // VALLEZO readers use their port count instead.
                        byte antcount = 8;
                        ScanParameterNode node = Common.DemoConfig.GetScanParameterNode(reader.ReaderName);
                        // The capability query sets how many boxes are visible, and VALLEZO
                        // readers replace that count with PortNum.
                        RfidCapabilityQueryResponse res = reader.GetRfidCapability(ref err);
                        if (res != null)
                        {
                            antcount = res.AntennaCount;
                        }
                        if (reader.Protocol == ReaderAPI.ProtocolVersion.VALLEZO)
                        {
                            antcount = (byte)reader.PortNum; 
                        }
                        // Reader 1's panel has 16 boxes, reader 2's 8.
                        int boxes = index == 1 ? 16 : 8;
                        for (int i = 1; i <= boxes; i++)
                        {

                            // Boxes above the antenna count are hidden; for example, 4 antennas
                            // leave Ant1 to Ant4 visible on that panel.
                            CheckBox ckb = (CheckBox)this.pRight.Controls.Find("ckbAnt" + index + i, true)[0];
                            //只显示读写器存在的天线
                            if (i > antcount)
                            {
                                ckb.Visible = false;
                            }
                            else
                            {
                                ckb.Visible = true;
                            }

                        }
                        for (int i = 1; i <= boxes; i++)
                        {
                            CheckBox ckb = (CheckBox)this.pRight.Controls.Find("ckbAnt" + index + i, true)[0];
                            // Saved antennas are checked and their columns shown; node.Antenna "5"
                            // checks boxes 1 and 3 if they are visible. Hidden boxes stay
                            // unchecked even when their bit is set.
                            if (ckb.Visible && (Convert.ToUInt32(node.Antenna, 16) & (1 << (i-1))) > 0)
                            {
                                ckb.Checked = true;
                                this.dataGridView1.Columns["ANT" + i].Visible = true;
                            }
                        }
                    }
                    // Only two panels exist. A third connected reader makes Find return no
                    // control, so indexing [0] throws and the catch ends the update there.
                    index++;
                }
            }
            catch (Exception)
            {

            }
        }



        /// <summary>
        /// Opens a modal configuration dialog and disposes it after it closes; the EPC filter and
        /// inventory mode items below work the same way.
        /// </summary>
        private void WT_WGConfig_Click(object sender, EventArgs e)
        {
            FormWGConfig formrc = new FormWGConfig();
            formrc.ShowDialog();
            formrc.Dispose();
        }
        private void MI_EPCFilter_Click(object sender, EventArgs e)
        {
            FormFilterSet formrc = new FormFilterSet();
            formrc.ShowDialog();
            formrc.Dispose();
        }

        private void MI_InventoryMode_Click(object sender, EventArgs e)
        {
            FormInventoryMode formrc = new FormInventoryMode();
            formrc.ShowDialog();
            formrc.Dispose();
        }

    }
}
