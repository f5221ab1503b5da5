/*
 * Fills a progress bar in 5 percent steps, one step per second, when the form first appears, then
 * empties it.
 */
using System;
using System.Windows.Forms;

namespace NordaLia
{
    public partial class frmFlashEraseForm : Form
    {
        public frmFlashEraseForm()
        {
            InitializeComponent();
        }

        private void frmFlashEraseForm_Shown(object sender, EventArgs e)
        {
            prgFlashErase.Value = 0;
            // Twenty one-second steps take about 20 seconds, and Update repaints because this loop
            // holds the thread.
            while (prgFlashErase.Value < 100)
            {
                System.Threading.Thread.Sleep(1000);
                prgFlashErase.Value += 5;
                this.Update();
            }
            prgFlashErase.Value = 0;
        }
    }
}
