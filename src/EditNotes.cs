using System;
using System.Windows.Forms;

namespace BestNotes
{
    /// <summary>
    /// The New Note dialog with Title and Message that can also be set, so a note's text can be
    /// shown and changed.
    /// </summary>
    public class EditNotes : NewNotes
    {
        #region Main

        public EditNotes()
        {
            Name = "EditNotes";
            Text = "Edit Note";
        }

        /// <summary>
        /// Title box text
        /// </summary>
        public new string Title
        {
            get { return textBox1.Text; }
            set { textBox1.Text = value; }
        }

        /// <summary>
        /// Message box text
        /// </summary>
        public new string Message
        {
            get { return textBox2.Text; }
            set { textBox2.Text = value; }
        }

        #endregion
    }
}
