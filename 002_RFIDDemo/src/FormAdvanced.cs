using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ReaderAPI;
using ReaderAPI.EntityClass;

namespace RFIDDemo
{
    /// <summary>
    /// 高级配置: shows and sets the current reader's EPC baseband parameters (rate, Q, session,
    /// flag), and sets the EPC that tag access keeps to (EPC匹配). A query the reader does not
    /// answer shows its reason in the message line.
    /// </summary>
    public partial class FormAdvanced : Form
    {
        private readonly IReader reader = Common.Reader.Reader;

        public FormAdvanced()
        {
            InitializeComponent();
            string err;
            Dictionary<EpcBasebandParam, byte> baseband = reader.GetEpcBasebandParameter(out err);
            if (ReaderAnswer.Answered(baseband, err, "EPC基带参数", lblMsg))
            {
                foreach (KeyValuePair<EpcBasebandParam, byte> param in baseband)
                {
                    num(param.Key).Value = param.Value;
                }
            }
        }

        /// <summary>
        /// The box of a baseband parameter.
        /// </summary>
        private NumericUpDown num(EpcBasebandParam param)
        {
            return param == EpcBasebandParam.BasebandRate ? numRate : param == EpcBasebandParam.Q ? numQ : param == EpcBasebandParam.Session ? numSession : numFlag;
        }

        private void btnSetBaseband_Click(object sender, EventArgs e)
        {
            string err;
            Dictionary<EpcBasebandParam, byte> baseband = new Dictionary<EpcBasebandParam, byte>();
            foreach (EpcBasebandParam param in Enum.GetValues(typeof(EpcBasebandParam)))
            {
                baseband[param] = (byte)num(param).Value;
            }
            MessageBox.Show(reader.SetEpcBasebandParameter(baseband, out err) ? "设置成功" : "设置失败：" + err);
        }

        private void btnEpcMatch_Click(object sender, EventArgs e)
        {
            byte[] epc;
            try
            {
                epc = Util.ConvertHexStringToByteArray(txtEpcMatch.Text);
            }
            catch (FormatException)
            {
                epc = new byte[0];
            }
            if (epc.Length == 0)
            {
                MessageBox.Show("请输入16进制匹配EPC。");
                return;
            }
            string err;
            MessageBox.Show(reader.EpcMatch(epc, out err) ? "设置成功" : "设置失败：" + err);
        }
    }
}
