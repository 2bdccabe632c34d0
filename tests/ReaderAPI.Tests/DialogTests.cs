using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ReaderAPI.EntityClass;
using ReaderStandIn;
using RFIDDemo;
using Xunit;

namespace ReaderAPI.Tests
{
    /// <summary>
    /// RFIDDemo's configuration, test and help dialogs, each opened from its menu as a user
    /// opens it, on Reader1 connected to the LRP stand-in, or to the ZALTAZO stand-in where LRP
    /// answers the dialog's calls with "不支持". A value a dialog sets is what it shows when it
    /// opens again.
    /// </summary>
    [Collection("RFIDDemo")]
    public class DialogTests
    {
        /// <summary>
        /// One `DemoWindow` is shared by every test in the "RFIDDemo" collection.
        /// </summary>
        private readonly DemoWindow w;

        public DialogTests(DemoWindow window)
        {
            w = window;
            w.Reset();
        }

        private Device device
        {
            // `UseProtocol` replaces `StandIns[0]`, so this is read after `open`, never kept from
            // before it.
            get { return w.StandIns[0].Device; }
        }

        /// <summary>
        /// Connects Reader1 on a stand-in of the protocol and opens the menu item's dialog.
        /// </summary>
        private Form open(string menuItem, string protocol = "LRP")
        {
            // The protocol must be switched while Reader1 is still disconnected, before
            // `tBtnConn`; `Reset` has already left it on LRP.
            if (protocol != "LRP")
            {
                w.UseProtocol(protocol);
            }
            // `Click` waits for the connect handler, so the reader is connected before the menu
            // item is clicked.
            w.Click("tBtnConn");
            // The dialog is modal, so the click that opened it is still running and must be
            // finished later by `Close` or `CloseMessageBox`.
            return w.ClickForDialog(menuItem);
        }

        /// <summary>
        /// Closes the dialog as its title bar's button does, and opens it again from its menu.
        /// </summary>
        private Form reopen(Form dialog, string menuItem)
        {
            // `CloseMessageBox` works on any form: it closes the dialog and waits for its opening
            // click, so `ClickForDialog` cannot find the old dialog again.
            w.CloseMessageBox(dialog);
            return w.ClickForDialog(menuItem);
        }

        private string text(Form dialog, string name)
        {
            // Find searches nested containers too; `[0]` throws if no control has that name.
            return w.Ui(() => dialog.Controls.Find(name, true)[0].Text);
        }

        private void set(Form dialog, string name, object value)
        {
            w.Ui(() =>
            {
                Control control = dialog.Controls.Find(name, true)[0];
                // The control's type picks the conversion. `NumericUpDown` takes any number
                // through `Convert.ToDecimal`, and a value outside its range throws. `ComboBox`
                // needs a boxed int index, which is why enums are cast to int by the callers.
                if (control is NumericUpDown)
                {
                    ((NumericUpDown)control).Value = Convert.ToDecimal(value);
                }
                else if (control is ComboBox)
                {
                    ((ComboBox)control).SelectedIndex = (int)value;
                }
                else if (control is CheckBox)
                {
                    ((CheckBox)control).Checked = (bool)value;
                }
                else
                {
                    // Any other control takes a string as its Text.
                    control.Text = (string)value;
                }
            });
        }

        [Fact]
        public void ReaderConfigShowsAndSetsTheIpParametersAndTheAddress()
        {
            Form dialog = open("MI_ReaderConfig");
            Assert.Equal("192.168.1.116", text(dialog, "txtIp"));
            Assert.Equal("255.255.255.0", text(dialog, "txtSubnet"));
            // Only `Contains` is checked, because the label may carry other query results besides
            // the unsupported reader info.
            Assert.Contains("读写器信息：不支持！", text(dialog, "lblMsg"));
            set(dialog, "txtIp", "10.0.0.5");
            set(dialog, "txtGateway", "10.0.0.1");
            Assert.Equal("设置成功", w.Answer(dialog, "btnSetIp"));
            set(dialog, "numAddress", 7);
            Assert.Equal("设置成功", w.Answer(dialog, "btnSetAddress"));
            Assert.Equal(7, device.Address);

            dialog = reopen(dialog, "MI_ReaderConfig");
            Assert.Equal("10.0.0.5", text(dialog, "txtIp"));
            Assert.Equal("10.0.0.1", text(dialog, "txtGateway"));
        }

