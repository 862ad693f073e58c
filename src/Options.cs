/*
 * Serializable title and body fonts and colours for the notes.
 */
using System;
using System.Drawing;

namespace BestNotes
{
	[Serializable]
	internal struct Options
{

	 public Font BodyFont;
	
	 public Font TitleFont;
	
	public Color BodyColor;
	
	public Color TitleColor;
}
	
}
