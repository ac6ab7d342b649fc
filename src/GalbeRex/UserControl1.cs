/*
 * Empty user control; its constructor only runs the designer's InitializeComponent.
 */
using System.Windows.Forms;

namespace GalbeRex
{
    public partial class UserControl1 : UserControl
    {
        public UserControl1()
        {
            InitializeComponent();
        }
    }
}
