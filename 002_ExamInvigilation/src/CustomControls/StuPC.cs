/*
 * Workstation tile: a grey band with a large number and status text, and two labels below.
 */
using System.Windows.Forms;

namespace ExamInvigilation.CustomControls
{
    /// <summary>
    /// 学生机工位
    /// </summary>
    public partial class StuPC : UserControl
    {
        public StuPC()
        {
            InitializeComponent();
        }
    }
}
