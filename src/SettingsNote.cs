/*
 * Edits ten quick notes, one slot at a time, chosen from a drop-down list. Every slot starts
 * titled "Empty" with its index as ID. The slots are then read from notes.bs in the executable's
 * folder when the file starts with tag 1. The title and message boxes always show the slot held in
 * slot, and each change of selection first copies the boxes back into that slot. OK writes all ten
 * notes to the file and closes with DialogResult.OK.
 */
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;

namespace BestNotes
{
    /// <summary>
    /// Edits the ten quick notes. Starts from notes.bs ("Empty" where it holds nothing). OK writes
    /// notes.bs beside the executable: an int tag (1), then ten QuickNote with ID = slot.
    /// </summary>
    public class SettingsNote : Form
    {
        #region Form Default - Do Not Touch

        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;

        #endregion

        #region Variable

        /// <summary>
        /// quick notes being edited
        /// </summary>
        private QuickNote[] qn = new QuickNote[10];

        /// <summary>
        /// slot shown in the boxes
        /// </summary>
        private int slot;

        #endregion

        #region Main

        public SettingsNote()
        {
            InitializeComponent();
            // Defaults for all ten slots, kept when the file is missing or unreadable.
            for (int i = 0; i < 10; i++)
            {
                qn[i].ID = i;
                qn[i].Title = "Empty";
            }
            FileStream fs = null;
            try
            {
                int i = Application.ExecutablePath.LastIndexOf(Path.DirectorySeparatorChar) + 1;
                string dir = Application.ExecutablePath.Substring(0, i);
                fs = new FileStream(dir + "notes.bs", FileMode.Open);
                BinaryFormatter bs = new BinaryFormatter();
                // Notes are read in slot order. If reading fails partway, slots already read keep
                // the file's values and the rest keep their defaults.
                if ((int)bs.Deserialize(fs) == 1)
                {
                    for (int j = 0; j < 10; j++)
                    {
                        qn[j] = (QuickNote)bs.Deserialize(fs);
                    }
                }
                fs.Close();
            }
            catch
            {
                if (fs != null)
                {
                    fs.Close();
                }
            }
            // The boxes are filled before SelectedIndex is set, because that setting raises
            // SelectedIndexChanged, which first copies the boxes into slot 0. Empty boxes there
            // would wipe note 0.
            textBox1.Text = qn[0].Title;
            textBox2.Text = qn[0].Message;
            comboBox1.SelectedIndex = 0;
        }

        /// <summary>
        /// Keeps the boxes' text in the slot shown, then shows the chosen slot.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // slot still names the note being shown, so the user's edits go back into it before
            // the new slot is shown.
            qn[slot].Title = textBox1.Text;
            qn[slot].Message = textBox2.Text;
            slot = comboBox1.SelectedIndex;
            textBox1.Text = qn[slot].Title;
            textBox2.Text = qn[slot].Message;
        }

        /// <summary>
        /// OK ==> Save notes.bs; a blank title is saved as "Empty"
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // Calling the handler with the selection unchanged saves the shown boxes into the
            // current slot, so the last edits are written too.
            comboBox1_SelectedIndexChanged(sender, e);
            int i = Application.ExecutablePath.LastIndexOf(Path.DirectorySeparatorChar) + 1;
            string dir = Application.ExecutablePath.Substring(0, i);
            FileStream fs = new FileStream(dir + "notes.bs", FileMode.Create);
            try
            {
                BinaryFormatter bs = new BinaryFormatter();
                bs.Serialize(fs, 1);
                for (int j = 0; j < 10; j++)
                {
                    // A blank or whitespace-only title, for example "   ", is stored and saved as
                    // "Empty".
                    if (qn[j].Title.Trim() == "")
                    {
                        qn[j].Title = "Empty";
                    }
                    bs.Serialize(fs, qn[j]);
                }
            }
            finally
            {
                fs.Close();
            }
            // Reached only when writing has not thrown.
            DialogResult = DialogResult.OK;
        }

        #endregion

        #region DesignContainer - Do not Touch

        private void InitializeComponent()
        {
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.Items.AddRange(new object[] {
            "1", "2", "3", "4", "5", "6", "7", "8", "9", "10"});
            this.comboBox1.Location = new System.Drawing.Point(12, 12);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(260, 21);
            this.comboBox1.TabIndex = 0;
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 40);
            this.label1.Name = "label1";
            this.label1.Text = "Title";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(12, 56);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(260, 20);
            this.textBox1.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 83);
            this.label2.Name = "label2";
            this.label2.Text = "Message";
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(12, 99);
            this.textBox2.Multiline = true;
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(260, 100);
            this.textBox2.TabIndex = 2;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(116, 209);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 3;
            this.button1.Text = "OK";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button2.Location = new System.Drawing.Point(197, 209);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 4;
            this.button2.Text = "Cancel";
            // 
            // SettingsNote
            // 
            this.AcceptButton = this.button1;
            this.CancelButton = this.button2;
            this.ClientSize = new System.Drawing.Size(284, 242);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SettingsNote";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Quick Notes";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
