/*
 * Runs a repeated write-and-verify test on one tag's user memory through the shared Common.Reader.
 * btnStart_Click checks the hex inputs, builds one WriteTagParameter, resets the counters and
 * starts timerTest; each tick writes, reads the same words back and compares them. stop() halts
 * the timer when the total reaches numTimes or 停止 is pressed. The antenna mask and tag selection
 * given to the constructor are used for every write and read.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ReaderAPI;
using ReaderAPI.EntityClass;

namespace RFIDDemo
{
    /// <summary>
    /// 标签读写测试: writes the data to the user memory of the tag selected in the table, reads
    /// it back, and counts a success when the two agree, a failure otherwise, as many times as
    /// asked or until 停止.
    /// </summary>
    public partial class FormTagRwTest : Form
    {
        private readonly CommonReader reader = Common.Reader;
        private readonly uint antenna;
        private readonly byte[] selectTagParameter;

        /// <summary>
        /// Built by btnStart_Click before the timer starts; every tick reuses it.
        /// </summary>
        private WriteTagParameter write;
        private int success;
        private int failure;

        public FormTagRwTest(uint antenna, byte[] selectTagParameter)
        {
            InitializeComponent();
            this.antenna = antenna;
            this.selectTagParameter = selectTagParameter;
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            byte[] data, password;
            try
            {
                data = Util.ConvertHexStringToByteArray(txtData.Text);
                password = Util.ConvertHexStringToByteArray(txtPwd.Text);
            }
            catch (FormatException)
            {
                data = password = new byte[0];
            }
            // Data must be whole 16-bit words (an even byte count) and the password exactly 4
            // bytes, that is 8 hex digits; a parse error becomes empty arrays so it fails this
            // same check.
            if (data.Length == 0 || data.Length % 2 != 0 || password.Length != 4)
            {
                MessageBox.Show("请输入整字的16进制写入数据和8位16进制访问密码。");
                return;
            }
            write = new WriteTagParameter() { Antenna = antenna, MemoryBank = MemoryBank.UserMemory, MemoryBankPtr = (ushort)numPtr.Value, WriteData = data, SelectTagParameter = selectTagParameter, AccessPassword = password };
            success = failure = 0;
            showCounts();
            btnStart.Enabled = false;
            btnStop.Enabled = true;
            timerTest.Start();
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            stop();
        }

        /// <summary>
        /// One write and read-back.
        /// </summary>
        private void timerTest_Tick(object sender, EventArgs e)
        {
            string err = "";
            // Reads back as many words as were written: 6 data bytes give MemoryBankLen 3 at the
            // same pointer.
            ReadTagParameter read = new ReadTagParameter() { Antenna = antenna, MemoryBank = MemoryBank.UserMemory, MemoryBankPtr = write.MemoryBankPtr, MemoryBankLen = (byte)(write.WriteData.Length / 2), SelectTagParameter = selectTagParameter, AccessPassword = write.AccessPassword };
            // The read runs only after a successful write; a failed write leaves tag null and err
            // holding the reader's reason.
            RxdTagData tag = reader.WriteTag(write, ref err) ? reader.ReadTag(read, ref err) : null;
            if (tag != null && tag.UserData != null && tag.UserData.SequenceEqual(write.WriteData))
            {
                success++;
            }
            else
            {
                failure++;
                // With no error text the failure is a mismatch between read and written data.
                lblMsg.Text = err != "" ? err : "读回数据与写入数据不符";
            }
            showCounts();
            // numTimes is at least 1, so the test stops after that many ticks, successes and
            // failures together.
            if (success + failure >= numTimes.Value)
            {
                stop();
            }
        }

        private void showCounts()
        {
            lblCount.Text = "成功：" + success + "    失败：" + failure;
        }

        private void stop()
        {
            timerTest.Stop();
            btnStart.Enabled = true;
            btnStop.Enabled = false;
        }
    }
}
