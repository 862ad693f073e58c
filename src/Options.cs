using System;
using System.Drawing;
using System.Windows.Forms;

namespace BestNotes
{
	/// <summary>
	/// Serializable so a formatter can write it. Font and Color are both serializable.
	/// </summary>
	[Serializable]
	internal struct Options
{

	 public System.Drawing.Font BodyFont;
	
	 public Font TitleFont;
	
	public Color BodyColor;
	
	public Color TitleColor;
}
	
}
