/*
 * Drives the RFIDDemo main window the way a user would: toolbar clicks, keys and dialogs all go
 * through the shared DemoWindow. The effects are checked in three places: the window's controls,
 * the Common reader objects and saved DemoConfigFile, and the tags and sessions of the StandIns
 * devices. Before any tag access, scanTags or selectTagOnAntenna10 puts tags in the table and
 * stops the scan. answer reads and closes the message box a button opens, and connectBoth switches
 * to multi-reader mode. Table rows are found by their tag's EPC written as hex words.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ReaderStandIn;
using RFIDDemo;
using Xunit;

namespace ReaderAPI.Tests
{
    /// <summary>
    /// RFIDDemo's main window as a user works it, against two LRP stand-ins (tags.txt: two tags
    /// on antenna 1, one of them also on 2, one on 3). Each test starts disconnected, in
    /// single-reader mode on Reader1, with antennas 1-3 of each reader selected.
    /// </summary>
    [Collection("RFIDDemo")]
    public class FormMainTests
    {
        private readonly DemoWindow w;

        public FormMainTests(DemoWindow window)
        {
            w = window;
            // xUnit builds a new instance for every test and passes in the window shared by the
            // RFIDDemo collection, so this Reset runs before each test.
            w.Reset();
        }

        private Tag tag(int index)
        {
            // Indexes follow the first device's tag list: tag 0 is read on antennas 1 and 2, and
            // tag 2 on antenna 3, as the scan test's cells show.
            return w.StandIns[0].Device.Tags[index];
        }

        /// <summary>
        /// A tag's EPC as the table shows it.
        /// </summary>
        private string epc(int index)
        {
            // Recomputed on each call from the device's current EPC, so after an EPC write it
            // names the tag's new row.
            return Util.ConvertByteArrayToHexWordString(tag(index).Epc);
        }

        /// <summary>
        /// Scans through LRP's tag reads are slow on a loaded machine: waits up to 15 s.
        /// </summary>
        private static bool waitFor(Func<bool> condition)
        {
            return StandIns.WaitFor(condition, 15000);
        }

        private bool enabled(string name)
        {
            return w.Ui(() => w.Get<ToolStripItem>(name).Enabled);
        }

        private bool isChecked(string name)
        {
            return w.Ui(() => w.Get<CheckBox>(name).Checked);
        }

        private void set(string name, Action<Control> setter)
        {
            // The setter receives the control as a plain Control, and callers cast it when they
            // need a NumericUpDown or ComboBox.
            w.Ui(() => setter(w.Get<Control>(name)));
        }

        /// <summary>
        /// Mono's message box keeps its text in this field.
        /// </summary>
        private static string text(Form box)
        {
            // The field is private, so it is reached by reflection with the NonPublic and Instance
            // binding flags.
            return (string)box.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(box);
        }

        /// <summary>
        /// Clicks a button that answers with a message box; returns its text and closes it.
        /// </summary>
        private string answer(string button)
        {
            Form box = w.ClickForDialog(button);
            // The text is read first because the box is closed right after.
            string message = text(box);
            w.CloseMessageBox(box);
            return message;
        }

        /// <summary>
        /// Connects, scans EPCs on antenna 1 until its two tags are in the table, and stops.
        /// </summary>
        private void scanTags()
        {
            // Mask 1 limits the scan to antenna 1, which holds two tags, hence the wait for two
            // rows.
            Common.DemoConfig.SetAntennaNode("Reader1", "1");
            w.Click("tBtnConn");
            w.Click("tBtnScanEPC");
            Assert.True(waitFor(() => w.RowCount == 2));
            w.Click("tBtnStop");
        }

        /// <summary>
        /// Connects both readers in multi-reader mode through the connection dialog.
        /// </summary>
        private void connectBoth()
        {
            Form dialog = w.ClickForDialog("MI_ReaderConn");
            // rbMulti selects multi-reader mode, and closing through btnConn connects both
            // configured readers.
            w.Click(dialog, "rbMulti");
            w.Close(dialog, "btnConn");
        }

        private T dialogControl<T>(Form dialog, string name) where T : Control
        {
            // Find also searches nested controls and the first match is taken, so the name must
            // exist somewhere in the dialog.
            return (T)w.Ui(() => dialog.Controls.Find(name, true)[0]);
        }

        [Fact]
        public void ToolbarConnectsAndDisconnectsTheCurrentReader()
        {
            w.Click("tBtnConn");
            Assert.Equal("运行消息：建立连接成功！", w.Message);
            Assert.True(Common.Reader.IsConnected);
            // A single session on the first device shows the toolbar connected exactly once.
            Assert.Single(w.StandIns[0].Sessions);
            Assert.True(enabled("tBtnScanEPC"));
            // Reader1's panel shows its eight antennas, with the saved mask 7 checked.
            Assert.Equal("Reader1", w.Ui(() => w.Get<Label>("lblReader1").Text));
            Assert.True(isChecked("ckbAnt13") && !isChecked("ckbAnt14"));
            Assert.False(w.Ui(() => w.Get<CheckBox>("ckbAnt19").Visible));

            w.Click("tBtnDisconn");
            Assert.Equal("运行消息：断开连接", w.Message);
            Assert.False(Common.Reader.IsConnected);
            // The device's session list is polled because it need not be empty the moment
            // tBtnDisconn returns.
            Assert.True(waitFor(() => w.StandIns[0].Sessions.Count == 0));
            Assert.False(enabled("tBtnScanEPC"));
            Assert.True(enabled("tBtnConn"));
        }

        [Fact]
        public void ConnectionDialogConnectsBothReadersInMultiReaderModeAndDisconnectsThem()
        {
            Form dialog = w.ClickForDialog("MI_ReaderConn");
            w.Click(dialog, "rbMulti");
            w.Close(dialog, "btnConn");
            Assert.Equal("运行消息：建立连接成功！", w.Message);
            Assert.True(Common.Readers["Reader1"].IsConnected && Common.Readers["Reader2"].IsConnected);
            // Reader2's connection lands on the second device.
            Assert.Single(w.StandIns[1].Sessions);
            // A fresh DemoConfigFile reads what was saved, so this checks the file rather than
            // Common's copy.
            Assert.False(new DemoConfigFile().IsSingleReader);
            Assert.True(w.Ui(() => w.Get<ToolStripMenuItem>("TSMI_Reader").Checked));
            // The second reader's panel has eight boxes and shows its saved mask 07.
            Assert.Equal("Reader2", w.Ui(() => w.Get<Label>("lblReader2").Text));
            Assert.True(isChecked("ckbAnt21") && isChecked("ckbAnt23") && !isChecked("ckbAnt24"));

            w.Click("tBtnScanEPC");
            // The Reader cell of epc(2), the tag on antenna 3, being filled shows that the
            // multi-reader scan reached the table.
            Assert.True(waitFor(() => w.Cell(epc(2), "Reader") != null));
            w.Click("tBtnStop");

            dialog = w.ClickForDialog("MI_ReaderConn");
            // While readers are connected the dialog's btnConn is disabled, which leaves
            // btnDisconn as the way to close it.
            Assert.False(dialogControl<Button>(dialog, "btnConn").Enabled);
            w.Close(dialog, "btnDisconn");
            Assert.False(Common.Readers["Reader1"].IsConnected || Common.Readers["Reader2"].IsConnected);
            Assert.Equal("运行消息：断开连接", w.Message);
        }

        [Fact]
        public void ConnectionDialogSavesTheReaderItEditsAsTheCurrentOne()
        {
            string connStr = Common.DemoConfig.GetClientAttribute("Reader1", "ConnStr");
            Form dialog = w.ClickForDialog("MI_ReaderConn");
            w.Ui(() => dialogControl<ComboBox>(dialog, "cbReader").SelectedItem = "Reader2");
            Assert.Equal("LRP", w.Ui(() => dialogControl<ComboBox>(dialog, "cbProtocol").Text));
            // Reader2 is given Reader1's connection string, so it connects to the first device and
            // the second device stays without sessions.
            w.Ui(() => dialogControl<TextBox>(dialog, "txtConnStr").Text = connStr);
            w.Close(dialog, "btnConn");

            Assert.Equal("Reader2", Common.Reader.ReaderName);
            Assert.True(Common.Reader.IsConnected);
            Assert.Single(w.StandIns[0].Sessions);
            Assert.Empty(w.StandIns[1].Sessions);
            DemoConfigFile saved = new DemoConfigFile();
            // Both the current reader's name and the edited connection string must reach the saved
            // file.
            Assert.Equal("Reader2", saved.CurrentReaderName);
            Assert.Equal(connStr, saved.GetClientAttribute("Reader2", "ConnStr"));
        }

        [Fact]
        public void ConnectToAProtocolWithNoReaderFailsWithTheReason()
        {
            // An empty protocol is reported as Unknown in the failure message, and the connect
            // button stays enabled for another try.
            Common.DemoConfig.SetClientAttribute("Reader1", "Protocol", "");
            w.Click("tBtnConn");
            Assert.Equal("运行消息：建立连接失败：不支持的协议：Unknown", w.Message);
            Assert.True(enabled("tBtnConn"));
        }

        [Fact]
        public void ScanEpcShowsEachTagOnceWithItsAntennasAndStopEndsTheScan()
        {
            w.Click("tBtnConn");
            w.Click("tBtnScanEPC");
            Assert.Equal("运行消息：正在扫描标签...", w.Message);
            Assert.False(enabled("tBtnScanEPC"));
            // Waiting for tag 0's read count to pass 2 gives it time to be read on both of its
            // antennas before the cells are checked.
            Assert.True(waitFor(() => w.RowCount == 3 && int.Parse(w.Cell(epc(0), "ReadCount")) > 2));
            // An antenna cell holds that antenna's number when the tag was read there and 0
            // otherwise: tag 0 gives 1, 2 and 0, and tag 2 gives 3 under ANT3.
            Assert.Equal("1", w.Cell(epc(0), "ANT1"));
            Assert.Equal("2", w.Cell(epc(0), "ANT2"));
            Assert.Equal("0", w.Cell(epc(0), "ANT3"));
            Assert.Equal("3", w.Cell(epc(2), "ANT3"));
            // No TID scan ran, so the TID cell stays empty.
            Assert.Equal("", w.Cell(epc(0), "TID"));
            Assert.Equal("Reader1", w.Cell(epc(0), "Reader"));
            Assert.Matches(@"^\d\d:\d\d:\d\d\.\d{3}$", w.Cell(epc(0), "Time"));
            // The total label is updated apart from the rows, so it is waited for as well.
            Assert.True(waitFor(() => w.Ui(() => w.Get<Label>("lblTagTotal").Text) == "   标签总数：3"));

            w.Click("tBtnStop");
            Assert.Equal("运行消息：停止扫描", w.Message);
            Assert.True(enabled("tBtnScanEPC"));
            Assert.True(w.Ui(() => w.Get<DataGridView>("dataGridView1").Enabled));
        }

        [Fact]
        public void SpaceStartsAnEpcScanAndStopsIt()
        {
            w.Click("tBtnConn");
            w.Key(Keys.Space);
            Assert.True(waitFor(() => w.RowCount == 3));
            // While scanning only Stop is enabled, so the second Space has to take the stop path.
            Assert.True(enabled("tBtnStop") && !enabled("tBtnScanEPC"));
            w.Key(Keys.Space);
            Assert.Equal("运行消息：停止扫描", w.Message);
            Assert.True(enabled("tBtnScanEPC"));
        }

        [Fact]
        public void F2ScansTids()
        {
            Common.DemoConfig.SetAntennaNode("Reader1", "1");
            w.Click("tBtnConn");
            w.Key(Keys.F2);
            // With mask 1 only the two antenna-1 tags appear, and tag 1's TID cell must equal its
            // device TID in hex words.
            Assert.True(waitFor(() => w.RowCount == 2));
            Assert.Equal(Util.ConvertByteArrayToHexWordString(tag(1).Tid), w.Cell(epc(1), "TID"));
            w.Click("tBtnStop");
        }

        [Fact]
        public void F3ScansWithTheScanParametersAndShowsRssi()
        {
            // Mask 4 selects antenna 3 only, so the single tag there makes up the whole table, as
            // the row count checks after stopping.
            Common.DemoConfig.SetAntennaNode("Reader1", "4");
            w.Click("tBtnConn");
            w.Key(Keys.F3);
            Assert.True(waitFor(() => w.Cell(epc(2), "RSSI") != null));
            Assert.Equal("-70.0", w.Cell(epc(2), "RSSI"));
            w.Click("tBtnStop");
            Assert.Equal(1, w.RowCount);
        }

        [Fact]
        public void ClearEmptiesTheTableAndTheCounters()
        {
            scanTags();
            w.Click("tBtnClean");
            Assert.True(waitFor(() => w.RowCount == 0));
            Assert.Equal("   标签总数：0", w.Ui(() => w.Get<Label>("lblTagTotal").Text));
            // Clearing also resets the form's totalCount field, checked as an unsigned zero.
            Assert.Equal(0u, w.Form.totalCount);
        }

        [Fact]
        public void EpcFilterKeepsOrDropsTheTagsThatContainIt()
        {
            // The filter is set straight on Common's static fields rather than through any dialog.
            Common.filterType = Filter_Type.FILTER_INCLUDE;
            Common.epcFilter = "3008 33B2";
            w.Click("tBtnConn");
            w.Click("tBtnScanEPC");
            // Include keeps only the rows whose EPC contains the filter words, here just epc(2).
            // The read-count wait gives the other tags time to be read and dropped.
            Assert.True(waitFor(() => w.Cell(epc(2), "EPC") != null && int.Parse(w.Cell(epc(2), "ReadCount")) > 2));
            Assert.Equal(1, w.RowCount);

            Common.filterType = Filter_Type.FILTER_EXCLUDE;
            // The filter is flipped mid-scan and the table cleared, so rows come only from reads
            // under exclude: the other two tags, without epc(2).
            w.Click("tBtnClean");
            Assert.True(waitFor(() => w.RowCount == 2));
            Assert.Null(w.Cell(epc(2), "EPC"));
            w.Click("tBtnStop");
        }

        /// <summary>
        /// Moves tag 1 to antenna 10, scans antennas 1 and 10 until both tags are in the table,
        /// stops, and selects tag 1.
        /// </summary>
        private void selectTagOnAntenna10()
        {
            // Bit 9 alone moves tag 1 to antenna 10 only.
            tag(1).Antennas = 1u << 9;
            // Hex 201 sets bits 0 and 9, meaning antennas 1 and 10: tag 0 is read on antenna 1 and
            // tag 1 on antenna 10.
            Common.DemoConfig.SetAntennaNode("Reader1", "201");
            w.Click("tBtnConn");
            w.Click("tBtnScanEPC");
            Assert.True(waitFor(() => w.RowCount == 2));
            w.Click("tBtnStop");
            // ANT10 showing 10 confirms that tag 1 was read on antenna 10, which the tag-access
            // tests using this helper rely on.
            Assert.Equal("10", w.Cell(epc(1), "ANT10"));
            w.Select(epc(1));
        }

        [Fact]
        public void WriteEpcWritesTheSelectedTagOnTheAntennaThatReadIt()
        {
            selectTagOnAntenna10();
            w.Click("tBtnWriteEPC");
            Assert.True(w.Ui(() => w.Get<Panel>("pTagAccess").Visible && w.Get<GroupBox>("gbWriteEPC").Visible));
            set("txtWriteEpcData", c => c.Text = "1111 2222 3333 4444 5555 6666");
            // Tag 1 sits only on antenna 10, so the new EPC landing on the device shows the write
            // went out on that antenna.
            Assert.Equal("写入成功", answer("btnWriteEpc"));
            // The spaces typed into the input are dropped, and the device holds 24 hex digits.
            Assert.Equal("111122223333444455556666", Util.ConvertByteArrayToHexString(tag(1).Epc));
        }

        [Fact]
        public void ReadUserReadsTheSelectedTagOnTheAntennaThatReadIt()
        {
            selectTagOnAntenna10();
            w.Click("tBtnWriteUserData");
            w.Click("ckbReadUserData");
            set("numReadUserLen", c => ((NumericUpDown)c).Value = 2);
            // A failed read opens a message box, so the click is not waited for.
            w.Form.BeginInvoke(new Action(() => w.Get<Button>("btnReadUser").PerformClick()));
            // Reading two words from tag 1 gives zero in both, shown as space-separated hex words.
            Assert.True(waitFor(() => w.Ui(() => w.Get<TextBox>("txtReaduser").Text) == "0000 0000"));
        }

        [Fact]
        public void UserDataIsWrittenAndReadBack()
        {
            scanTags();
            w.Select(epc(0));
            w.Click("tBtnWriteUserData");
            set("numWriteUserPtr", c => ((NumericUpDown)c).Value = 1);
            set("txtWriteUser", c => c.Text = "ABCD");
            Assert.Equal("写入成功", answer("btnWriteUser"));
            // Word pointer 1 means ABCD replaces only the second word: word 0 stays 0011 and word
            // 2 stays 4455.
            Assert.StartsWith("0011ABCD4455", Util.ConvertByteArrayToHexString(tag(0).User));

            w.Click("ckbReadUserData");
            Assert.True(w.Ui(() => w.Get<GroupBox>("gbReadUserData").Visible));
            set("numReadUserLen", c => ((NumericUpDown)c).Value = 2);
            // Two words read from the start of user memory return the untouched word 0 and the
            // newly written word 1.
            w.Click("btnReadUser");
            Assert.Equal("0011 ABCD", w.Ui(() => w.Get<TextBox>("txtReaduser").Text));
        }

        [Fact]
        public void LockSetsTheChosenAreasLockState()
        {
            scanTags();
            w.Select(epc(0));
            w.Click("tBtnWrite");
            w.Click("ckbLockTag");
            set("cbLockMemory", c => ((ComboBox)c).SelectedIndex = 4);
            set("cbLockType", c => ((ComboBox)c).SelectedIndex = 3);
            Assert.Equal("操作成功", answer("btnLock"));
            // Memory index 4 and lock type index 3 end up as LockStates[4] equal to 3 on the
            // selected tag only, while tag 1 stays 0.
            Assert.Equal(3, tag(0).LockStates[4]);
            Assert.Equal(0, tag(1).LockStates[4]);
        }

        [Fact]
        public void ChangePasswordWritesBothPasswords()
        {
            scanTags();
            w.Select(epc(0));
            w.Click("tBtnWrite");
            w.Click("ckbChangePwd");
            set("txtKillPwd_Change", c => c.Text = "87654321");
            set("txtAccessPwd", c => c.Text = "12345678");
            Assert.Equal("修改成功", answer("btnChangePwd"));
            // Each password is checked on the device as 8 hex digits.
            Assert.Equal("87654321", Util.ConvertByteArrayToHexString(tag(0).KillPassword));
            Assert.Equal("12345678", Util.ConvertByteArrayToHexString(tag(0).AccessPassword));
        }

        [Fact]
        public void KillNeedsTheTagsKillPasswordAndKillsItOnTheAntennaThatReadIt()
        {
            selectTagOnAntenna10();
            w.Click("tBtnWrite");
            w.Click("ckbKillTag");
            set("txtKillPwd", c => c.Text = "11223345");
            // A kill password differing from the right one in its last digit fails and leaves the
            // tag alive, and the matching one then kills it.
            Assert.StartsWith("销毁失败：", answer("btnKillTag"));
            Assert.False(tag(1).Killed);
            set("txtKillPwd", c => c.Text = "11223344");
            Assert.Equal("销毁成功", answer("btnKillTag"));
            Assert.True(tag(1).Killed);
        }

        [Fact]
        public void ResetResetsTheReader()
        {
            w.Click("tBtnConn");
            // Group is moved off 0 on the device, so its return to 0 can only come from the reset.
            // It is polled rather than read once.
            w.StandIns[0].Device.Group = 1;
            Assert.Equal("重启成功", answer("tBtnResset"));
            Assert.True(waitFor(() => w.StandIns[0].Device.Group == 0));
        }

        [Fact]
        public void ExportWritesTheTableToTheChosenCsvFile()
        {
            scanTags();
            // A GUID file name in the temp folder keeps runs apart, and the file is deleted once
            // it has been read.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".csv");
            Form dialog = w.ClickForDialog("MI_Export");
            // The file name box is the ComboBox whose exact type is ComboBox and whose text is
            // empty; the type check skips subclasses.
            w.Ui(() => dialog.Controls.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.Text == "").Text = file);
            w.Ui(() => dialog.Controls.OfType<Button>().First(b => b.Text == "Save").PerformClick());
            Form box = null;
            // The result box is any visible open form other than the main window and the save
            // dialog. It is polled until it appears, and the lambda stores it in box for the
            // checks below.
            Assert.True(waitFor(() => (box = w.Ui(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != w.Form && f != dialog && f.Visible))) != null));
            Assert.Equal("导出成功", text(box));
            w.CloseMessageBox(box);

            string[] lines = File.ReadAllLines(file);
            File.Delete(file);
            // One header line plus the two antenna-1 tags from scanTags, with each field starting
            // with a tab inside its quotes.
            Assert.Equal(3, lines.Length);
            Assert.StartsWith("\"\tEPC\",\"\tTID\",\"\tUserData\",\"\tTotalCount\",\"\tANT1\"", lines[0]);
            Assert.Contains(lines, line => line.StartsWith("\"\t" + epc(1) + "\""));
        }

        [Fact]
        public void AntennaBoxesSaveEachReadersMask()
        {
            connectBoth();

            // Starting from mask 7, unchecking Reader1's antenna 2 leaves bits 0 and 2, mask 5;
            // checking antenna 5 then adds 0x10, giving hex 15.
            w.Click("ckbAnt12");
            Assert.Equal("5", Common.DemoConfig.GetAntennaNode("Reader1"));
            w.Click("ckbAnt15");
            Assert.Equal("15", new DemoConfigFile().GetAntennaNode("Reader1"));
            // The grid's antenna columns follow the mask: ANT5 is now shown and ANT2 hidden.
            Assert.True(w.Ui(() => w.Get<DataGridView>("dataGridView1").Columns["ANT5"].Visible));
            Assert.False(w.Ui(() => w.Get<DataGridView>("dataGridView1").Columns["ANT2"].Visible));

            // Reader2's boxes are numbered 21 to 28; adding antenna 8 to mask 07 sets 0x80, giving
            // hex 87.
            w.Click("ckbAnt28");
            Assert.Equal("87", Common.DemoConfig.GetAntennaNode("Reader2"));
        }

        [Fact]
        public void TheColumnMenuShowsAndHidesColumns()
        {
            w.Click("tBtnConn");
            Func<string, bool> visible = column => w.Ui(() => w.Get<DataGridView>("dataGridView1").Columns[column].Visible);
            w.Click("TSMI_TID");
            Assert.False(visible("TID"));
            w.Click("TSMI_TID");
            Assert.True(visible("TID"));
            w.Click("TSMI_Antenna");
            Assert.False(visible("ANT1") || visible("ANT3"));
            w.Click("TSMI_Antenna");
            // Turning antennas back on shows ANT1 through ANT8 but not ANT9, matching the reader's
            // eight antennas.
            Assert.True(visible("ANT1") && visible("ANT8") && !visible("ANT9"));
        }

        [Fact]
        public void BeepIsSavedAndHighlightMarksTheTagsRead()
        {
            // The starting beep setting is kept so that the second click can be checked against
            // it.
            bool beep = Common.IsBeep;
            w.Click("MI_Beep");
            Assert.Equal(!beep, Common.IsBeep);
            Assert.Equal(!beep, new DemoConfigFile().IsBeep);
            w.Click("MI_Beep");
            Assert.Equal(beep, Common.IsBeep);

            w.Click("tBtnConn");
            w.Click("tBtnColor");
            w.Click("tBtnScanEPC");
            // Any row whose back colour is set and is not white counts as marked.
            Assert.True(waitFor(() => w.Ui(() => w.Get<DataGridView>("dataGridView1").Rows.Cast<DataGridViewRow>().Any(row => row.DefaultCellStyle.BackColor != System.Drawing.Color.White && !row.DefaultCellStyle.BackColor.IsEmpty))));
            w.Click("tBtnStop");
            w.Click("tBtnColor");
        }

        [Fact]
        public void ScanConfigSavesTheScanParameters()
        {
            w.Click("tBtnConn");
            Form dialog = w.ClickForDialog("tBtnScanConfig");
            // Starting from mask 7, removing antenna 2 and adding antenna 4 leaves bits 0, 2 and
            // 3, which is hex d.
            w.Ui(() =>
            {
                ((CheckBox)dialog.Controls.Find("ckbAnt2", true)[0]).Checked = false;
                ((CheckBox)dialog.Controls.Find("ckbAnt4", true)[0]).Checked = true;
                ((CheckBox)dialog.Controls.Find("ckbTid", true)[0]).Checked = true;
                ((NumericUpDown)dialog.Controls.Find("numTidLen", true)[0]).Value = 8;
                ((CheckBox)dialog.Controls.Find("ckbUser", true)[0]).Checked = true;
                ((NumericUpDown)dialog.Controls.Find("numUserPtr", true)[0]).Value = 2;
                ((NumericUpDown)dialog.Controls.Find("numUserLen", true)[0]).Value = 4;
                ((CheckBox)dialog.Controls.Find("ckbSelect", true)[0]).Checked = true;
                ((NumericUpDown)dialog.Controls.Find("numSelectPtr", true)[0]).Value = 32;
                ((NumericUpDown)dialog.Controls.Find("numSelectLen", true)[0]).Value = 16;
                dialog.Controls.Find("txtSelectMask", true)[0].Text = "E200";
            });
            w.Close(dialog, "btnSave");

            ScanParameterNode node = new DemoConfigFile().GetScanParameterNode("Reader1");
            // Saved fields: Antenna as a hex mask, TidParam as the TID length, UserDataParam as
            // pointer and length, and SelectParam as a leading 1 with ckbSelect checked followed
            // by pointer, length and mask.
            Assert.Equal("d", node.Antenna);
            Assert.Equal("8", node.TidParam);
            Assert.Equal("2,4", node.UserDataParam);
            Assert.Equal("1,32,16,E200", node.SelectParam);
            // Saving also updates the main window's Reader1 boxes to the new mask.
            Assert.True(isChecked("ckbAnt14") && !isChecked("ckbAnt12"));
        }

        [Fact]
        public void MultiReaderTidScanTakesAMaskOverFF()
        {
            // Hex 101 sets bits 0 and 8, meaning antennas 1 and 9, a mask above FF; Reader2's 4 is
            // antenna 3 only.
            Common.DemoConfig.SetAntennaNode("Reader1", "101");
            Common.DemoConfig.SetAntennaNode("Reader2", "4");
            connectBoth();
            w.Key(Keys.F2);
            Assert.Equal("运行消息：正在扫描标签...", w.Message);
            // Tag 1 is on antenna 1, so a row crediting Reader1 shows that the mask above FF was
            // accepted for the TID scan.
            Assert.True(waitFor(() => w.Cell(epc(1), "Reader") == "Reader1"));
            w.Click("tBtnStop");
        }
    }
}
