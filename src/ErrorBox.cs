/*
 * Windows Forms window whose constructor only builds its designer-defined controls.
 */
using System.Windows.Forms;

namespace NordaLia
{
    public partial class ErrorBox : Form
    {
        public ErrorBox()
        {
            InitializeComponent();
        }
    }
}
