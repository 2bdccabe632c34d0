/*
 * Reads the input levels into one label when the form opens and again on 刷新, and writes a single
 * output level from the chosen port and level; failures reach lblMsg or a message box.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ReaderAPI;

namespace RFIDDemo
{
    /// <summary>
    /// GPIO配置: shows the level of each input of the current reader, again on 刷新, and sets
    /// the level of one output.
    /// </summary>
    public partial class FormGPIOConfig : Form
    {
        private readonly IReader reader = Common.Reader.Reader;

        public FormGPIOConfig()
        {
            InitializeComponent();
            cbGpoLevel.SelectedIndex = 0;
            queryGpi();
        }

        private void queryGpi()
        {
            // Clears both labels first, so a failed query leaves no earlier levels on screen.
            lblGpi.Text = lblMsg.Text = "";
            string err;
            Dictionary<byte, byte> levels = reader.GetGpiLevel(out err);
            if (ReaderAnswer.Answered(levels, err, "GPI状态", lblMsg))
            {
                // Any nonzero level shows as 高电平; e.g. {1:0, 2:1} shows "GPI1：低电平    GPI2：高电平".
                lblGpi.Text = string.Join("    ", levels.Select(level => "GPI" + level.Key + "：" + (level.Value == 0 ? "低电平" : "高电平")));
            }
        }

        private void btnQueryGpi_Click(object sender, EventArgs e)
        {
            queryGpi();
        }

        private void btnSetGpo_Click(object sender, EventArgs e)
        {
            string err;
            // The combo's index is the level sent (0 低电平, 1 高电平); numGpo keeps the port within
            // 1–16.
            Dictionary<byte, byte> level = new Dictionary<byte, byte>() { { (byte)numGpo.Value, (byte)cbGpoLevel.SelectedIndex } };
            MessageBox.Show(reader.SetGpoLevel(level, out err) ? "设置成功" : "设置失败：" + err);
        }
    }
}
