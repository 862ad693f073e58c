/*
 * Extends the note dialog with a date-and-time picker for an alarm, whose value is returned by
 * Time.
 */
using System;
using System.Windows.Forms;

namespace BestNotes
{
    /// <summary>
    /// The New Note dialog with a date and time picker: an alarm's title, message and time.
    /// </summary>
    public class NewRemind : NewNotes
    {
        #region Form Default - Do Not Touch

        private System.Windows.Forms.DateTimePicker dateTimePicker1;

        #endregion

        #region Main

        public NewRemind()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Time chosen in the picker
        /// </summary>
        public DateTime Time
        {
            get { return dateTimePicker1.Value; }
        }

        #endregion

        #region DesignContainer - Do not Touch

        /// <summary>
        /// Runs after the base constructor has built the note controls, places the picker where OK
        /// and Cancel were (y 198), and moves both buttons down 30 px with later tab indexes.
        /// </summary>
        private void InitializeComponent()
        {
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.SuspendLayout();
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker1.Location = new System.Drawing.Point(12, 198);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(260, 20);
            this.dateTimePicker1.TabIndex = 2;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(116, 228);
            this.button1.TabIndex = 3;
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(197, 228);
            this.button2.TabIndex = 4;
            // 
            // NewRemind
            // 
            this.ClientSize = new System.Drawing.Size(284, 261);
            this.Controls.Add(this.dateTimePicker1);
            this.Name = "NewRemind";
            this.Text = "New Alarm";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
