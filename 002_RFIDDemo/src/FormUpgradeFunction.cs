/*
 * Reads the whole chosen file, splits it into PacketSize-byte packets and sends them one by one,
 * synchronously on the UI thread, through the reader's FirmwareUpgrade or BasebandUpgrade as the
 * radio buttons choose. The progress bar advances one step per accepted packet; the first refused
 * packet ends the upgrade with the reader's error text.
 */
using System;
using System.IO;
using System.Windows.Forms;
using ReaderAPI;
using ReaderAPI.EntityClass;

namespace RFIDDemo
{
    /// <summary>
    /// 读写器升级: sends the chosen file to the current reader as its firmware or its baseband
    /// (RF module) image, in packets numbered from 0.
    /// </summary>
    public partial class FormUpgradeFunction : Form
    {
        /// <summary>
        /// Bytes of the file per packet; a packet with its number fits every protocol's frame.
        /// </summary>
        private const int PacketSize = 128;

        private readonly IReader reader = Common.Reader.Reader;

        public FormUpgradeFunction()
        {
            InitializeComponent();
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    txtFile.Text = dialog.FileName;
                }
            }
        }

        private void btnUpgrade_Click(object sender, EventArgs e)
        {
            string file = txtFile.Text.Trim();
            // An empty file is refused here, so at least one packet is always sent.
            if (file == "" || !File.Exists(file) || new FileInfo(file).Length == 0)
            {
                MessageBox.Show("请选择升级文件。");
                return;
            }
            byte[] image = File.ReadAllBytes(file);
            // Ceiling division: a 300-byte file gives (300 + 127) / 128 = 3 packets of 128, 128
            // and 44 bytes.
            int packets = (image.Length + PacketSize - 1) / PacketSize;
            pbUpgrade.Maximum = packets;
            string err = "";
            for (int i = 0; i < packets; i++)
            {
                // The last packet is cut to the bytes left, so nothing is padded.
                Gate_CtrbUpdataAppPackage package = new Gate_CtrbUpdataAppPackage() { SerialNumber = (uint)i, UpdataPackage = new byte[Math.Min(PacketSize, image.Length - i * PacketSize)] };
                Array.Copy(image, i * PacketSize, package.UpdataPackage, 0, package.UpdataPackage.Length);
                if (!(rbFirmware.Checked ? reader.FirmwareUpgrade(package, out err) : reader.BasebandUpgrade(package, out err)))
                {
                    MessageBox.Show("升级失败：" + err);
                    return;
                }
                pbUpgrade.Value = i + 1;
                // Refresh repaints the bar at once, since the loop keeps the UI thread busy.
                pbUpgrade.Refresh();
            }
            MessageBox.Show("升级成功");
        }
    }
}
