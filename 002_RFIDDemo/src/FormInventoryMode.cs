using System;
using System.Windows.Forms;
using ReaderAPI;
using ReaderAPI.EntityClass;

namespace RFIDDemo
{
    /// <summary>
    /// 盘存模式设置: edits the current reader's inventory parameters (mode, session, target and
    /// repeat count), which its scans read on every pass.
    /// </summary>
    public partial class FormInventoryMode : Form
    {
        private readonly IReader reader = Common.Reader.Reader;

        public FormInventoryMode()
        {
            InitializeComponent();
            // The items stand in the order of the enums' codes.
            InventoryParam param = reader.inventoryParam;
            cbMode.SelectedIndex = (int)param.inventoryMode;
            cbSession.SelectedIndex = (int)param.sessionMode;
            cbTarget.SelectedIndex = (int)param.targetSide;
            numRepeat.Value = param.repeatTimes;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            reader.inventoryParam = new InventoryParam()
            {
                inventoryMode = (InventoryMode)cbMode.SelectedIndex,
                sessionMode = (SessionMode)cbSession.SelectedIndex,
                targetSide = (TargetSide)cbTarget.SelectedIndex,
                repeatTimes = (byte)numRepeat.Value
            };
            Close();
        }
    }
}
