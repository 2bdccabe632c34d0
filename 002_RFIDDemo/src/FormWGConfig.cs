using System;
using System.Windows.Forms;
using ReaderAPI;
using ReaderAPI.EntityClass;

namespace RFIDDemo
{
    /// <summary>
    /// 韦根参数配置: shows and sets the current reader's Wiegand output: on or off, the format,
    /// and whether the tail of the EPC or of the TID is sent. A query the reader does not answer
    /// shows its reason in the message line and leaves the choices empty.
    /// </summary>
    public partial class FormWGConfig : Form
    {
        private readonly IReader reader = Common.Reader.Reader;

        public FormWGConfig()
        {
            InitializeComponent();
            string err;
            Gate_WGParameter wg = reader.GetWGParameter(out err);
            // The items stand in the order of the enums' codes.
            if (ReaderAnswer.Answered(wg, err, "韦根参数", lblMsg))
            {
                cbEnable.SelectedIndex = (int)wg.isenable;
                cbFormat.SelectedIndex = (int)wg.format;
                cbContent.SelectedIndex = (int)wg.transcontent;
            }
        }

        private void btnSet_Click(object sender, EventArgs e)
        {
            if (cbEnable.SelectedIndex < 0 || cbFormat.SelectedIndex < 0 || cbContent.SelectedIndex < 0)
            {
                MessageBox.Show("请选择韦根输出、格式和内容。");
                return;
            }
            string err;
            Gate_WGParameter wg = new Gate_WGParameter()
            {
                isenable = (Gate_WGParameter.WGEnable)cbEnable.SelectedIndex,
                format = (Gate_WGParameter.WGConnFormat)cbFormat.SelectedIndex,
                transcontent = (Gate_WGParameter.TransContent)cbContent.SelectedIndex
            };
            MessageBox.Show(reader.SetWGParameter(wg, out err) ? "设置成功" : "设置失败：" + err);
        }
    }
}
