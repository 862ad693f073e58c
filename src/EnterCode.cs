/*
 * Dialog that takes a registration code, checks it with LicenceServer.Accepts, and on acceptance
 * saves it under Lic.KeyName as the Code value, where Lic.IsRegistered reads it back.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;

namespace BestNotes
{
    /// <summary>
    /// Asks for a registration code. OK asks the licence server: an accepted code is stored and
    /// the dialog returns DialogResult.OK; a refused one is reported and the dialog stays open.
    /// </summary>
    public class EnterCode : Form
    {
        #region Form Default - Do Not Touch

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;

        #endregion

        #region Main

        public EnterCode()
        {
            InitializeComponent();
        }

        /// <summary>
        /// OK
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // OK has no DialogResult of its own, so a refused code leaves the dialog open for
            // another try.
            if (LicenceServer.Accepts(textBox1.Text))
            {
                // CreateSubKey opens the key or creates it if missing, so a first registration
                // still has somewhere to store the code.
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(Lic.KeyName))
                {
                    key.SetValue("Code", textBox1.Text);
                }
                // Set only after the code is stored, so a caller seeing OK can rely on the value
                // being written.
                DialogResult = DialogResult.OK;
            }
            else
            {
                MessageBox.Show("The code was not accepted.", "Best Notes");
            }
        }

        #endregion

        #region DesignContainer - Do not Touch

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Text = "Code";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(12, 25);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(260, 20);
            this.textBox1.TabIndex = 0;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(116, 55);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 1;
            this.button1.Text = "OK";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button2.Location = new System.Drawing.Point(197, 55);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 2;
            this.button2.Text = "Cancel";
            // 
            // EnterCode
            // 
            this.AcceptButton = this.button1;
            this.CancelButton = this.button2;
            this.ClientSize = new System.Drawing.Size(284, 88);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EnterCode";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Enter Code";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
