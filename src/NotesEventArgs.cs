using System;

namespace BestNotes
{
    /// <summary>
    /// Sent by a Notes window with its events. id is the note's slot in NotesID; time is the new
    /// reminder time of UserNewTime.
    /// </summary>
    public class NotesEventArgs : EventArgs
    {
        public int id;
        public DateTime time;
    }
}
