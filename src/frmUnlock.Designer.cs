namespace NordaLia
{
    partial class frmUnlock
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
            this.label1 = new System.Windows.Forms.Label();
            this.txtbxPassword = new System.Windows.Forms.TextBox();
            this.btnTransmitPassword = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(84, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Enter Password:";
            // 
            // txtbxPassword
            // 
            this.txtbxPassword.Location = new System.Drawing.Point(102, 19);
            this.txtbxPassword.Name = "txtbxPassword";
            this.txtbxPassword.Size = new System.Drawing.Size(100, 20);
            this.txtbxPassword.TabIndex = 1;
            this.txtbxPassword.UseSystemPasswordChar = true;
            // 
            // btnTransmitPassword
            // 
            this.btnTransmitPassword.Location = new System.Drawing.Point(223, 17);
            this.btnTransmitPassword.Name = "btnTransmitPassword";
            this.btnTransmitPassword.Size = new System.Drawing.Size(75, 23);
            this.btnTransmitPassword.TabIndex = 2;
            this.btnTransmitPassword.Text = "Transmit";
            this.btnTransmitPassword.UseVisualStyleBackColor = true;
            this.btnTransmitPassword.Click += new System.EventHandler(this.btnTransmitPassword_Click);
            // 
            // frmUnlock
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(317, 67);
            this.Controls.Add(this.btnTransmitPassword);
            this.Controls.Add(this.txtbxPassword);
            this.Controls.Add(this.label1);
            this.Name = "frmUnlock";
            this.Text = "Unlock Syncrite";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtbxPassword;
        private System.Windows.Forms.Button btnTransmitPassword;

    }
}
