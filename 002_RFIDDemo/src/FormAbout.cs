using System.Windows.Forms;
using ReaderAPI;

namespace RFIDDemo
{
    /// <summary>
    /// 关于: the versions of RFIDDemo and of the ReaderAPI library it runs on.
    /// </summary>
    public partial class FormAbout : Form
    {
        public FormAbout()
        {
            InitializeComponent();
            lblDemoVersion.Text = "RFIDDemo 版本：" + typeof(FormAbout).Assembly.GetName().Version;
            lblApiVersion.Text = "ReaderAPI 版本：" + typeof(IReader).Assembly.GetName().Version;
        }
    }
}
