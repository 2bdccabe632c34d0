using System.Windows.Forms;

namespace RFIDDemo
{
    // The dialogs of the 配置, 测试 and 帮助 menus: bare windows until their pages are written.

    public class FormReaderConfig : Form
    {
    }

    public class FormRfidConfig : Form
    {
    }

    public class FormGPIOConfig : Form
    {
    }

    public class FormWGConfig : Form
    {
    }

    public class FormAdvanced : Form
    {
    }

    public class FormFilterSet : Form
    {
    }

    public class FormInventoryMode : Form
    {
    }

    public class FormTagRwTest : Form
    {
        public FormTagRwTest(byte antenna, byte[] selectTagParameter)
        {
        }
    }

    public class FormAbout : Form
    {
    }

    public class FormUpgradeFunction : Form
    {
    }
}
