// Stand-in for the CSkin WinForms skin library, which no package registry serves. It holds only
// what RFIDDemo uses: the skinned form and tool strip are the plain WinForms ones, and the skin
// properties the designer sets are kept as plain properties that draw nothing.
using System.Drawing;
using System.Windows.Forms;

namespace CCWin
{
    /// <summary>
    /// A skinned main window; here a plain Form.
    /// </summary>
    public class CCSkinMain : Form
    {
        /// <summary>
        /// 标题栏字体
        /// </summary>
        public Font CaptionFont { get; set; }

        /// <summary>
        /// 标题文字光影颜色
        /// </summary>
        public Color EffectBack { get; set; }

        /// <summary>
        /// 是否绘制图标
        /// </summary>
        public bool ShowDrawIcon { get; set; }
    }
}
