namespace NordaLia
{
    partial class frmFlashEraseForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.prgFlashErase = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // prgFlashErase
            // 
            this.prgFlashErase.Location = new System.Drawing.Point(12, 11);
            this.prgFlashErase.Name = "prgFlashErase";
            this.prgFlashErase.Size = new System.Drawing.Size(208, 23);
            this.prgFlashErase.TabIndex = 0;
            // 
            // frmFlashEraseForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(232, 46);
            this.Controls.Add(this.prgFlashErase);
            this.Name = "frmFlashEraseForm";
            this.Text = "Erasing Flash, Please Wait...";
            this.Shown += new System.EventHandler(this.frmFlashEraseForm_Shown);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ProgressBar prgFlashErase;
    }
}
