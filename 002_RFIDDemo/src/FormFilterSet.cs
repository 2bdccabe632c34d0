using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ReaderAPI;
using ReaderAPI.EntityClass;

namespace RFIDDemo
{
    /// <summary>
    /// 标签过滤: the EPC filter that the tag table applies (keep or drop the EPCs that contain
    /// the text, in the table's spelling), and the reader's own report filter: with 开启, a tag
    /// is reported again only after the period and above the signal strength; without it both
    /// go to the reader as 0. The reader's filter shows as it answers it.
    /// </summary>
    public partial class FormFilterSet : Form
    {
        private readonly IReader reader = Common.Reader.Reader;

        public FormFilterSet()
        {
            InitializeComponent();
            // The items stand in the order of Filter_Type.
            cbFilterType.SelectedIndex = (int)Common.filterType;
            txtEpcFilter.Text = Common.epcFilter;
            ckbFilterEnable.Checked = Common.filterEnable;
            numRepeatTime.Value = Common.filterRepeatTime;
            numRssi.Value = Common.filterRssi;
            string err;
            TagReportParameter report = reader.GetTagReportParamter(out err);
            if (ReaderAnswer.Answered(report, err, "标签上报参数", lblMsg))
            {
                ckbFilterEnable.Checked = report.repeatTime != 0 || report.rssi != 0;
                if (ckbFilterEnable.Checked)
                {
                    numRepeatTime.Value = report.repeatTime;
                    numRssi.Value = report.rssi;
                }
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Filter_Type filterType = (Filter_Type)cbFilterType.SelectedIndex;
            string epc = txtEpcFilter.Text.Trim().ToUpper();
            if (filterType != Filter_Type.FILTER_NULL && !Regex.IsMatch(epc, "^[0-9A-F ]+$"))
            {
                MessageBox.Show("请输入16进制过滤EPC。");
                return;
            }
            Common.filterType = filterType;
            Common.epcFilter = epc;
            Common.filterEnable = ckbFilterEnable.Checked;
            Common.filterRepeatTime = (ushort)numRepeatTime.Value;
            Common.filterRssi = (byte)numRssi.Value;
            string err;
            if (reader.SetTagReportParamter(Common.filterEnable ? Common.filterRepeatTime : (ushort)0, Common.filterEnable ? Common.filterRssi : (byte)0, out err))
            {
                Close();
            }
            else
            {
                MessageBox.Show("标签上报参数设置失败：" + err);
            }
        }
    }
}
