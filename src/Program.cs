/*
 * Starts the Windows Forms app by setting visual styles and text rendering before any form exists,
 * then running the main form's message loop.
 */
using System;
using System.Windows.Forms;

namespace NordaLia
{
    static class Program
    {
        /// <summary>
        /// Public static reference to the main form, set once in Main before the loop starts.
        /// </summary>
        public static NordaLia this_form;
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            
            this_form = new NordaLia();

            Application.Run(this_form);
        }
    }
}
