using System.Drawing;
using System.Windows.Forms;

namespace RFIDDemo
{
    /// <summary>
    /// 读卡高亮: marks a row that was just read.
    /// </summary>
    public static class ChangeColor
    {
        /// <summary>
        /// Highlights the row and turns it back to white 300 ms later, without blocking the UI
        /// thread.
        /// </summary>
        public static void ChangeDataGridViewRowBackColor(DataGridViewRow row)
        {
            row.DefaultCellStyle.BackColor = Color.LightGreen;
            Timer timer = new Timer() { Interval = 300 };
            timer.Tick += (sender, e) =>
            {
                timer.Dispose();
                row.DefaultCellStyle.BackColor = Color.White;
            };
            timer.Start();
        }
    }
}
