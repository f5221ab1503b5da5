/*
 * Sends the text typed into the password box as one packet, one byte per character, when the
 * button is clicked.
 */
using System;
using System.Windows.Forms;

namespace NordaLia
{
    public partial class frmUnlock : Form
    {
        public frmUnlock()
        {
            InitializeComponent();
        }

        private void btnTransmitPassword_Click(object sender, EventArgs e)
        {
            clsPacket pak = new clsPacket(PC_CMD.PC_SEND_PASSWORD);
            pak.SetLen(txtbxPassword.TextLength);
            for (int i = 0; i < txtbxPassword.TextLength; i++)
            {
                // Casting a char to byte keeps only its low 8 bits.
                pak.data[i] = (byte)txtbxPassword.Text[i];
            }
            Common.SendPacket(pak);
        }
    }
}
