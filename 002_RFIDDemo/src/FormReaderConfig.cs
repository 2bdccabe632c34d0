using System;
using System.Linq;
using System.Windows.Forms;
using ReaderAPI;
using ReaderAPI.EntityClass;

namespace RFIDDemo
{
    /// <summary>
    /// 读写器配置: shows the current reader's information and its IP, serial and RS485
    /// parameters as it answers them, and sets each group with its own button. A query the
    /// reader does not answer shows its reason in the message line.
    /// </summary>
    public partial class FormReaderConfig : Form
    {
        private readonly IReader reader = Common.Reader.Reader;

        public FormReaderConfig()
        {
            InitializeComponent();
            // BaudRate's codes run from 0 in declaration order, so a code is its item's index.
            foreach (string baud in Enum.GetNames(typeof(BaudRate)))
            {
                cbBaud.Items.Add(baud.Substring(1));
                cbRs485Baud.Items.Add(baud.Substring(1));
            }
            string err;
            ReaderInfo info = reader.ReaderInfoQuery(out err);
            if (ReaderAnswer.Answered(info, err, "读写器信息", lblMsg))
            {
                lblInfo.Text = "版本：" + info.Version + "    名称：" + info.Name;
            }
            IpParameter ip = reader.GetIpParameter(out err);
            if (ReaderAnswer.Answered(ip, err, "IP参数", lblMsg))
            {
                txtIp.Text = ip.IP;
                txtSubnet.Text = ip.Subnet;
                txtGateway.Text = ip.Gateway;
            }
            BaudRate baudRate = reader.GetComParameter(out err);
            if (ReaderAnswer.Answered(baudRate, err, "串口参数", lblMsg))
            {
                cbBaud.SelectedIndex = (int)baudRate;
            }
            RS485Parameter rs485 = reader.GetRS485Parameter(out err);
            if (ReaderAnswer.Answered(rs485, err, "RS485参数", lblMsg))
            {
                cbRs485Baud.SelectedIndex = (int)rs485.BaudRate;
                numAddress.Value = rs485.Address;
            }
        }

        /// <summary>
        /// Four dot-separated numbers from 0 to 255.
        /// </summary>
        private static bool isAddress(string text)
        {
            string[] parts = text.Trim().Split('.');
            byte part;
            return parts.Length == 4 && parts.All(p => byte.TryParse(p, out part));
        }

        private void btnSetIp_Click(object sender, EventArgs e)
        {
            if (!isAddress(txtIp.Text) || !isAddress(txtSubnet.Text) || !isAddress(txtGateway.Text))
            {
                MessageBox.Show("请输入正确的IP地址、子网掩码和网关。");
                return;
            }
            string err;
            IpParameter ip = new IpParameter() { IP = txtIp.Text.Trim(), Subnet = txtSubnet.Text.Trim(), Gateway = txtGateway.Text.Trim() };
            MessageBox.Show(reader.SetIpParameter(ip, out err) ? "设置成功" : "设置失败：" + err);
        }

        private void btnSetCom_Click(object sender, EventArgs e)
        {
            if (cbBaud.SelectedIndex < 0)
            {
                MessageBox.Show("请选择波特率。");
                return;
            }
            string err;
            MessageBox.Show(reader.SetComParameter((BaudRate)cbBaud.SelectedIndex, out err) ? "设置成功" : "设置失败：" + err);
        }

        private void btnSetRs485_Click(object sender, EventArgs e)
        {
            if (cbRs485Baud.SelectedIndex < 0)
            {
                MessageBox.Show("请选择RS485波特率。");
                return;
            }
            string err;
            RS485Parameter rs485 = new RS485Parameter() { BaudRate = (BaudRate)cbRs485Baud.SelectedIndex, Address = (byte)numAddress.Value };
            MessageBox.Show(reader.SetRS485Parameter(rs485, out err) ? "设置成功" : "设置失败：" + err);
        }

        private void btnSetAddress_Click(object sender, EventArgs e)
        {
            string err;
            MessageBox.Show(reader.SetReaderAddress((byte)numAddress.Value, out err) ? "设置成功" : "设置失败：" + err);
        }
    }
}
