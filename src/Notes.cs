/*
 * A borderless, always-on-top 300 by 300 note window paints a supplied bitmap with a title and
 * message, fades to half opacity when inactive, and can be dragged with the mouse. Dragging near
 * the left, top or right edge of the primary screen collapses it into a 25-pixel strip by changing
 * its size and window region. formtype records which of the four shapes is current, and onPaint
 * uses it to draw the matching bitmap. Menu commands do not change the note's data on their own;
 * they raise UserClose, UserEdit or UserNewTime carrying the note's ID, and for reminders a new
 * time, for the owner to handle.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace BestNotes
{
	public class Notes : Form
{
	
	/// <summary>
	/// Both context menus are created with this container, so Dispose releases them together with
	/// the form.
	/// </summary>
	private IContainer components;
	
		private ContextMenuStrip RemindMenu;
	
		private ToolStripMenuItem MenuCloseRemind;
	
		private ToolStripMenuItem MenuRemindWait;
	
		private ToolStripMenuItem MenuRemindWait5min;
	
		private ToolStripMenuItem MenuRemindWait10min;
	
		private ToolStripMenuItem MenuRemindWait30min;
	
		private ToolStripMenuItem MenuRemindWait1hour;
	
		private ToolStripMenuItem MenuRemindWait3hour;
	
		private ToolStripMenuItem MenuRemindWaitNewTime;
	
		private ContextMenuStrip NotesMenu;
	
		private ToolStripMenuItem MenuEditNotes;
	
		private ToolStripMenuItem MenuCloseNotes;
	
		private ToolStripMenuItem MenuEditRemind;
	
		private ToolStripMenuItem MenuRemindWait1min;
	
		private ToolStripSeparator toolStripSeparator1;
	       
	       
	
	
	/// <summary>
	/// Background for the normal shape; BmpTop, BmpLeft and BmpRight serve the top, left and right
	/// strips and are set through the Add*Image methods.
	/// </summary>
	private Bitmap Bmp;
	
	
	private Bitmap BmpTop;
	
	
	private Bitmap BmpLeft;
	
	
		private Bitmap BmpRight;
	   		
		
		protected override void Dispose(bool disposing)
{
	if (disposing && this.components != null)
	{
		this.components.Dispose();
	}
	base.Dispose(disposing);
}
	 
		
		/// <summary>
		/// Builds the two context menus, fixes the client size at 300 by 300 with no border, and
		/// hooks the paint, mouse, activation and move handlers. Both Edit items share
		/// MenuEditNotes_Click and both Close items share Close_Click.
		/// </summary>
		private void InitializeComponent()
{
	this.components = new System.ComponentModel.Container();
	System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BestNotes.Notes));
	this.RemindMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
	this.MenuEditRemind = new System.Windows.Forms.ToolStripMenuItem();
	this.MenuRemindWait = new System.Windows.Forms.ToolStripMenuItem();
	this.MenuRemindWait1min = new System.Windows.Forms.ToolStripMenuItem();
	this.MenuRemindWait5min = new System.Windows.Forms.ToolStripMenuItem();
	this.MenuRemindWait10min = new System.Windows.Forms.ToolStripMenuItem();
	this.MenuRemindWait30min = new System.Windows.Forms.ToolStripMenuItem();
	this.MenuRemindWait1hour = new System.Windows.Forms.ToolStripMenuItem();
	this.MenuRemindWait3hour = new System.Windows.Forms.ToolStripMenuItem();
	this.MenuRemindWaitNewTime = new System.Windows.Forms.ToolStripMenuItem();
	this.MenuCloseRemind = new System.Windows.Forms.ToolStripMenuItem();
	this.NotesMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
	this.MenuEditNotes = new System.Windows.Forms.ToolStripMenuItem();
	this.MenuCloseNotes = new System.Windows.Forms.ToolStripMenuItem();
	this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
	this.RemindMenu.SuspendLayout();
	this.NotesMenu.SuspendLayout();
	base.SuspendLayout();
	// 
	// RemindMenu
	// 
	this.RemindMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
		this.MenuEditRemind,
		this.MenuRemindWait,
		this.MenuCloseRemind});
	this.RemindMenu.Name = "RemindMenu";
	this.RemindMenu.Size = new System.Drawing.Size(112, 70);
	// 
	// MenuEditRemind
	// 
	this.MenuEditRemind.Name = "MenuEditRemind";
	this.MenuEditRemind.Size = new System.Drawing.Size(152, 22);
	this.MenuEditRemind.Text = "Edit";
	this.MenuEditRemind.Click += new System.EventHandler(this.MenuEditNotes_Click);
	// 
	// MenuRemindWait
	// 
	this.MenuRemindWait.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
		this.MenuRemindWait1min,
		this.MenuRemindWait5min,
		this.MenuRemindWait10min,
		this.MenuRemindWait30min,
		this.MenuRemindWait1hour,
		this.MenuRemindWait3hour,
		this.toolStripSeparator1,
		this.MenuRemindWaitNewTime});
	this.MenuRemindWait.Name = "MenuRemindWait";
	this.MenuRemindWait.Size = new System.Drawing.Size(152, 22);
	this.MenuRemindWait.Text = "Wait";
	// 
	// MenuRemindWait1min
	// 
	this.MenuRemindWait1min.Name = "MenuRemindWait1min";
	this.MenuRemindWait1min.Size = new System.Drawing.Size(160, 22);
	this.MenuRemindWait1min.Text = "1 min";
	this.MenuRemindWait1min.Click += new System.EventHandler(this.MenuRemindWait1min_Click);
	// 
	// MenuRemindWait5min
	// 
	this.MenuRemindWait5min.Name = "MenuRemindWait5min";
	this.MenuRemindWait5min.Size = new System.Drawing.Size(160, 22);
	this.MenuRemindWait5min.Text = "5 min";
	this.MenuRemindWait5min.Click += new System.EventHandler(this.MenuRemindWait5min_Click);
	// 
	// MenuRemindWait10min
	// 
	this.MenuRemindWait10min.Name = "MenuRemindWait10min";
	this.MenuRemindWait10min.Size = new System.Drawing.Size(160, 22);
	this.MenuRemindWait10min.Text = "10 min";
	this.MenuRemindWait10min.Click += new System.EventHandler(this.MenuRemindWait10min_Click);
	// 
	// MenuRemindWait30min
	// 
	this.MenuRemindWait30min.Name = "MenuRemindWait30min";
	this.MenuRemindWait30min.Size = new System.Drawing.Size(160, 22);
	this.MenuRemindWait30min.Text = "30 min";
	this.MenuRemindWait30min.Click += new System.EventHandler(this.MenuRemindWait30min_Click);
	// 
	// MenuRemindWait1hour
	// 
	this.MenuRemindWait1hour.Name = "MenuRemindWait1hour";
	this.MenuRemindWait1hour.Size = new System.Drawing.Size(160, 22);
	this.MenuRemindWait1hour.Text = "1 hour";
	this.MenuRemindWait1hour.Click += new System.EventHandler(this.MenuRemindWait1hour_Click);
	// 
	// MenuRemindWait3hour
	// 
	this.MenuRemindWait3hour.Name = "MenuRemindWait3hour";
	this.MenuRemindWait3hour.Size = new System.Drawing.Size(160, 22);
	this.MenuRemindWait3hour.Text = "3 hour";
	this.MenuRemindWait3hour.Click += new System.EventHandler(this.MenuRemindWait3hour_Click);
	// 
	// MenuRemindWaitNewTime
	// 
	this.MenuRemindWaitNewTime.Name = "MenuRemindWaitNewTime";
	this.MenuRemindWaitNewTime.Size = new System.Drawing.Size(160, 22);
	this.MenuRemindWaitNewTime.Text = "Enter New Time";
	this.MenuRemindWaitNewTime.Click += new System.EventHandler(this.MenuRemindWaitNewTime_Click);
	// 
	// MenuCloseRemind
	// 
	this.MenuCloseRemind.Name = "MenuCloseRemind";
	this.MenuCloseRemind.Size = new System.Drawing.Size(152, 22);
	this.MenuCloseRemind.Text = "Close";
	this.MenuCloseRemind.Click += new System.EventHandler(this.Close_Click);
	// 
	// NotesMenu
	// 
	this.NotesMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
		this.MenuEditNotes,
		this.MenuCloseNotes});
	this.NotesMenu.Name = "NotesMenu";
	this.NotesMenu.Size = new System.Drawing.Size(153, 70);
	// 
	// MenuEditNotes
	// 
	this.MenuEditNotes.Name = "MenuEditNotes";
	this.MenuEditNotes.Size = new System.Drawing.Size(152, 22);
	this.MenuEditNotes.Text = "Edit";
	this.MenuEditNotes.Click += new System.EventHandler(this.MenuEditNotes_Click);
	// 
	// MenuCloseNotes
	// 
	this.MenuCloseNotes.Name = "MenuCloseNotes";
	this.MenuCloseNotes.Size = new System.Drawing.Size(152, 22);
	this.MenuCloseNotes.Text = "Close";
	this.MenuCloseNotes.Click += new System.EventHandler(this.Close_Click);
	// 
	// toolStripSeparator1
	// 
	this.toolStripSeparator1.Name = "toolStripSeparator1";
	this.toolStripSeparator1.Size = new System.Drawing.Size(185, 6);
	// 
	// Notes
	// 
	this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
	this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
	this.ClientSize = new System.Drawing.Size(300, 300);
	this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
	this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
	this.MaximizeBox = false;
	this.MaximumSize = new System.Drawing.Size(300, 300);
	this.MinimizeBox = false;
	this.MinimumSize = new System.Drawing.Size(10, 10);
	this.Name = "Notes";
	this.Opacity = 0.5;
	this.ShowIcon = false;
	this.ShowInTaskbar = false;
	this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
	this.Text = "Notes";
	this.TopMost = true;
	this.Deactivate += new System.EventHandler(this.onDeactivate);
	this.Paint += new System.Windows.Forms.PaintEventHandler(this.onPaint);
	this.Resize += new System.EventHandler(this.onResize);
	this.Activated += new System.EventHandler(this.onActivated);
	this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.onMouseUp);
	this.Move += new System.EventHandler(this.onMove);
	this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.onMouseMove);
	this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.onMouseDown);
	this.RemindMenu.ResumeLayout(false);
	this.NotesMenu.ResumeLayout(false);
	base.ResumeLayout(false);
}
	 
	
		/// <summary>
		/// Setting the text invalidates the form so onPaint redraws it; Message works the same way.
		/// </summary>
		public string Title
	{
	
		
		
		
		get
		{
			return title;
		}
		 
		set
		{
			title = value;
			Invalidate();
		}
	}
	
	
	public string Message
	{
	
		
		
		
		get
		{
			return message;
		}
		 
		set
		{
			message = value;
			Invalidate();
		}
	}
	
	public event EventHandler<NotesEventArgs> UserClose;
	
	
	public event EventHandler<NotesEventArgs> UserEdit;
	
	
	public event EventHandler<NotesEventArgs> UserNewTime;
	
	
	/// <summary>
	/// Each raiser checks for null, so a note with no subscribers ignores the command.
	/// </summary>
	protected virtual void OnUserNewTime(NotesEventArgs e)
{
	if (UserNewTime != null)
	{
		UserNewTime(this, e);
	}
}
	 
	
	protected virtual void OnUserClose(NotesEventArgs e)
{
	if (UserClose != null)
	{
		UserClose(this, e);
	}
}
	 
	
	protected virtual void OnUserEdit(NotesEventArgs e)
{
	if (UserEdit != null)
	{
		UserEdit(this, e);
	}
}
	 
	
	/// <summary>
	/// The fonts and colours are kept for onPaint; Type picks the context menu, with 1 giving the
	/// note menu and 2 the reminder menu.
	/// </summary>
	public Notes(Bitmap bmp, int Type, int ID, Font TitleFont, Font BodyFont, Color TitleColor, Color BodyColor)
{
	this.ID_Notes = ID;
	this.InitializeComponent();
	this.titlecolor = TitleColor;
	this.titlefont = TitleFont;
	this.bodycolor = BodyColor;
	this.bodyfont = BodyFont;
	// Images are assigned by item index, so the indexes must follow the AddRange order in
	// InitializeComponent: Edit, Wait, Close for the reminder menu and Edit, Close for the note
	// menu.
	this.RemindMenu.Items[0].Image = new Icon(base.GetType(), "Resource.ico5.ico").ToBitmap();
	this.NotesMenu.Items[0].Image = new Icon(base.GetType(), "Resource.ico5.ico").ToBitmap();
	this.RemindMenu.Items[1].Image = new Icon(base.GetType(), "Resource.ico2.ico").ToBitmap();
	this.NotesMenu.Items[1].Image = new Icon(base.GetType(), "Resource.ico6.ico").ToBitmap();
	this.RemindMenu.Items[2].Image = new Icon(base.GetType(), "Resource.ico6.ico").ToBitmap();
	this.MenuRemindWait1min.Image = new Icon(base.GetType(), "Resource.ico7.ico").ToBitmap();
	this.MenuRemindWait5min.Image = new Icon(base.GetType(), "Resource.ico7.ico").ToBitmap();
	this.MenuRemindWait10min.Image = new Icon(base.GetType(), "Resource.ico7.ico").ToBitmap();
	this.MenuRemindWait30min.Image = new Icon(base.GetType(), "Resource.ico7.ico").ToBitmap();
	this.MenuRemindWait1hour.Image = new Icon(base.GetType(), "Resource.ico7.ico").ToBitmap();
	this.MenuRemindWait3hour.Image = new Icon(base.GetType(), "Resource.ico7.ico").ToBitmap();
	this.MenuRemindWaitNewTime.Image = new Icon(base.GetType(), "Resource.ico7.ico").ToBitmap();
	this.Bmp = bmp;
	// 100 matches no shape, so the guard in SetNormalForm passes and the first region is actually
	// built.
	this.formtype = 100;
	this.mousepress = 0;
	this.SetNormalForm();
	// Only 1 and 2 attach a context menu. Any other Type leaves the note with no menu.
	if (Type == 1)
	{
		this.ContextMenuStrip = this.NotesMenu;
	}
	if (Type == 2)
	{
		this.ContextMenuStrip = this.RemindMenu;
	}
}
	
	
	/// <summary>
	/// Chooses what to draw from formtype: the full bitmap with title and message for 0, and only
	/// the matching strip bitmap with the title for 1, 2 and 3. The strip bitmaps must be supplied
	/// before the note first snaps to an edge, since they are drawn without a check.
	/// </summary>
	private void onPaint(object sender, PaintEventArgs e)
{
	// One brush for each colour, disposed at the end of the paint.
	SolidBrush titlebrush = new SolidBrush(this.titlecolor);
	SolidBrush bodybrush = new SolidBrush(this.bodycolor);
	if (this.formtype == 0)
	{
		e.Graphics.DrawImage(this.Bmp, 0, 0, this.Bmp.Width, this.Bmp.Height);
		e.Graphics.DrawString(this.title, this.titlefont, titlebrush, new RectangleF(3, 1, 270, 23));
		e.Graphics.DrawString(this.message, this.bodyfont, bodybrush, new RectangleF(3, 30, 298, 295));
	}
	if (this.formtype == 1)
	{
		StringFormat drawFormat = new StringFormat();
		// Vertical flow fits the title into the 21-pixel-wide side strip, starting below the
		// slanted end at y = 30.
		drawFormat.FormatFlags = StringFormatFlags.DirectionVertical;
		e.Graphics.DrawImage(this.BmpLeft, 0, 0, this.BmpLeft.Width, this.BmpLeft.Height);
		e.Graphics.DrawString(this.title, this.titlefont, titlebrush, new RectangleF(2, 30, 21, 295), drawFormat);
		drawFormat.Dispose();
	}
	if (this.formtype == 2)
	{
		e.Graphics.DrawImage(this.BmpTop, 0, 0, this.BmpTop.Width, this.BmpTop.Height);
		e.Graphics.DrawString(this.title, this.titlefont, titlebrush, new RectangleF(2, 2, 270, 22));
	}
	if (this.formtype == 3)
	{
		StringFormat drawFormat2 = new StringFormat();
		drawFormat2.FormatFlags = StringFormatFlags.DirectionVertical;
		e.Graphics.DrawImage(this.BmpRight, 0, 0, this.BmpRight.Width, this.BmpRight.Height);
		e.Graphics.DrawString(this.title, this.titlefont, titlebrush, new RectangleF(2, 30, 21, 295), drawFormat2);
		drawFormat2.Dispose();
	}
	titlebrush.Dispose();
	bodybrush.Dispose();
}
	 
	
	/// <summary>
	/// Only stores the bitmap; it is read on the next paint in the top-strip shape.
	/// </summary>
	public void AddTopImage(Bitmap bmp)
{
	this.BmpTop = bmp;
}
	 
	
	public void AddLeftImage(Bitmap bmp)
{
	this.BmpLeft = bmp;
}
	 
	
	public void AddRightImage(Bitmap bmp)
{
	this.BmpRight = bmp;
}
	 
	
	private void onDeactivate(object sender, EventArgs e)
{
	this.Opacity = 0.5;
}
	 
	
	private void onActivated(object sender, EventArgs e)
{
	this.Opacity = 1.0;
}
	 
	
	private void onMove(object sender, EventArgs e)
{
}
	 
	
	/// <summary>
	/// Reapplies the region of the current shape by clearing formtype first so the guard in the Set
	/// method passes. For example, 3 becomes 0 and SetRightForm sets 3 again, and the later checks
	/// then see 3, so at most one shape is applied. For 0 it sets 2 so that SetNormalForm's guard
	/// passes and returns it to 0.
	/// </summary>
	public void SetFormType()
{
	if (this.formtype == 2)
	{
		this.formtype = 0;
		this.SetTopForm();
	}
	if (this.formtype == 3)
	{
		this.formtype = 0;
		this.SetRightForm();
	}
	if (this.formtype == 1)
	{
		this.formtype = 0;
		this.SetLeftForm();
	}
	if (this.formtype == 0)
	{
		this.formtype = 2;
		this.SetNormalForm();
	}
}
	 
	
	/// <summary>
	/// Cuts the form to a 300 by 25 strip whose right end slants from (300,0) down to (275,25). The
	/// formtype guard skips rebuilding the region when the shape is already current, which matters
	/// because onMouseMove calls these methods on every move while dragging.
	/// </summary>
	private void SetTopForm()
{
	if (this.formtype != 2)
	{
		this.formtype = 2;
		System.Drawing.Drawing2D.GraphicsPath gp = new System.Drawing.Drawing2D.GraphicsPath();
		System.Drawing.Point[] points = new System.Drawing.Point[4];
		points[0].X = 0;
		points[0].Y = 0;
		points[1].X = 300;
		points[1].Y = 0;
		points[2].X = 275;
		points[2].Y = 25;
		points[3].X = 0;
		points[3].Y = 25;
		gp.AddPolygon(points);
		this.Region = new Region(gp);
		this.Invalidate();
	}
}
	 
	
	/// <summary>
	/// Keeps a 25-pixel-wide column with a slanted top-left end; the form stays 300 wide but is
	/// placed 25 pixels from the screen's right edge, so only this column shows.
	/// </summary>
	private void SetRightForm()
{
	if (this.formtype != 3)
	{
		this.formtype = 3;
		System.Drawing.Drawing2D.GraphicsPath gp = new System.Drawing.Drawing2D.GraphicsPath();
		System.Drawing.Point[] points = new System.Drawing.Point[5];
		points[0].X = 0;
		points[0].Y = 25;
		points[1].X = 0;
		points[1].Y = 297;
		points[2].X = 2;
		points[2].Y = 300;
		points[3].X = 25;
		points[3].Y = 300;
		points[4].X = 25;
		points[4].Y = 0;
		gp.AddPolygon(points);
		this.Region = new Region(gp);
		this.Invalidate();
	}
}
	 
	
	/// <summary>
	/// Left strip of 25 by 300 with the top-right corner cut diagonally down to (25,25).
	/// </summary>
	private void SetLeftForm()
{
	if (this.formtype != 1)
	{
		this.formtype = 1;
		System.Drawing.Drawing2D.GraphicsPath gp = new System.Drawing.Drawing2D.GraphicsPath();
		System.Drawing.Point[] points = new System.Drawing.Point[5];
		points[0].X = 0;
		points[0].Y = 0;
		points[1].X = 25;
		points[1].Y = 25;
		points[2].X = 25;
		points[2].Y = 297;
		points[3].X = 22;
		points[3].Y = 300;
		points[4].X = 0;
		points[4].Y = 300;
		gp.AddPolygon(points);
		this.Region = new Region(gp);
		this.Invalidate();
	}
}
	 
	
	/// <summary>
	/// Full 300 by 300 shape with the top-right corner cut from (275,0) to (300,25) and the other
	/// corners trimmed by 2 or 3 pixels.
	/// </summary>
	private void SetNormalForm()
{
	if (this.formtype != 0)
	{
		this.formtype = 0;
		System.Drawing.Drawing2D.GraphicsPath gp = new System.Drawing.Drawing2D.GraphicsPath();
		System.Drawing.Point[] points = new System.Drawing.Point[8];
		points[0].X = 0;
		points[0].Y = 2;
		points[1].X = 2;
		points[1].Y = 0;
		points[2].X = 275;
		points[2].Y = 0;
		points[3].X = 300;
		points[3].Y = 25;
		points[4].X = 300;
		points[4].Y = 297;
		points[5].X = 297;
		points[5].Y = 300;
		points[6].X = 2;
		points[6].Y = 300;
		points[7].X = 0;
		points[7].Y = 297;
		gp.AddPolygon(points);
		this.Region = new Region(gp);
		this.Invalidate();
	}
}
	 
	
	private void onResize(object sender, EventArgs e)
{
}
	 
	
	/// <summary>
	/// Records the press point in client coordinates so onMouseMove can keep the cursor on the same
	/// spot of the note while dragging.
	/// </summary>
	private void onMouseDown(object sender, MouseEventArgs e)
{
	this.mousepress = 1;
	this.formmousex = e.X;
	this.formmousey = e.Y;
}
	 
	
	private void onMouseUp(object sender, MouseEventArgs e)
{
	this.mousepress = 0;
}
	 
	
	/// <summary>
	/// Computes the new position as the current position plus the cursor's offset from the press
	/// point, clamps it to be non-negative, then picks a shape. The left check runs first and sets
	/// posx to 0, which makes the top check fail, so the left strip wins at the top-left corner.
	/// Example: Left 100, a press at X 10 and the cursor at X -85 give posx 5, which snaps to 0
	/// with a 25 by 300 left strip.
	/// </summary>
	private void onMouseMove(object sender, MouseEventArgs e)
{
	if (this.mousepress == 1)
	{
		int posx = this.Left + e.X - this.formmousex;
		int posy = this.Top + e.Y - this.formmousey;
		if (posx < 0)
		{
			posx = 0;
		}
		if (posy < 0)
		{
			posy = 0;
		}
		if (posx < 20)
		{
			posx = 0;
			if (this.Height != 300)
			{
				this.Height = 300;
			}
			if (this.Width != 25)
			{
				this.Width = 25;
			}
			this.SetLeftForm();
		}
		if (posy < 20 && posx > 19)
		{
			posy = 0;
			if (this.Height != 25)
			{
				this.Height = 25;
			}
			if (this.Width != 300)
			{
				this.Width = 300;
			}
			this.SetTopForm();
		}
		// The right-edge snap applies only below the top band, so the top strip wins at the
		// top-right corner. Afterwards posx equals the screen's right minus 25, which fails the
		// last check and keeps the right shape.
		if (posy > 19)
		{
			if (posx + this.Width > Screen.PrimaryScreen.Bounds.Right - 20)
			{
				System.Drawing.Rectangle resolution = System.Windows.Forms.Screen.PrimaryScreen.Bounds;
				posx = resolution.Right - 25;
				if (this.Height != 300)
				{
					this.Height = 300;
				}
				if (this.Width != 300)
				{
					this.Width = 300;
				}
				this.SetRightForm();
			}
		}
		// Away from all three edges the note returns to full size and the normal shape.
		if (posy > 19 && posx > 19 && posx < System.Windows.Forms.Screen.PrimaryScreen.Bounds.Right - 25)
		{
			if (this.Height != 300)
			{
				this.Height = 300;
			}
			if (this.Width != 300)
			{
				this.Width = 300;
			}
			this.SetNormalForm();
		}
		// The clamped or snapped coordinates are applied only after the size and region are set.
		this.Left = posx;
		this.Top = posy;
	}
}
	 
	
	/// <summary>
	/// Only raises UserClose with the note's ID; closing or removing the note is left to the
	/// subscriber.
	/// </summary>
	private void Close_Click(object sender, EventArgs e)
{
	NotesEventArgs f = new NotesEventArgs();
	f.id = this.ID_Notes;
	this.OnUserClose(f);
}
	 
	
	/// <summary>
	/// Opens the edit dialog with the current text and, only on OK, writes the new title and
	/// message back through the properties, which repaint, then raises UserEdit. The dialog is
	/// disposed either way.
	/// </summary>
	private void MenuEditNotes_Click(object sender, EventArgs e)
{
	EditNotes enotes = new EditNotes();
	enotes.Title = this.title;
	enotes.Message = this.message;
	if (enotes.ShowDialog() == DialogResult.OK)
	{
		this.Title = enotes.Title;
		this.Message = enotes.Message;
		NotesEventArgs f = new NotesEventArgs();
		f.id = this.ID_Notes;
		this.OnUserEdit(f);
	}
	enotes.Dispose();
}
	 
	
	/// <summary>
	/// Sends the current time plus one minute as the new reminder time; the other fixed wait items
	/// differ only in the offset.
	/// </summary>
	private void MenuRemindWait1min_Click(object sender, EventArgs e)
{
	NotesEventArgs f = new NotesEventArgs();
	f.id = this.ID_Notes;
	f.time = DateTime.Now.AddMinutes(1.0);
	this.OnUserNewTime(f);
}
	 
	
	private void MenuRemindWait5min_Click(object sender, EventArgs e)
{
	NotesEventArgs f = new NotesEventArgs();
	f.id = this.ID_Notes;
	f.time = DateTime.Now.AddMinutes(5.0);
	this.OnUserNewTime(f);
}
	 
	
	private void MenuRemindWait10min_Click(object sender, EventArgs e)
{
	NotesEventArgs f = new NotesEventArgs();
	f.id = this.ID_Notes;
	f.time = DateTime.Now.AddMinutes(10.0);
	this.OnUserNewTime(f);
}
	 
	
	private void MenuRemindWait30min_Click(object sender, EventArgs e)
{
	NotesEventArgs f = new NotesEventArgs();
	f.id = this.ID_Notes;
	f.time = DateTime.Now.AddMinutes(30.0);
	this.OnUserNewTime(f);
}
	 
	
	private void MenuRemindWait1hour_Click(object sender, EventArgs e)
{
	NotesEventArgs f = new NotesEventArgs();
	f.id = this.ID_Notes;
	f.time = DateTime.Now.AddHours(1.0);
	this.OnUserNewTime(f);
}
	 
	
	private void MenuRemindWait3hour_Click(object sender, EventArgs e)
{
	NotesEventArgs f = new NotesEventArgs();
	f.id = this.ID_Notes;
	f.time = DateTime.Now.AddHours(3.0);
	this.OnUserNewTime(f);
}
	 
	
	/// <summary>
	/// Sends the time chosen in the dialog only when it closes with OK; cancelling raises nothing.
	/// </summary>
	private void MenuRemindWaitNewTime_Click(object sender, EventArgs e)
{
	NewTimeRemind nd = new NewTimeRemind();
	if (nd.ShowDialog() == DialogResult.OK)
	{
		NotesEventArgs f = new NotesEventArgs();
		f.id = this.ID_Notes;
		f.time = nd.Time;
		this.OnUserNewTime(f);
	}
	nd.Dispose();
}
	
	
        string title;
	string message;
		
		
		/// <summary>
		/// Current shape: 0 normal, 1 left strip, 2 top strip, 3 right strip, with 100 only before
		/// the constructor's first SetNormalForm.
		/// </summary>
		public int formtype;
	int formmousex;
	int formmousey;
	/// <summary>
	/// Copied into every NotesEventArgs so subscribers know which note raised the event.
	/// </summary>
	int ID_Notes;

    
	/// <summary>
	/// 1 from any mouse-button press until its release; onMouseMove drags the note only while it is
	/// 1.
	/// </summary>
	int mousepress;

    
	Color titlecolor;

    
	Color bodycolor;
       
	Font titlefont;

    
	Font bodyfont;
	}
}