        [Fact]
        public void RfidConfigSetsEachAntennasPowerAndTheFrequency()
        {
            Form dialog = open("MI_RfidConfig");
            Assert.Equal("天线数：8    功率范围：0-0 dBm", text(dialog, "lblCapability"));
            Assert.Equal("30", text(dialog, "numPower3"));
            Assert.Equal("FCC", text(dialog, "cbArea"));
            set(dialog, "numPower3", 20);
            Assert.Equal("设置成功", w.Answer(dialog, "btnSetPower"));
            Assert.Equal(20, device.Power[3]);
            // Only antenna 3 was changed; antenna 4 keeping 30 shows the power set does not
            // overwrite the others.
            Assert.Equal(30, device.Power[4]);
            set(dialog, "cbArea", (int)FrequencyArea.ETSI);
            set(dialog, "txtFrequency", "2,3,4");
            Assert.Equal("设置成功", w.Answer(dialog, "btnSetFrequency"));

            dialog = reopen(dialog, "MI_RfidConfig");
            Assert.Equal("20", text(dialog, "numPower3"));
            Assert.Equal("ETSI", text(dialog, "cbArea"));
            Assert.Equal("2,3,4", text(dialog, "txtFrequency"));
        }

        [Fact]
        public void GpioConfigShowsTheInputsAndSetsAnOutput()
        {
            Form dialog = open("MI_GpioConfig");
            Assert.Equal("GPI1：低电平    GPI2：高电平", text(dialog, "lblGpi"));
            set(dialog, "numGpo", 2);
            set(dialog, "cbGpoLevel", 1);
            Assert.Equal("设置成功", w.Answer(dialog, "btnSetGpo"));
            // GPO number 2 with level index 1 lands at index 1 of the four outputs, so outputs are
            // numbered from 1.
            Assert.Equal(new byte[] { 0, 1, 0, 0 }, device.Gpo);

            device.Gpi[0] = 1;
            w.Click(dialog, "btnQueryGpi");
            Assert.Equal("GPI1：高电平    GPI2：高电平", text(dialog, "lblGpi"));
        }

        [Fact]
        public void WgConfigSetsTheWiegandOutput()
        {
            // ZALTAZO is used because LRP does not support the Wiegand call, as the last test
            // shows.
            Form dialog = open("WT_WGConfig", "ZALTAZO");
            Assert.Equal("关闭", text(dialog, "cbEnable"));
            set(dialog, "cbEnable", 1);
            set(dialog, "cbFormat", 2);
            set(dialog, "cbContent", 1);
            Assert.Equal("设置成功", w.Answer(dialog, "btnSet"));

            dialog = reopen(dialog, "WT_WGConfig");
            Assert.Equal("开启", text(dialog, "cbEnable"));
            // Index 2 of `cbFormat` reads "WG66" and index 1 of `cbContent` reads "TID尾部" on
            // reopen.
            Assert.Equal("WG66", text(dialog, "cbFormat"));
            Assert.Equal("TID尾部", text(dialog, "cbContent"));
        }

        [Fact]
        public void AdvancedSetsTheEpcBasebandParameters()
        {
            Form dialog = open("MI_Advanced", "ZALTAZO");
            Assert.Equal("4", text(dialog, "numQ"));
            set(dialog, "numQ", 6);
            set(dialog, "numSession", 2);
            Assert.Equal("设置成功", w.Answer(dialog, "btnSetBaseband"));

            dialog = reopen(dialog, "MI_Advanced");
            Assert.Equal("6", text(dialog, "numQ"));
            Assert.Equal("2", text(dialog, "numSession"));
            // The rate was never set here; it must still read 2 after the baseband set.
            Assert.Equal("2", text(dialog, "numRate"));
        }

        [Fact]
        public void AdvancedSetsTheEpcMatch()
        {
            Form dialog = open("MI_Advanced");
            // On LRP the baseband query fails when the dialog opens, but the EPC match button
            // still works.
            Assert.Contains("EPC基带参数：不支持的指令", text(dialog, "lblMsg"));
            set(dialog, "txtEpcMatch", Util.ConvertByteArrayToHexWordString(device.Tags[1].Epc));
            Assert.Equal("设置成功", w.Answer(dialog, "btnEpcMatch"));
            Assert.Equal(device.Tags[1].Epc, device.EpcMatch);
        }

