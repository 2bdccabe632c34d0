using System.Windows.Forms;

namespace RFIDDemo
{
    /// <summary>
    /// 统计窗体: FormMain keeps a field of this type; nothing opens it.
    /// </summary>
    public class FormStat : Form
    {
    }
}
