/*
 * Lets the user choose the title and body fonts and colours of notes and save them. The
 * constructor sets built-in defaults, then tries settings.bs in the executable's folder, which
 * replaces them only when its leading int tag is 1. Any read error is swallowed, so the defaults
 * stay in use. The four buttons edit the options field through one shared font dialog and one
 * shared colour dialog. OK overwrites the file with the tag and options and closes with
 * DialogResult.OK, while Cancel or Esc closes without writing.
 */
using System;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;

namespace BestNotes
{
    /// <summary>
    /// Fonts and colours of notes. Starts from settings.bs, else from the defaults of Main(). OK
    /// writes settings.bs beside the executable: an int tag (1), then the Options struct.
    /// </summary>
    public class Settings : Form
    {
        #region Form Default - Do Not Touch

        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.Button button6;
        /// <summary>
        /// Shared by the title and body font buttons, so each handler presets its Font before
        /// showing it.
        /// </summary>
        private System.Windows.Forms.FontDialog fontDialog1;
        private System.Windows.Forms.ColorDialog colorDialog1;

        #endregion

        #region Variable

        /// <summary>
        /// fonts and colours being edited
        /// </summary>
        private Options options = new Options();

        #endregion

        #region Main

        public Settings()
        {
            InitializeComponent();
            // Defaults are set first, so a missing or unreadable file still leaves complete
            // options.
            options.TitleColor = Color.FromArgb(100, 0, 50);
            options.BodyColor = Color.FromArgb(50, 0, 100);
            options.TitleFont = new Font("Times New Roman", 13, FontStyle.Bold | FontStyle.Italic);
            options.BodyFont = new Font("Arial", 12);
            FileStream fs = null;
            try
            {
                // For an executable path of C:\Tools\Notes.exe the last separator is at index 8,
                // so i is 9 and dir is "C:\Tools\". With no separator, i is 0 and the file is
                // looked up in the current directory.
                int i = Application.ExecutablePath.LastIndexOf(Path.DirectorySeparatorChar) + 1;
                string dir = Application.ExecutablePath.Substring(0, i);
                fs = new FileStream(dir + "settings.bs", FileMode.Open);
                BinaryFormatter bs = new BinaryFormatter();
                // Options are read only when the tag is 1; any other tag leaves the defaults in
                // place.
                if ((int)bs.Deserialize(fs) == 1)
                {
                    options = (Options)bs.Deserialize(fs);
                }
                fs.Close();
            }
            catch
            {
                // A missing file makes the FileStream constructor throw before fs is assigned, so
                // fs can still be null here.
                if (fs != null)
                {
                    fs.Close();
                }
            }
        }

        #endregion

        #region MenuItems

        /// <summary>
        /// Title Font
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // Cancelling the dialog leaves the previous font in options.
            fontDialog1.Font = options.TitleFont;
            if (fontDialog1.ShowDialog() == DialogResult.OK)
            {
                options.TitleFont = fontDialog1.Font;
            }
        }

        /// <summary>
        /// Body Font
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            fontDialog1.Font = options.BodyFont;
            if (fontDialog1.ShowDialog() == DialogResult.OK)
            {
                options.BodyFont = fontDialog1.Font;
            }
        }

        /// <summary>
        /// Title Colour
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            colorDialog1.Color = options.TitleColor;
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                options.TitleColor = colorDialog1.Color;
            }
        }

        /// <summary>
        /// Body Colour
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            colorDialog1.Color = options.BodyColor;
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                options.BodyColor = colorDialog1.Color;
            }
        }

        /// <summary>
        /// OK ==> Save settings.bs
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            int i = Application.ExecutablePath.LastIndexOf(Path.DirectorySeparatorChar) + 1;
            string dir = Application.ExecutablePath.Substring(0, i);
            // FileMode.Create replaces any existing file, so a save always starts from an empty
            // file.
            FileStream fs = new FileStream(dir + "settings.bs", FileMode.Create);
            try
            {
                BinaryFormatter bs = new BinaryFormatter();
                bs.Serialize(fs, 1);
                bs.Serialize(fs, options);
            }
            finally
            {
                // If serialization throws, the stream is still closed, but the exception passes on
                // and the dialog stays open.
                fs.Close();
            }
            // OK has no designer DialogResult, so setting it here closes the dialog only after the
            // save has succeeded.
            DialogResult = DialogResult.OK;
        }

        #endregion

        #region DesignContainer - Do not Touch

        private void InitializeComponent()
        {
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.button6 = new System.Windows.Forms.Button();
            this.fontDialog1 = new System.Windows.Forms.FontDialog();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(12, 12);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(125, 23);
            this.button1.TabIndex = 0;
            this.button1.Text = "Title Font";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(147, 12);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(125, 23);
            this.button2.TabIndex = 1;
            this.button2.Text = "Body Font";
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(12, 41);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(125, 23);
            this.button3.TabIndex = 2;
            this.button3.Text = "Title Colour";
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(147, 41);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(125, 23);
            this.button4.TabIndex = 3;
            this.button4.Text = "Body Colour";
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(116, 80);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(75, 23);
            this.button5.TabIndex = 4;
            this.button5.Text = "OK";
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // button6
            // 
            this.button6.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button6.Location = new System.Drawing.Point(197, 80);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(75, 23);
            this.button6.TabIndex = 5;
            this.button6.Text = "Cancel";
            // 
            // Settings
            // 
            this.CancelButton = this.button6;
            this.ClientSize = new System.Drawing.Size(284, 113);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.button4);
            this.Controls.Add(this.button5);
            this.Controls.Add(this.button6);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Settings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Settings";
            this.TopMost = true;
            this.ResumeLayout(false);
        }

        #endregion
    }
}