        [Fact]
        public void FilterSetSetsTheTableFilterAndTheReadersReportFilter()
        {
            // This dialog applies its values on OK rather than answering with a message box, so
            // `Close` is used.
            Form dialog = open("MI_EPCFilter", "ZALTAZO");
            Assert.False(w.Ui(() => ((CheckBox)dialog.Controls.Find("ckbFilterEnable", true)[0]).Checked));
            set(dialog, "cbFilterType", (int)Filter_Type.FILTER_EXCLUDE);
            set(dialog, "txtEpcFilter", "3008 33b2");
            set(dialog, "ckbFilterEnable", true);
            set(dialog, "numRepeatTime", 500);
            set(dialog, "numRssi", 60);
            w.Close(dialog, "btnOK");
            Assert.Equal(Filter_Type.FILTER_EXCLUDE, Common.filterType);
            // The filter text comes back upper-cased: "3008 33b2" is stored as "3008 33B2".
            Assert.Equal("3008 33B2", Common.epcFilter);
            Assert.Equal(500, device.RepeatTime);
            Assert.Equal(60, device.RssiThreshold);

            // `Close` already finished the opening click, so the dialog is opened again directly.
            dialog = w.ClickForDialog("MI_EPCFilter");
            Assert.True(w.Ui(() => ((CheckBox)dialog.Controls.Find("ckbFilterEnable", true)[0]).Checked));
            Assert.Equal("500", text(dialog, "numRepeatTime"));
            Assert.Equal("不包含", text(dialog, "cbFilterType"));
        }

        [Fact]
        public void InventoryModeEditsTheReadersInventoryParameters()
        {
            Form dialog = open("MI_InventoryMode");
            Assert.Equal("实时盘存", text(dialog, "cbMode"));
            Assert.Equal("S1", text(dialog, "cbSession"));
            set(dialog, "cbMode", (int)InventoryMode.FastInventoryMode);
            set(dialog, "cbSession", (int)SessionMode.S2);
            set(dialog, "cbTarget", (int)TargetSide.B);
            set(dialog, "numRepeat", 3);
            w.Close(dialog, "btnOK");
            InventoryParam param = Common.Reader.Reader.inventoryParam;
            Assert.Equal(InventoryMode.FastInventoryMode, param.inventoryMode);
            Assert.Equal(SessionMode.S2, param.sessionMode);
            Assert.Equal(TargetSide.B, param.targetSide);
            Assert.Equal(3, param.repeatTimes);

            dialog = w.ClickForDialog("MI_InventoryMode");
            Assert.Equal("快速盘存", text(dialog, "cbMode"));
        }

        [Fact]
        public void TagRwTestWritesAndReadsBackTheSelectedTag()
        {
            Common.DemoConfig.SetAntennaNode("Reader1", "1");
            w.Click("tBtnConn");
            w.Click("tBtnScanEPC");
            // The scan fills the tag table; the test waits up to 15 s for two rows and stops
            // before selecting, because `MI_TagRW` works on the selected row.
            Assert.True(StandIns.WaitFor(() => w.RowCount == 2, 15000));
            w.Click("tBtnStop");
            w.Select(Util.ConvertByteArrayToHexWordString(device.Tags[0].Epc));
            Form dialog = w.ClickForDialog("MI_TagRW");
            set(dialog, "numPtr", 1);
            set(dialog, "txtData", "ABC");
            // "ABC" is three hex digits, not whole 16-bit words, so it is rejected and the
            // counters stay at zero.
            Assert.Equal("请输入整字的16进制写入数据和8位16进制访问密码。", w.Answer(dialog, "btnStart"));
            Assert.Equal("成功：0    失败：0", text(dialog, "lblCount"));
            set(dialog, "txtData", "ABCD 1234");
            set(dialog, "numTimes", 3);
            w.Click(dialog, "btnStart");
            // If the count never reaches three successes, the failure message shows the counters
            // and the dialog's message.
            Assert.True(StandIns.WaitFor(() => text(dialog, "lblCount") == "成功：3    失败：0"), text(dialog, "lblCount") + text(dialog, "lblMsg"));
            // With pointer 1, word 0 keeps "0011" and ABCD 1234 starts at byte 2, which is hex
            // characters 4 to 11.
            Assert.StartsWith("0011ABCD1234", Util.ConvertByteArrayToHexString(device.Tags[0].User));
            // The run re-enables Start when it ends; waiting for that keeps it from overlapping
            // the next test's `Reset`.
            Assert.True(StandIns.WaitFor(() => w.Ui(() => dialog.Controls.Find("btnStart", true)[0].Enabled)));
        }

