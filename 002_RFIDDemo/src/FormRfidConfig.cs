using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ReaderAPI;
using ReaderAPI.EntityClass;

namespace RFIDDemo
{
    /// <summary>
    /// RFID配置: shows the current reader's RF capability, the power of each antenna it lists
    /// and its working frequency, and sets the powers and the frequency. A query the reader does
    /// not answer shows its reason in the message line.
    /// </summary>
    public partial class FormRfidConfig : Form
    {
        private readonly IReader reader = Common.Reader.Reader;

        /// <summary>
        /// 天线号 to its power box, in the order the reader lists them.
        /// </summary>
        private readonly Dictionary<byte, NumericUpDown> numPower = new Dictionary<byte, NumericUpDown>();

        public FormRfidConfig()
        {
            InitializeComponent();
            // FrequencyArea's codes run from 0 in declaration order, so a code is its item's index.
            cbArea.Items.AddRange(Enum.GetNames(typeof(FrequencyArea)));
            string err;
            RfidCapabilityQueryResponse capability = reader.GetRfidCapability(out err);
            if (ReaderAnswer.Answered(capability, err, "射频能力", lblMsg))
            {
                lblCapability.Text = "天线数：" + capability.AntennaCount + "    功率范围：" + capability.MinPower + "-" + capability.MaxPower + " dBm";
            }
            Dictionary<byte, byte> powers = reader.GetPowerList(out err);
            if (ReaderAnswer.Answered(powers, err, "天线功率", lblMsg))
            {
                foreach (KeyValuePair<byte, byte> power in powers)
                {
                    flpPower.Controls.Add(new Label() { Text = "天线" + power.Key + "：", AutoSize = true, Margin = new Padding(3, 7, 0, 0) });
                    numPower[power.Key] = new NumericUpDown() { Name = "numPower" + power.Key, Maximum = 255, Value = power.Value, Width = 50 };
                    flpPower.Controls.Add(numPower[power.Key]);
                }
            }
            FrequencyParameter frequency = reader.GetFrequency(out err);
            if (ReaderAnswer.Answered(frequency, err, "工作频率", lblMsg))
            {
                cbArea.SelectedIndex = (int)frequency.FrequencyBand;
                ckbAuto.Checked = frequency.IsAutoSet;
                txtFrequency.Text = string.Join(",", frequency.FrequencyList ?? new byte[0]);
            }
        }

        private void btnSetPower_Click(object sender, EventArgs e)
        {
            if (numPower.Count == 0)
            {
                MessageBox.Show("没有可设置的天线功率。");
                return;
            }
            string err;
            Dictionary<byte, byte> powers = numPower.ToDictionary(p => p.Key, p => (byte)p.Value.Value);
            MessageBox.Show(reader.SetPowerList(powers, out err) ? "设置成功" : "设置失败：" + err);
        }

        private void btnSetFrequency_Click(object sender, EventArgs e)
        {
            List<byte> channels = new List<byte>();
            byte channel = 0;
            foreach (string text in txtFrequency.Text.Split(','))
            {
                if (!byte.TryParse(text.Trim(), out channel))
                {
                    channels.Clear();
                    break;
                }
                channels.Add(channel);
            }
            if (cbArea.SelectedIndex < 0 || channels.Count == 0)
            {
                MessageBox.Show("请选择频段，并输入以逗号分隔的频点序号。");
                return;
            }
            string err;
            FrequencyParameter frequency = new FrequencyParameter() { FrequencyBand = (FrequencyArea)cbArea.SelectedIndex, IsAutoSet = ckbAuto.Checked, FrequencyList = channels.ToArray() };
            MessageBox.Show(reader.SetFrequency(frequency, out err) ? "设置成功" : "设置失败：" + err);
        }
    }
}
