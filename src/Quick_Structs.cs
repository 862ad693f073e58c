/*
 * Serializable records of a note and of a reminder, each with an ID, title and message; reminders
 * also carry a time.
 */
using System;

namespace BestNotes
{
	[Serializable]
	internal struct QuickNote
{
	
	public int ID;
	
	 public string Title;
	
	
	public string Message;
}
	 
	
	
	[Serializable]
	internal struct QuickRemind
{
	
	 public int ID;
	
	public int Type;
	
	 public string Title;
	
	
	public string Message;
	
	
	
	 public DateTime Time;
	
	public int Time2;
}
	
}