        [Fact]
        public void UpgradeSendsTheFileAsFirmwarePackets()
        {
            // `(byte)i` wraps, so the 300 bytes run 0 to 255 and then 0 to 43.
            byte[] image = Enumerable.Range(0, 300).Select(i => (byte)i).ToArray();
            string file = Path.GetTempFileName();
            File.WriteAllBytes(file, image);
            Form dialog = open("MI_ReaderUpgrage", "ZALTAZO");
            set(dialog, "txtFile", file);
            Assert.Equal("升级成功", w.Answer(dialog, "btnUpgrade"));
            File.Delete(file);
            Assert.Equal(image, device.Upgrade);
            Assert.Equal(2u, device.UpgradeSerial);
        }

        [Fact]
        public void AboutShowsTheVersionsOfTheDemoAndTheLibrary()
        {
            Form dialog = w.ClickForDialog("MI_About");
            // Both versions are read from the assemblies, so these checks follow any version
            // change.
            Assert.Equal("RFIDDemo 版本：" + typeof(FormMain).Assembly.GetName().Version, text(dialog, "lblDemoVersion"));
            Assert.Equal("ReaderAPI 版本：" + typeof(IReader).Assembly.GetName().Version, text(dialog, "lblApiVersion"));
            w.Close(dialog, "btnOK");
        }

        [Fact]
        public void EmptyOrMalformedFieldsGetTheDialogsMessageAndNothingIsSent()
        {
            Form dialog = open("MI_ReaderConfig");
            set(dialog, "txtIp", "10.0.0");
            Assert.Equal("请输入正确的IP地址、子网掩码和网关。", w.Answer(dialog, "btnSetIp"));
            Assert.Equal(new byte[] { 192, 168, 1, 116 }, device.Ip);

            dialog = reopen(dialog, "MI_RfidConfig");
            set(dialog, "txtFrequency", "2,x");
            Assert.Equal("请选择频段，并输入以逗号分隔的频点序号。", w.Answer(dialog, "btnSetFrequency"));
            // The channels are still the shipped {7, 59}, so the malformed list was not sent.
            Assert.Equal(new byte[] { 7, 59 }, device.FrequencyChannels);

            // LRP has no Wiegand output, so the choices stay empty.
            dialog = reopen(dialog, "WT_WGConfig");
            Assert.Contains("韦根参数：不支持该指令", text(dialog, "lblMsg"));
            // With the choices empty, the set is refused by the dialog itself.
            Assert.Equal("请选择韦根输出、格式和内容。", w.Answer(dialog, "btnSet"));

            dialog = reopen(dialog, "MI_Advanced");
            Assert.Equal("请输入16进制匹配EPC。", w.Answer(dialog, "btnEpcMatch"));
            // An empty match field sends nothing, so `EpcMatch` stays null.
            Assert.Null(device.EpcMatch);

            dialog = reopen(dialog, "MI_EPCFilter");
            set(dialog, "cbFilterType", (int)Filter_Type.FILTER_INCLUDE);
            set(dialog, "txtEpcFilter", "");
            Assert.Equal("请输入16进制过滤EPC。", w.Answer(dialog, "btnOK"));
            // An include filter with no EPC leaves the table filter at the `FILTER_NULL` that
            // `Reset` set.
            Assert.Equal(Filter_Type.FILTER_NULL, Common.filterType);

            dialog = reopen(dialog, "MI_ReaderUpgrage");
            Assert.Equal("请选择升级文件。", w.Answer(dialog, "btnUpgrade"));
            // The last dialog is closed here, so its opening click's handler returns before the
            // test ends.
            w.CloseMessageBox(dialog);
        }
    }
}
