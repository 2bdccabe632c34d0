using System;
using System.Linq;
using System.Windows.Forms;
using ReaderAPI;

namespace RFIDDemo
{
    /// <summary>
    /// 读写器连接: chooses single or multi-reader mode and the current reader, edits each
    /// reader's connection in the settings file, and tells FormMain what to do next through
    /// StrConnType ("Conn", "Disconn", or "" for nothing). It connects nothing itself.
    /// </summary>
    public partial class FormConn : Form
    {
        /// <summary>
        /// "Conn", "Disconn" or "".
        /// </summary>
        public string StrConnType = "";

        public FormConn()
        {
            InitializeComponent();
            foreach (ProtocolVersion protocol in Enum.GetValues(typeof(ProtocolVersion)))
            {
                if (protocol != ProtocolVersion.Unknown)
                {
                    cbProtocol.Items.Add(protocol.ToString());
                }
            }
            rbSingle.Checked = Common.IsSingleReader;
            rbMulti.Checked = !Common.IsSingleReader;
            cbReader.Items.AddRange(Common.Readers.Keys.ToArray());
            if (Common.Reader != null)
            {
                cbReader.SelectedItem = Common.Reader.ReaderName;
            }
            else if (cbReader.Items.Count > 0)
            {
                cbReader.SelectedIndex = 0;
            }
            // Settings change only while every reader is disconnected.
            bool connected = Common.Readers.Values.Any(reader => reader.IsConnected);
            gbMode.Enabled = gbConn.Enabled = btnSave.Enabled = btnConn.Enabled = !connected;
            btnDisconn.Enabled = connected;
        }

        /// <summary>
        /// Shows the chosen reader's connection.
        /// </summary>
        private void cbReader_SelectedIndexChanged(object sender, EventArgs e)
        {
            string name = cbReader.Text;
            cbProtocol.Text = Common.DemoConfig.GetClientAttribute(name, "Protocol");
            cbPortType.Text = Common.DemoConfig.GetClientAttribute(name, "PortType");
            txtConnStr.Text = Common.DemoConfig.GetClientAttribute(name, "ConnStr");
            byte address;
            byte.TryParse(Common.DemoConfig.GetClientAttribute(name, "Address"), out address);
            numAddress.Value = address;
        }

        /// <summary>
        /// Saves the mode, the current reader and its connection.
        /// </summary>
        private void save()
        {
            string name = cbReader.Text;
            Common.DemoConfig.SetClientAttribute(name, "Protocol", cbProtocol.Text);
            Common.DemoConfig.SetClientAttribute(name, "PortType", cbPortType.Text);
            Common.DemoConfig.SetClientAttribute(name, "ConnStr", txtConnStr.Text.Trim());
            Common.DemoConfig.SetClientAttribute(name, "Address", numAddress.Value.ToString());
            Common.IsSingleReader = rbSingle.Checked;
            Common.DemoConfig.IsSingleReader = Common.IsSingleReader;
            Common.DemoConfig.CurrentReaderName = name;
            Common.Reader = Common.Readers[name];
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            save();
        }

        private void btnConn_Click(object sender, EventArgs e)
        {
            save();
            StrConnType = "Conn";
            Close();
        }

        private void btnDisconn_Click(object sender, EventArgs e)
        {
            StrConnType = "Disconn";
            Close();
        }
    }
}
