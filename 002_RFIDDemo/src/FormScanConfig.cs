/*
 * Builds sixteen antenna check boxes, fills the reader list from Common.Readers, and loads the
 * chosen reader's ScanParameterNode from Common.DemoConfig into the controls whenever the
 * selection changes. Saving checks the select mask, packs the controls back into a new node as
 * strings, stores it under the reader's name and sets DialogResult to OK. Antennas travel as a hex
 * bitmask and the user and select settings as comma-joined fields, so loading and saving must keep
 * the same field order.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ReaderAPI;

namespace RFIDDemo
{
    /// <summary>
    /// 扫描配置: edits a reader's ScanParamer in the settings file: antennas, loop, Q, the TID
    /// length, the user data pointer and length, and the select bank, bit pointer, bit length
    /// and mask.
    /// </summary>
    public partial class FormScanConfig : Form
    {
        /// <summary>
        /// 天线1-16.
        /// </summary>
        private readonly CheckBox[] ckbAnt = new CheckBox[16];

        public FormScanConfig()
        {
            InitializeComponent();
            for (int i = 0; i < ckbAnt.Length; i++)
            {
                // Box i stands for bit i of the antenna mask; its text counts from 1, so box "1"
                // is bit 0.
                ckbAnt[i] = new CheckBox() { Name = "ckbAnt" + (i + 1), Text = (i + 1).ToString(), Width = 48 };
                flpAntenna.Controls.Add(ckbAnt[i]);
            }
            // Index 1 stays as the bank until a loaded node's select setting replaces it.
            cbSelectBank.SelectedIndex = 1;
            cbReader.Items.AddRange(Common.Readers.Keys.ToArray());
            // Prefers the connected reader's name; otherwise the first listed reader.
            if (Common.Reader != null)
            {
                cbReader.SelectedItem = Common.Reader.ReaderName;
            }
            else if (cbReader.Items.Count > 0)
            {
                cbReader.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Shows the chosen reader's scan parameters; a disabled parameter keeps the defaults.
        /// </summary>
        private void cbReader_SelectedIndexChanged(object sender, EventArgs e)
        {
            ScanParameterNode node = Common.DemoConfig.GetScanParameterNode(cbReader.Text);
            // A missing node leaves every control as it was.
            if (node == null)
            {
                return;
            }
            // The stored mask is hex text: "5" gives binary 101, checking boxes 1 and 3 (bits 0
            // and 2).
            uint antenna = Convert.ToUInt32(node.Antenna, 16);
            for (int i = 0; i < ckbAnt.Length; i++)
            {
                ckbAnt[i].Checked = (antenna & (1u << i)) > 0;
            }
            ckbLoop.Checked = node.IsLoop.ToLower() == "true";
            numQ.Value = decimal.Parse(node.Q);
            // An empty string means the parameter is off; any other TidParam is the TID length.
            ckbTid.Checked = node.TidParam != "";
            if (ckbTid.Checked)
            {
                numTidLen.Value = decimal.Parse(node.TidParam);
            }
            ckbUser.Checked = node.UserDataParam != "";
            if (ckbUser.Checked)
            {
                // UserDataParam is "ptr,len": "0,4" gives pointer 0 and length 4.
                string[] user = node.UserDataParam.Split(',');
                numUserPtr.Value = decimal.Parse(user[0]);
                numUserLen.Value = decimal.Parse(user[1]);
            }
            ckbSelect.Checked = node.SelectParam != "";
            if (ckbSelect.Checked)
            {
                // SelectParam is "bank,ptr,len,mask" in the order btnSave_Click writes it; the
                // bank is the list index.
                string[] select = node.SelectParam.Split(',');
                cbSelectBank.SelectedIndex = int.Parse(select[0]);
                numSelectPtr.Value = decimal.Parse(select[1]);
                numSelectLen.Value = decimal.Parse(select[2]);
                txtSelectMask.Text = select[3];
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // A mask that is not hex, or that parses to no bytes, stops the save with a message.
            if (ckbSelect.Checked)
            {
                try
                {
                    if (Util.ConvertHexStringToByteArray(txtSelectMask.Text).Length == 0)
                    {
                        throw new FormatException();
                    }
                }
                catch (FormatException)
                {
                    MessageBox.Show("请输入16进制匹配数据。");
                    return;
                }
            }
            // Inverse of the load: checked boxes 1 and 3 set bits 0 and 2, giving 5, saved as hex
            // "5".
            uint antenna = 0;
            for (int i = 0; i < ckbAnt.Length; i++)
            {
                if (ckbAnt[i].Checked)
                {
                    antenna |= 1u << i;
                }
            }
            ScanParameterNode node = new ScanParameterNode();
            node.Antenna = Convert.ToString(antenna, 16);
            node.IsLoop = ckbLoop.Checked ? "true" : "false";
            node.Q = numQ.Value.ToString();
            node.TidParam = ckbTid.Checked ? numTidLen.Value.ToString() : "";
            node.UserDataParam = ckbUser.Checked ? numUserPtr.Value + "," + numUserLen.Value : "";
            // Math.Max turns an unselected bank (-1) into 0; the mask is trimmed before it is
            // stored.
            node.SelectParam = ckbSelect.Checked ? Math.Max(cbSelectBank.SelectedIndex, 0) + "," + numSelectPtr.Value + "," + numSelectLen.Value + "," + txtSelectMask.Text.Trim() : "";
            Common.DemoConfig.SetScanParameterNode(cbReader.Text, node);
            DialogResult = DialogResult.OK;
        }
    }
}
