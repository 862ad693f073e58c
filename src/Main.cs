/*
 * Keeps a notes and alarm program running in the system tray. A hidden form owns the tray icon,
 * whose menu creates sticky notes, timed reminders and ten preset quick notes and quick alarms. A
 * timer turns each due reminder into a note window and writes all state to base.bs beside the
 * executable. Three shared collections hold that state: NotesID marks which of 5000 slot numbers
 * are taken, AllNotes pairs each slot with its live Notes object, and remind holds the reminders
 * still waiting. The enable flag gates every creating action, and notes report closing and
 * rescheduling back through events that carry their slot number.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Diagnostics;
using System.Runtime.Serialization.Formatters.Binary;
using Microsoft.Win32; 

namespace BestNotes
{
    /// <summary>
    /// The form is also the About window, with a picture and an OK button, and stays hidden for
    /// most of the run. It lives for the whole run because it owns the timer, the tray icon and all
    /// note and reminder state.
    /// </summary>
    public class Main : Form
    {
        #region Form Default - Do Not Touch

        private System.Windows.Forms.Button button1;
        /// <summary>
        /// Container created in InitializeComponent that holds the timer and the tray menu. The
        /// constructor also adds the tray icon to it, and Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Enabled by the designer with no Interval set, so it ticks at the Windows Forms default
        /// of 100 ms and calls onTick on each tick.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        private PictureBox pictureBox1;
        /// <summary>
        /// The constructor sets icons on this menu by position. Its item order in
        /// InitializeComponent is Note, Quick Note, separator, Alarm, Quick Alarm, separator,
        /// Settings, About, separator, Exit, and reordering it means updating those indexes too.
        /// </summary>
        private ContextMenuStrip NotifyIconMenu;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripMenuItem toolStripMenuItem2;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem toolStripMenuItem4;
        private ToolStripMenuItem toolStripMenuItem3;
        private ToolStripMenuItem toolStripMenuItem5;
        private ToolStripMenuItem toolStripMenuItem6;
        private ToolStripSeparator toolStripSeparator2;
        /// <summary>
        /// Settings entry at the end of the Quick Note submenu; it opens the quick note editor and
        /// then rereads notes.bs.
        /// </summary>
        private ToolStripMenuItem settingsToolStripMenuItem1;
        /// <summary>
        /// Settings entry at the end of the Quick Alarm submenu; it opens the quick alarm editor
        /// and then rereads alarms.bs.
        /// </summary>
        private ToolStripMenuItem settingsToolStripMenuItem;
        /// <summary>
        /// emptyToolStripMenuItem10 through emptyToolStripMenuItem19 show the titles of quick note
        /// presets qn[0] to qn[9], in that order.
        /// </summary>
        private ToolStripMenuItem emptyToolStripMenuItem10;
        private ToolStripMenuItem emptyToolStripMenuItem11;
        private ToolStripMenuItem emptyToolStripMenuItem12;
        private ToolStripMenuItem emptyToolStripMenuItem13;
        private ToolStripMenuItem emptyToolStripMenuItem14;
        private ToolStripMenuItem emptyToolStripMenuItem15;
        private ToolStripMenuItem emptyToolStripMenuItem16;
        private ToolStripMenuItem emptyToolStripMenuItem17;
        private ToolStripMenuItem emptyToolStripMenuItem18;
        private ToolStripMenuItem emptyToolStripMenuItem19;
        /// <summary>
        /// emptyToolStripMenuItem and emptyToolStripMenuItem1 through emptyToolStripMenuItem9 show
        /// the titles of quick alarm presets qr[0] to qr[9]. The name without a number is slot 0.
        /// </summary>
        private ToolStripMenuItem emptyToolStripMenuItem;
        private ToolStripMenuItem emptyToolStripMenuItem1;
        private ToolStripMenuItem emptyToolStripMenuItem2;
        private ToolStripMenuItem emptyToolStripMenuItem3;
        private ToolStripMenuItem emptyToolStripMenuItem4;
        private ToolStripMenuItem emptyToolStripMenuItem5;
        private ToolStripMenuItem emptyToolStripMenuItem6;
        private ToolStripMenuItem emptyToolStripMenuItem7;
        private ToolStripMenuItem emptyToolStripMenuItem8;
        private ToolStripMenuItem emptyToolStripMenuItem9;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripSeparator toolStripSeparator5;
        /// <summary>
        /// Top-level Settings entry, which opens the general settings dialog and then reloads the
        /// options.
        /// </summary>
        private ToolStripMenuItem settingsToolStripMenuItem2;

        #endregion

        #region Attributes

        /// <summary>
        /// notes background picture
        /// </summary>
        private Bitmap bmp1;

        /// <summary>
        /// notes topBar picture
        /// </summary>
        private Bitmap bmp1Top;

        /// <summary>
        /// notes leftBar picture
        /// </summary>
        private Bitmap bmp1Left;

        /// <summary>
        /// notes rightBar picture
        /// </summary>
        private Bitmap bmp1Right;

        /// <summary>
        /// 1 aktiv, 0 inaktiv
        /// </summary>
        private int enable;

        /// <summary>
        /// notification in system tray
        /// </summary>
        private NotifyIcon notifyIcon;

        /// <summary>
        /// to show form if needed
        /// </summary>
        private int view;

        #endregion

        #region Variable

        /// <summary>
        /// array witch remember activetity from notes
        /// 0 => no activetity
        /// 1 => remind
        /// 2 => note
        /// </summary>
        private int[] NotesID = new int[5000];

        /// <summary>
        /// remind struct
        /// </summary>
        [Serializable]
        private struct  Remind
        {
	        /// <summary>
	        /// Compared with DateTime.Now on every enabled tick. Once it is earlier than the
	        /// current time, the reminder leaves the list and appears as a note.
	        /// </summary>
	        public DateTime Time;
	        public string Message;
	        /// <summary>
	        /// Title and Message are copied unchanged onto the note made when the reminder fires,
	        /// and copied back when a note is rescheduled.
	        /// </summary>
	        public string Title;
        };

        /// <summary>
        /// quick remind
        /// </summary>
        QuickRemind[] qr = new QuickRemind[10];

        /// <summary>
        /// quick notes
        /// </summary>
        QuickNote[] qn = new QuickNote[10];

        /// <summary>
        /// all remind
        /// </summary>
        private List<Remind> remind = new List<Remind>();

        /// <summary>
        /// all notes with remind
        /// </summary>
        [Serializable]
        private struct note
        {
            /// <summary>
            /// Slot number taken from NotesID. It is also the id given to the note, so events from
            /// that note can be matched back to this entry.
            /// </summary>
            public int ID;
            /// <summary>
            /// 1 for a note the user typed in, 2 for a note made from a reminder or a quick note
            /// preset. NotesID stores 2 and 1 respectively for those same two cases.
            /// </summary>
            public int type;
            /// <summary>
            /// The live note object. Save never writes it directly and copies its fields into a
            /// note2 instead.
            /// </summary>
            public Notes n;
        }

        /// <summary>
        /// Flat record that Save writes once per note and Load reads back. Its field order and
        /// types are part of the base.bs layout, so changing them leaves existing files unreadable
        /// from the first record on.
        /// </summary>
        [Serializable]
        private struct note2
        {
            public int ID;
            public int Type;
            public string Title;
            public string Message;
            /// <summary>
            /// Screen position read from the note's Left and Top at save time and applied again
            /// after the note is shown.
            /// </summary>
            public int x;
            public int y;
            /// <summary>
            /// Holds the note's formtype, which Load hands back to the note before calling
            /// SetFormType.
            /// </summary>
            public int view;
        }

        /// <summary>
        /// all notes
        /// </summary>
        private List<note> AllNotes = new List<note>();

        /// <summary>
        /// Fonts and colours for every note built from now on. The constructor fills in defaults,
        /// and LoadSettings may replace the whole object from settings.bs.
        /// </summary>
        private Options options = new Options();

        #endregion

        #region Main

        /// <summary>
        /// Main programm
        /// </summary>
        public Main()
        {  
            // Starts active. Only TrialExpected sets this to 0, and only an accepted code dialog
            // there sets it back to 1.
            enable = 1;
            // Marks all 5000 slots free before Load may replace the array with the saved one.
            for (int i = 0; i < 5000; i++)
            {
                NotesID[i] = 0;
            }

            /////////////////////////////////
            // Designing Stuff
            InitializeComponent();
            // These indexes follow the designer order, because they run before the items for
            // unregistered copies are inserted. Index 9 is Exit, 3 Alarm, 4 Quick Alarm, 0 Note, 1
            // Quick Note and 6 Settings. Each icon is an embedded resource found through this
            // type.
            NotifyIconMenu.Items[9].Image = new Icon(this.GetType(),
                     "Resource.ico3.ico").ToBitmap();

            NotifyIconMenu.Items[3].Image = new Icon(this.GetType(),
             "Resource.ico2.ico").ToBitmap();

            NotifyIconMenu.Items[4].Image = new Icon(this.GetType(),
             "Resource.ico8.ico").ToBitmap();

            NotifyIconMenu.Items[0].Image = new Icon(this.GetType(),
             "Resource.ico4.ico").ToBitmap();

            NotifyIconMenu.Items[1].Image = new Icon(this.GetType(),
             "Resource.ico8.ico").ToBitmap();

            NotifyIconMenu.Items[6].Image = new Icon(this.GetType(),
             "Resource.ico11.ico").ToBitmap();

            // All ten quick alarm entries share one icon.
            emptyToolStripMenuItem.Image = new Icon(this.GetType(),
             "Resource.ico9.ico").ToBitmap();

            emptyToolStripMenuItem1.Image = new Icon(this.GetType(),
             "Resource.ico9.ico").ToBitmap();

            emptyToolStripMenuItem2.Image = new Icon(this.GetType(),
             "Resource.ico9.ico").ToBitmap();

            emptyToolStripMenuItem3.Image = new Icon(this.GetType(),
             "Resource.ico9.ico").ToBitmap();

            emptyToolStripMenuItem4.Image = new Icon(this.GetType(),
             "Resource.ico9.ico").ToBitmap();

            emptyToolStripMenuItem5.Image = new Icon(this.GetType(),
             "Resource.ico9.ico").ToBitmap();

            emptyToolStripMenuItem6.Image = new Icon(this.GetType(),
             "Resource.ico9.ico").ToBitmap();

            emptyToolStripMenuItem7.Image = new Icon(this.GetType(),
             "Resource.ico9.ico").ToBitmap();

            emptyToolStripMenuItem8.Image = new Icon(this.GetType(),
             "Resource.ico9.ico").ToBitmap();

            emptyToolStripMenuItem9.Image = new Icon(this.GetType(),
             "Resource.ico9.ico").ToBitmap();

            // All ten quick note entries share one icon, which differs from the quick alarm icon.
            emptyToolStripMenuItem10.Image = new Icon(this.GetType(),
             "Resource.ico10.ico").ToBitmap();

            emptyToolStripMenuItem11.Image = new Icon(this.GetType(),
             "Resource.ico10.ico").ToBitmap();

            emptyToolStripMenuItem12.Image = new Icon(this.GetType(),
             "Resource.ico10.ico").ToBitmap();

            emptyToolStripMenuItem13.Image = new Icon(this.GetType(),
             "Resource.ico10.ico").ToBitmap();

            emptyToolStripMenuItem14.Image = new Icon(this.GetType(),
             "Resource.ico10.ico").ToBitmap();

            emptyToolStripMenuItem15.Image = new Icon(this.GetType(),
             "Resource.ico10.ico").ToBitmap();

            emptyToolStripMenuItem16.Image = new Icon(this.GetType(),
             "Resource.ico10.ico").ToBitmap();

            emptyToolStripMenuItem17.Image = new Icon(this.GetType(),
             "Resource.ico10.ico").ToBitmap();

            emptyToolStripMenuItem18.Image = new Icon(this.GetType(),
             "Resource.ico10.ico").ToBitmap();

            emptyToolStripMenuItem19.Image = new Icon(this.GetType(),
             "Resource.ico10.ico").ToBitmap();

            // The two submenu Settings entries reuse the icon given to the top-level Settings
            // entry.
            settingsToolStripMenuItem.Image = new Icon(this.GetType(),
             "Resource.ico11.ico").ToBitmap();

            settingsToolStripMenuItem1.Image = new Icon(this.GetType(),
            "Resource.ico11.ico").ToBitmap();
            //////////////////////////////////////


            //Load Settings For Trial Version
            Lic l = new Lic();
            // Run is called before the two queries below, which read its outcome.
            l.Run();

            // When the copy is not registered and the trial has run out, the trial dialog opens
            // here. That happens inside the constructor, before the tray icon exists.
            if (l.IsRegistered() == false && l.IsTrialExpected() == true)
            {
                TrialExpected();
            }

            // Unregistered copies get two extra entries and a separator, placed just before the
            // top-level Settings entry.
            if (l.IsRegistered() == false)
            {
                ToolStripMenuItem GetNow = 
                    new ToolStripMenuItem("GetNow",
                        new Icon(this.GetType(),
                            "Resource.ico5.ico").ToBitmap(), 
                                new System.EventHandler(GetNowClick));

                // Inserting at 6, then 7, then 8 gives GetNow, Enter Code, separator, Settings,
                // About, separator, Exit from index 6 onward. The menu then has 13 items instead
                // of 10.
                NotifyIconMenu.Items.Insert(6, GetNow);

                ToolStripMenuItem EnterCode =
                    new ToolStripMenuItem("Enter Code",null,
                    new System.EventHandler(EnterCodeClick));
                NotifyIconMenu.Items.Insert(7, EnterCode);

                ToolStripSeparator line = new ToolStripSeparator();
                NotifyIconMenu.Items.Insert(8, line);
            }

            // The value 2 tells onShow to hide the form the first time it is shown, so the About
            // window stays out of sight at start-up.
            view = 2;
            ShowInTaskbar = false; // No taskbar
            // These four bitmaps are loaded once, and the same instances are handed to every note
            // created later.
            bmp1 = new Bitmap(this.GetType(), "Resource.Notes1.bmp");
            bmp1Top = new Bitmap(this.GetType(), "Resource.Notes1Top.bmp");
            bmp1Left = new Bitmap(this.GetType(), "Resource.Notes1Left.bmp");
            bmp1Right = new Bitmap(this.GetType(), "Resource.Notes1Right.bmp");
            // The designer's container, which already holds the timer and the tray menu, also holds
            // the tray icon, so Dispose disposes all three and takes the icon out of the tray.
            notifyIcon = new NotifyIcon(components);
            // Mono's NotifyIcon(IContainer) does not add itself to the container; without this the
            // icon is never disposed and its finalizer hangs or crashes the process at exit.
            components.Add(notifyIcon);
            notifyIcon.Icon = new Icon(this.GetType(), "Resource.ico1.ICO");
            notifyIcon.ContextMenuStrip = NotifyIconMenu;
            // Double-clicking the tray icon does the same as the Note menu entry.
            notifyIcon.DoubleClick += new System.EventHandler(IconDoubleClick);
            notifyIcon.Text = "Best Notes";
            // Visible is set last, after the icon, menu, text and handler are in place.
            notifyIcon.Visible = true;

            // "Empty" is the marker the quick alarm handlers check to treat a slot as unused. Any
            // slot that alarms.bs does not supply keeps this marker.
            for (int i = 0; i < 10; i++)
            {
                qr[i].Title = "Empty";
            }
            LoadQuickRemind();
            // Menu labels are copied from the presets after loading, so an unused slot shows
            // Empty.
            emptyToolStripMenuItem.Text = qr[0].Title;
            emptyToolStripMenuItem1.Text = qr[1].Title;
            emptyToolStripMenuItem2.Text = qr[2].Title;
            emptyToolStripMenuItem3.Text = qr[3].Title;
            emptyToolStripMenuItem4.Text = qr[4].Title;
            emptyToolStripMenuItem5.Text = qr[5].Title;
            emptyToolStripMenuItem6.Text = qr[6].Title;
            emptyToolStripMenuItem7.Text = qr[7].Title;
            emptyToolStripMenuItem8.Text = qr[8].Title;
            emptyToolStripMenuItem9.Text = qr[9].Title;


            // Same marker for quick notes; only the slots that notes.bs supplies overwrite it.
            for (int i = 0; i < 10; i++)
            {
                qn[i].Title = "Empty";
            }
            LoadQuickNotes();
            emptyToolStripMenuItem10.Text = qn[0].Title;
            emptyToolStripMenuItem11.Text = qn[1].Title;
            emptyToolStripMenuItem12.Text = qn[2].Title;
            emptyToolStripMenuItem13.Text = qn[3].Title;
            emptyToolStripMenuItem14.Text = qn[4].Title;
            emptyToolStripMenuItem15.Text = qn[5].Title;
            emptyToolStripMenuItem16.Text = qn[6].Title;
            emptyToolStripMenuItem17.Text = qn[7].Title;
            emptyToolStripMenuItem18.Text = qn[8].Title;
            emptyToolStripMenuItem19.Text = qn[9].Title;


            // Defaults that stay in force when settings.bs is missing, unreadable or does not
            // start with the marker 1.
            options.TitleColor = Color.FromArgb(100,0,50);
            options.BodyColor = Color.FromArgb(50,0,100);
            options.TitleFont = new Font("Times New Roman",13, FontStyle.Bold | FontStyle.Italic);
            options.BodyFont = new Font("Arial",12);
            LoadSettings();
            // Runs after LoadSettings, so restored notes are built with the loaded fonts and
            // colours.
            Load(); //Load all notes
            // Runs on every start, so the autostart entry always points at the executable that is
            // currently running.
            AutoStartEnable();
        }

        /// <summary>
        /// No License ===> Plimus
        /// </summary>
        public void TrialExpected()
        {
            // Shows the notice, opens the purchase page in the default browser, then offers the
            // code dialog. enable is 0 while they are up, so the timer's ticks that run during
            // the dialogs at start-up neither fire reminders nor save over base.bs.
            enable = 0;
            MessageBox.Show("Trial Expected","Best Notes");
            Process.Start("https://www.plimus.com/jsp/buynow.jsp?contractId=CONTRACT_ID");
            EnterCode i = new EnterCode();
            // An OK result re-enables the program for this run, and the message asks for a
            // restart, which is when the licence check runs again.
            if (i.ShowDialog() == DialogResult.OK)
            {
                MessageBox.Show("Thanks you. Please Restart This Programm.");
                enable = 1;
            }
            else
            {
                // Any other result leaves the program disabled, so the next creating action opens
                // this dialog again.
                enable = 0;
            }
        }



        #endregion

        #region Startup

        public void AutoStartEnable()
        {
            // Writes under HKEY_CURRENT_USER, which every user may write, so a start without
            // administrator rights does not fail. A value under Run starts the program at this
            // user's logon.
            using (RegistryKey add = Registry.CurrentUser.OpenSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Run",true))
            {
                // Passing false makes DeleteValue do nothing when the value does not exist, as on
                // a first run. The value is then written fresh.
                add.DeleteValue("BestNotes",false);
                // Because ExecutablePath is stored, an executable that was moved is registered at
                // its new place on its next start.
                add.SetValue("BestNotes", Application.ExecutablePath);
                add.Close();
            }

        }

        #endregion

        #region MenuItems

        /// <summary>
        /// EnterCodeClick
        /// </summary>
        private void EnterCodeClick(Object Sender,EventArgs e)
        {
            // Opens the same code dialog as TrialExpected but leaves enable unchanged, so an
            // accepted code takes effect only after a restart.
            EnterCode i = new EnterCode();
            if (i.ShowDialog() == DialogResult.OK)
            {
                MessageBox.Show("Thanks you. Please Restart This Programm.");      
            }
        }

        /// <summary>
        /// GetNowClick
        /// </summary>
        private void GetNowClick(Object Sender, EventArgs e)
        {
            // Hands the purchase address to the shell, which opens it with the default handler for
            // web links.
            Process.Start("https://www.plimus.com/jsp/buynow.jsp?contractId=CONTRACT_ID");
        }

        /// <summary>
        /// AboutMenu
        /// </summary>
        private void AboutClick(Object Sender, EventArgs e)
        {
            // The value 1 keeps onShow from hiding the form, so the About window stays visible
            // until OK or a minimise hides it.
            view = 1;
            Show();
        }

        /// <summary>
        /// New Remind
        /// </summary>
        private void NewRemindClick(Object Sender, EventArgs e)
        {
            // While disabled, the click only reopens the trial dialog.
            if (enable == 1)
            {
                NewRemind remn = new NewRemind();
                if (remn.ShowDialog() == DialogResult.OK)
                {
                    // The reminder is only queued. onTick shows it once its time has passed, and
                    // the tick's Save writes it to base.bs meanwhile.
                    Remind re = new Remind();
                    re.Time = remn.Time;
                    re.Message = remn.Message;
                    re.Title = remn.Title;
                    remind.Add(re);
                }
            }
            else
            {
                TrialExpected();
            }
        }

        /// <summary>
        /// New Note
        /// </summary>
        private void NewNotesClick(Object Sender, EventArgs e)
        {
            if (enable == 1)
            {
                NewNotes nn = new NewNotes();
                if (nn.ShowDialog() == DialogResult.OK)
                {
                    // Linear search for the first free slot. Example: if NotesID starts 2, 1, 0,
                    // the loop moves i from 0 to 1 to 2 and stops because slot 2 holds 0, so that
                    // slot number becomes the note's ID.
                    int z = NotesID[0];
                    int i = 0;
                    while (z != 0 && i < 5000)
                    {
                        i++;
                        z = NotesID[i];
                    }
                    note newNote = new note();
                    newNote.ID = i;
                    // Type 1 marks a note the user made, while NotesID marks the same slot with 2.
                    newNote.type = 1;
                    NotesID[i] = 2;
                    // Built with the current fonts and colours, so a later settings change affects
                    // only notes created after it.
                    newNote.n = new Notes(bmp1, 1, i,options.TitleFont,options.BodyFont,options.TitleColor,options.BodyColor);
                    newNote.n.AddLeftImage(bmp1Left);
                    newNote.n.AddTopImage(bmp1Top);
                    newNote.n.AddRightImage(bmp1Right);
                    newNote.n.Title = nn.Title;
                    newNote.n.Message = nn.Message;
                    // All three events route back to this form by slot id. Without them, closing
                    // or rescheduling the note would leave its entry in AllNotes and it would keep
                    // being saved.
                    newNote.n.UserClose += new
                        EventHandler<NotesEventArgs>(n_UserClose);
                    newNote.n.UserEdit += new
                        EventHandler<NotesEventArgs>(n_UserEdit);
                    newNote.n.UserNewTime += new
                        EventHandler<NotesEventArgs>(n_UserNewTime);
                    // The note appears at once and reaches base.bs on the next enabled tick's
                    // Save.
                    newNote.n.Show();
                    AllNotes.Add(newNote);
                }
            }
            else
            {
                TrialExpected();
            }
        }

        /// <summary>
        /// Exit
        /// </summary>
        private void ExitMenuClick(Object Sender, EventArgs e)
        {
            // Only a Yes answer closes the form; No leaves the program running in the tray.
            if(MessageBox.Show("Close Best Notes?","Best Notes",
                MessageBoxButtons.YesNo,MessageBoxIcon.Question) 
                == DialogResult.Yes)
                Close();
        }

        #endregion

        #region Notification On Desktop

        /// <summary>
        /// Icon Double Click ==> Show NeWNote 
        /// </summary>
        private void IconDoubleClick(Object Sender, EventArgs e)
        {
            // Same steps as NewNotesClick, reached by double-clicking the tray icon instead of
            // through the menu.
            if (enable == 1)
            {
                NewNotes nn = new NewNotes();
                if (nn.ShowDialog() == DialogResult.OK)
                {
                    // First free slot, found the same way as in NewNotesClick.
                    int z = NotesID[0];
                    int i = 0;
                    while (z != 0 && i < 5000)
                    {
                        i++;
                        z = NotesID[i];
                    }
                    note newNote = new note();
                    newNote.ID = i;
                    // Type 1 and slot mark 2, as for a note made from the menu.
                    newNote.type = 1;
                    NotesID[i] = 2;
                    newNote.n = new Notes(bmp1, 1, i, options.TitleFont, options.BodyFont, options.TitleColor, options.BodyColor);
                    newNote.n.AddLeftImage(bmp1Left);
                    newNote.n.AddTopImage(bmp1Top);
                    newNote.n.AddRightImage(bmp1Right);
                    newNote.n.Title = nn.Title;
                    newNote.n.Message = nn.Message;
                    newNote.n.UserClose += new
                        EventHandler<NotesEventArgs>(n_UserClose);
                    newNote.n.UserEdit += new
                        EventHandler<NotesEventArgs>(n_UserEdit);
                    newNote.n.UserNewTime += new
                        EventHandler<NotesEventArgs>(n_UserNewTime);
                    newNote.n.Show();
                    // Tracked in AllNotes so the next Save includes it.
                    AllNotes.Add(newNote);
                }
            }
            else
            {
                TrialExpected();
            }
        }

        #endregion

        #region Form Default - Do Not Touch

        /// <summary>
        /// Wired to Paint but draws nothing; the picture box and the button paint themselves.
        /// </summary>
        private void onPaint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
        }
        /// <summary>
        /// OK on the About window hides it again and resets view.
        /// </summary>
        private void button1_Click(object sender, System.EventArgs e)
        {
            view = 0;
            this.Hide();
        }
        /// <summary>
        /// Builds a Region from every pixel whose red, green and blue values differ from
        /// transparentColor; alpha is ignored. Each kept pixel adds its own 1 by 1 rectangle, so a
        /// 10 by 10 bitmap with 3 matching pixels adds 97 rectangles. The work grows with width
        /// times height through GetPixel.
        /// </summary>
        private Region RegionFromBitmap(Bitmap bitmap, Color transparentColor)
        {
            GraphicsPath graphicsPath = new GraphicsPath();

            for (int x = 0; x < bitmap.Width; ++x)
            {
                for (int y = 0; y < bitmap.Height; ++y)
                {
                    Color pixelColor = bitmap.GetPixel(x, y);

                    // A pixel is kept when any one of its three channels differs, so only an exact
                    // RGB match is left out of the region.
                    if (pixelColor.R != transparentColor.R ||
                       pixelColor.G != transparentColor.G ||
                       pixelColor.B != transparentColor.B)
                    {
                        graphicsPath.AddRectangle(new Rectangle(x, y, 1, 1));
                    }
                }
            }

            // The path of single-pixel rectangles becomes one new Region, which is handed to the
            // caller.
            Region region = new Region(graphicsPath);

            return region;
        }
        /// <summary>
        /// Only the first Shown event after the constructor sees view 2, so only that one hides the
        /// form and sets view to 0. AboutClick sets view to 1, so later showings stay visible.
        /// </summary>
        private void onShow(object sender, System.EventArgs e)
        {
            if (view == 2)
            {
                this.Hide();
                view = 0;
            }
        }
        protected override void WndProc(ref Message m)
        {
            // A system minimise request, for example from the window's system menu, is turned into
            // a hide. The message is not passed on in that case.
            if (m.Msg == 0x0112) // WM_SYSCOMMAND
            {
                if (m.WParam == new IntPtr(0xF020)) // SC_MINIMIZE
                {
                    Hide();
                    view = 0;                   
                    return;
                }
            }
            // Every other message goes through the normal Form handling.
            base.WndProc(ref m);
        }

        #endregion

        #region Main Programm

        /// <summary>
        /// OnTick ==> if Activetity then Test Remind
        /// </summary>
        private void onTick(object sender, System.EventArgs e)
        {
            // While disabled, a tick does nothing, not even the save.
            if (enable == 1)
            {
                for (int i = 0; i < remind.Count; i++)
                {
                    // The test is strictly earlier than now, so a reminder fires on the first tick
                    // after its time.
                    if (remind[i].Time < DateTime.Now)
                    {
                        // First free slot for the note that replaces the reminder, found by the
                        // same search used for new notes.
                        int z = NotesID[0];
                        int j = 0;
                        while (z != 0 && j < 5000)
                        {
                            j++;
                            z = NotesID[j];
                        }
                        note newNote = new note();
                        newNote.ID = j;
                        // Reminder notes get type 2 and slot mark 1.
                        newNote.type = 2;
                        NotesID[j] = 1;
                        // The reminder is copied out before RemoveAt drops it from the list, and
                        // its title and message move onto the new note.
                        Remind rem = remind[i];
                        remind.RemoveAt(i);
                        // Built with the options in force when the reminder fires, not those in
                        // force when it was set.
                        newNote.n = new Notes(bmp1, 2, j, options.TitleFont, options.BodyFont, options.TitleColor, options.BodyColor);
                        newNote.n.AddLeftImage(bmp1Left);
                        newNote.n.AddTopImage(bmp1Top);
                        newNote.n.AddRightImage(bmp1Right);
                        newNote.n.Title = rem.Title;
                        newNote.n.Message = rem.Message;
                        newNote.n.UserClose += new
                            EventHandler<NotesEventArgs>(n_UserClose);
                        newNote.n.UserEdit += new
                            EventHandler<NotesEventArgs>(n_UserEdit);
                        newNote.n.UserNewTime += new
                            EventHandler<NotesEventArgs>(n_UserNewTime);
                        // The note opens on screen by itself, which is how a due reminder becomes
                        // visible to the user.
                        newNote.n.Show();
                        AllNotes.Add(newNote);
                    }
                }
                // Saves on every enabled tick, whether or not anything changed, so moves and edits
                // of open notes reach base.bs within one tick.
                Save();
            }
        }

        /// <summary>
        /// Note Close
        /// </summary>
        private void n_UserClose(object sender, NotesEventArgs e)
        {
            // e.id is the slot number the note received when it was built. A matching entry frees
            // its slot, closes the note and leaves AllNotes.
            int z = e.id;
            for (int i = 0; i < AllNotes.Count; i++)
            {
                if (AllNotes[i].ID == z)
                {
                    // Freeing the slot lets the next new note reuse this number.
                    NotesID[z] = 0;
                    AllNotes[i].n.Close();
                    // With the entry gone from AllNotes, the next Save leaves this note out of
                    // base.bs.
                    AllNotes.RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// Note Edit
        /// </summary>
        private void n_UserEdit(object sender, NotesEventArgs e)
        {
            if (enable == 1)
            {
                int z = e.id;
                for (int i = 0; i < AllNotes.Count; i++)
                {
                    if (AllNotes[i].ID == z)
                    {

                    }
                }
            }
        }

        /// <summary>
        /// Note New Time ==> transformt to remind
        /// </summary>
        private void n_UserNewTime(object sender, NotesEventArgs e)
        {
            // Turns a shown note back into a waiting reminder, but only while enabled. The note
            // disappears until e.time has passed.
            if (enable == 1)
            {
                int z = e.id;
                for (int i = 0; i < AllNotes.Count; i++)
                {
                    if (AllNotes[i].ID == z)
                    {
                        Remind rem = new Remind();
                        // e.time comes from the note, and the reminder fires on the first enabled
                        // tick after it.
                        rem.Time = e.time;
                        // Title and message are read from the note before it is closed.
                        rem.Message = AllNotes[i].n.Message;
                        rem.Title = AllNotes[i].n.Title;
                        remind.Add(rem);
                        // The slot is freed. When the reminder fires later it takes whatever slot
                        // is free then, which may be a different number.
                        NotesID[z] = 0;
                        AllNotes[i].n.Close();
                        // Removing the note from AllNotes after adding it to remind means the next
                        // Save stores it as a reminder and not as a note.
                        AllNotes.RemoveAt(i);
                    }
                }
            }
        }

        #endregion

        #region File

        /// <summary>
        /// Save all notes with remind
        /// </summary>
        private void Save()
        {
            // Format marker written first; Load reads nothing further unless it finds 1.
            int id = 1;
            // dir is the executable's folder with its closing separator, whatever the file is
            // named. Example: C:\Tools\BestNotes.exe gives index 9 and dir C:\Tools\.
            int i = Application.ExecutablePath.LastIndexOf(Path.DirectorySeparatorChar) + 1;
            string dir = Application.ExecutablePath.Substring(0, i);
            // FileMode.Create truncates an existing base.bs, so each save replaces the whole file.
            FileStream fs = new FileStream(dir+"base.bs", FileMode.Create);
            // The finally closes the stream also when a write fails, so later saves and loads
            // can open base.bs.
            try
            {
                BinaryFormatter bs = new BinaryFormatter();
                // Write order is marker, the 5000-entry NotesID array, the remind list, the note
                // count, then one note2 per note. Load reads in the same order, so the two methods
                // must change together.
                bs.Serialize(fs,id);
                bs.Serialize(fs, NotesID);
                bs.Serialize(fs, remind);
                // The count tells Load how many note2 records follow.
                bs.Serialize(fs, AllNotes.Count);
                for (int j = 0; j < AllNotes.Count; j++)
                {
                    // Only plain values are copied here, because the Notes object itself is not
                    // written.
                    note2 n;
                    n.Type = AllNotes[j].type;
                    n.ID = AllNotes[j].ID;
                    n.Title = AllNotes[j].n.Title;
                    n.Message = AllNotes[j].n.Message;
                    // Current screen position, so notes reopen where the user left them.
                    n.x = AllNotes[j].n.Left;
                    n.y = AllNotes[j].n.Top;
                    // formtype is stored in the note2 field named view.
                    n.view = AllNotes[j].n.formtype;
                    bs.Serialize(fs, n);
                }
            }
            finally
            {
                fs.Close();
            }
        }

        /// <summary>
        /// Load all notes with remind
        /// </summary>
        private void Load()
        {
            // Any failure is swallowed, including a missing base.bs on first run. The program then
            // starts with whatever was read before the failure. Notes already recreated stay open.
            // The catch closes the stream, so the next Save can recreate base.bs.
            FileStream fs = null;
            try
            {
                int id = 0;
                int i = Application.ExecutablePath.LastIndexOf(Path.DirectorySeparatorChar) + 1;
                string dir = Application.ExecutablePath.Substring(0, i);
                fs = new FileStream(dir+"base.bs", FileMode.Open);
                BinaryFormatter bs = new BinaryFormatter();
                // If the file does not start with 1, it is closed without further reads, which
                // leaves the fresh NotesID array and an empty reminder list.
                id = (int)bs.Deserialize(fs);
                if (id == 1)
                {
                    // Replaces the slot table and the reminder list whole, so the saved notes' IDs
                    // match the slots marked in the restored table.
                    NotesID = (int[])bs.Deserialize(fs);
                    remind = (List<Remind>)bs.Deserialize(fs);
                    // Number of note2 records that follow.
                    int j = (int)bs.Deserialize(fs);
                    for (int z = 0; z < j; z++)
                    {
                        note2 n = (note2)bs.Deserialize(fs);
                        note newNote = new note();
                        newNote.ID = n.ID;
                        newNote.type = n.Type;
                        // Rebuilt with the saved type and ID and with the options that
                        // LoadSettings has just read.
                        newNote.n = new Notes(bmp1, newNote.type, newNote.ID,options.TitleFont, options.BodyFont, options.TitleColor, options.BodyColor);
                        newNote.n.AddLeftImage(bmp1Left);
                        newNote.n.AddTopImage(bmp1Top);
                        newNote.n.AddRightImage(bmp1Right);
                        newNote.n.Title = n.Title;
                        newNote.n.Message = n.Message;
                        newNote.n.UserClose += new
                            EventHandler<NotesEventArgs>(n_UserClose);
                        newNote.n.UserEdit += new
                            EventHandler<NotesEventArgs>(n_UserEdit);
                        newNote.n.UserNewTime += new
                            EventHandler<NotesEventArgs>(n_UserNewTime);
                        // Left and Top are set after Show, so the note is moved to its saved place
                        // once it is on screen.
                        newNote.n.Show();
                        newNote.n.Left = n.x;
                        newNote.n.Top = n.y;
                        // formtype is restored before SetFormType, which applies it to the shown
                        // note.
                        newNote.n.formtype = n.view;
                        newNote.n.SetFormType();
                        // Each note is added as soon as it is built. If a later record fails to
                        // read, the notes added so far are the ones the next Save writes back.
                        AllNotes.Add(newNote);
                    }
                }
                // Closing here frees base.bs for the Save that the timer runs next.
                fs.Close();
            }
            catch 
            {
                if (fs != null)
                {
                    fs.Close();
                }
            }
        }

        #endregion

        #region Settings

        private void settingsToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            // After the general settings dialog closes, settings.bs is read again. Open notes keep
            // the fonts and colours they were built with, and only new notes use the reloaded
            // ones.
            Settings se = new Settings();
            se.ShowDialog();

            LoadSettings();
        }

        private void settingsToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // After the quick note editor closes, notes.bs is read again and the ten labels are
            // refreshed.
            SettingsNote sn = new SettingsNote();
            sn.ShowDialog();
            // Titles are not reset to Empty first, so a slot that a failed reload does not reach
            // keeps its previous title.
            LoadQuickNotes();
            emptyToolStripMenuItem10.Text = qn[0].Title;
            emptyToolStripMenuItem11.Text = qn[1].Title;
            emptyToolStripMenuItem12.Text = qn[2].Title;
            emptyToolStripMenuItem13.Text = qn[3].Title;
            emptyToolStripMenuItem14.Text = qn[4].Title;
            emptyToolStripMenuItem15.Text = qn[5].Title;
            emptyToolStripMenuItem16.Text = qn[6].Title;
            emptyToolStripMenuItem17.Text = qn[7].Title;
            emptyToolStripMenuItem18.Text = qn[8].Title;
            emptyToolStripMenuItem19.Text = qn[9].Title;
        }

        private void settingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same for quick alarms: alarms.bs is read again after the editor closes, and the ten
            // entries are relabelled.
            SettingsRemind sr = new SettingsRemind();
            sr.ShowDialog();
            LoadQuickRemind();
            emptyToolStripMenuItem.Text = qr[0].Title;
            emptyToolStripMenuItem1.Text = qr[1].Title;
            emptyToolStripMenuItem2.Text = qr[2].Title;
            emptyToolStripMenuItem3.Text = qr[3].Title;
            emptyToolStripMenuItem4.Text = qr[4].Title;
            emptyToolStripMenuItem5.Text = qr[5].Title;
            emptyToolStripMenuItem6.Text = qr[6].Title;
            emptyToolStripMenuItem7.Text = qr[7].Title;
            emptyToolStripMenuItem8.Text = qr[8].Title;
            emptyToolStripMenuItem9.Text = qr[9].Title;
        }

        private void LoadQuickRemind()
        {
            // alarms.bs holds the marker 1 followed by exactly ten QuickRemind values. Any
            // failure, including a missing file, is swallowed and the stream is closed.
            int id = 0;
            FileStream fs = null;
            try
            {
                int i = Application.ExecutablePath.LastIndexOf(Path.DirectorySeparatorChar) + 1;
                string dir = Application.ExecutablePath.Substring(0, i);
                fs = new FileStream(dir + "alarms.bs", FileMode.Open);
                BinaryFormatter bs = new BinaryFormatter();
                id = (int)bs.Deserialize(fs);
                if (id == 1)
                {
                    for (int j = 0; j < 10; j++)
                    {
                        // Slots are replaced one by one. A file that ends after four values leaves
                        // qr[0] to qr[3] loaded and the other slots as they were.
                        qr[j] = (QuickRemind)bs.Deserialize(fs);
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
            
        }

        /// <summary>
        /// Queues a reminder from quick alarm preset qr[0] when that slot is in use and the program
        /// is enabled. The reminder's time depends on the preset's Type.
        /// </summary>
        private void emptyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The & operator evaluates both sides; the test passes only when the slot is not
            // marked Empty and enable is 1.
            if (qr[0].Title != "Empty" & enable == 1)
            {
                Remind rem = new Remind();
                rem.Message = qr[0].Message;
                rem.Title = qr[0].Title;

                // Type 1 uses the preset's stored moment as it is.
                if (qr[0].Type == 1)
                {
                    rem.Time = qr[0].Time;
                }

                // Type 2 means today at the preset's time of day. Adding Year - 1 years, Month - 1
                // months and Day - 1 days to the zero DateTime gives today's midnight, then the
                // preset's hour, minute and second are added. A preset of 07:30:00 gives today at
                // 07:30:00, and if that has passed, the next tick fires it.
                if (qr[0].Type == 2)
                {
                    rem.Time = new DateTime();
                    rem.Time = rem.Time.AddYears(DateTime.Now.Year - 1);
                    rem.Time = rem.Time.AddMonths(DateTime.Now.Month - 1);
                    rem.Time = rem.Time.AddDays(DateTime.Now.Day - 1);
                    rem.Time = rem.Time.AddHours(qr[0].Time.Hour);
                    rem.Time = rem.Time.AddMinutes(qr[0].Time.Minute);
                    rem.Time = rem.Time.AddSeconds(qr[0].Time.Second);
                }
                // Type 3 treats the preset's time of day as a delay from now, so a preset of
                // 01:15:00 fires an hour and a quarter after the click.
                if (qr[0].Type == 3)
                {
                    rem.Time = DateTime.Now;
                    rem.Time = rem.Time.AddHours(qr[0].Time.Hour);
                    rem.Time = rem.Time.AddMinutes(qr[0].Time.Minute);
                    rem.Time = rem.Time.AddSeconds(qr[0].Time.Second);
                }
                // Any other Type leaves Time at the zero DateTime, which is already past, so the
                // next enabled tick shows the reminder at once.
                remind.Add(rem);
            }
            else if (enable == 0)
            {
                TrialExpected();
            }
        }

        /// <summary>
        /// Queues a reminder from quick alarm preset qr[1], the second submenu entry, under the
        /// same Type rules as slot 0.
        /// </summary>
        private void emptyToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (qr[1].Title != "Empty" & enable == 1)
            {
                Remind rem = new Remind();
                rem.Message = qr[1].Message;
                rem.Title = qr[1].Title;

                if (qr[1].Type == 1)
                {
                    rem.Time = qr[1].Time;
                }

                // Type 2 example for this slot: a preset of 18:00:00 gives today at 18:00:00.
                if (qr[1].Type == 2)
                {
                    rem.Time = new DateTime();
                    rem.Time = rem.Time.AddYears(DateTime.Now.Year - 1);
                    rem.Time = rem.Time.AddMonths(DateTime.Now.Month - 1);
                    rem.Time = rem.Time.AddDays(DateTime.Now.Day - 1);
                    rem.Time = rem.Time.AddHours(qr[1].Time.Hour);
                    rem.Time = rem.Time.AddMinutes(qr[1].Time.Minute);
                    rem.Time = rem.Time.AddSeconds(qr[1].Time.Second);
                }
                // Type 3 example for this slot: a preset of 00:10:00 fires ten minutes after the
                // click.
                if (qr[1].Type == 3)
                {
                    rem.Time = DateTime.Now;
                    rem.Time = rem.Time.AddHours(qr[1].Time.Hour);
                    rem.Time = rem.Time.AddMinutes(qr[1].Time.Minute);
                    rem.Time = rem.Time.AddSeconds(qr[1].Time.Second);
                }
                remind.Add(rem);
            }
            else if (enable == 0)
            {
                TrialExpected();
            }
        }

        /// <summary>
        /// Queues a reminder from preset qr[2], the third Quick Alarm entry, under the same rules
        /// as slot 0.
        /// </summary>
        private void emptyToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            if (qr[2].Title != "Empty" & enable == 1)
            {
                Remind rem = new Remind();
                rem.Message = qr[2].Message;
                rem.Title = qr[2].Title;

                if (qr[2].Type == 1)
                {
                    rem.Time = qr[2].Time;
                }

                if (qr[2].Type == 2)
                {
                    rem.Time = new DateTime();
                    rem.Time = rem.Time.AddYears(DateTime.Now.Year - 1);
                    rem.Time = rem.Time.AddMonths(DateTime.Now.Month - 1);
                    rem.Time = rem.Time.AddDays(DateTime.Now.Day - 1);
                    rem.Time = rem.Time.AddHours(qr[2].Time.Hour);
                    rem.Time = rem.Time.AddMinutes(qr[2].Time.Minute);
                    rem.Time = rem.Time.AddSeconds(qr[2].Time.Second);
                }
                // With Type 3, a preset of 02:00:30 gives now plus two hours and thirty seconds.
                if (qr[2].Type == 3)
                {
                    rem.Time = DateTime.Now;
                    rem.Time = rem.Time.AddHours(qr[2].Time.Hour);
                    rem.Time = rem.Time.AddMinutes(qr[2].Time.Minute);
                    rem.Time = rem.Time.AddSeconds(qr[2].Time.Second);
                }
                remind.Add(rem);
            }
            else if (enable == 0)
            {
                TrialExpected();
            }
        }

        /// <summary>
        /// Queues a reminder from preset qr[3], the fourth Quick Alarm entry, under the same rules
        /// as slot 0.
        /// </summary>
        private void emptyToolStripMenuItem3_Click(object sender, EventArgs e)
        {
            if (qr[3].Title != "Empty" & enable == 1)
            {
                Remind rem = new Remind();
                rem.Message = qr[3].Message;
                rem.Title = qr[3].Title;

                if (qr[3].Type == 1)
                {
                    rem.Time = qr[3].Time;
                }

                // Today's midnight is built first, so the preset's date part is ignored and only
                // its hour, minute and second count.
                if (qr[3].Type == 2)
                {
                    rem.Time = new DateTime();
                    rem.Time = rem.Time.AddYears(DateTime.Now.Year - 1);
                    rem.Time = rem.Time.AddMonths(DateTime.Now.Month - 1);
                    rem.Time = rem.Time.AddDays(DateTime.Now.Day - 1);
                    rem.Time = rem.Time.AddHours(qr[3].Time.Hour);
                    rem.Time = rem.Time.AddMinutes(qr[3].Time.Minute);
                    rem.Time = rem.Time.AddSeconds(qr[3].Time.Second);
                }
                if (qr[3].Type == 3)
                {
                    rem.Time = DateTime.Now;
                    rem.Time = rem.Time.AddHours(qr[3].Time.Hour);
                    rem.Time = rem.Time.AddMinutes(qr[3].Time.Minute);
                    rem.Time = rem.Time.AddSeconds(qr[3].Time.Second);
                }
                remind.Add(rem);
            }
            else if (enable == 0)
            {
                TrialExpected();
            }
        }

        /// <summary>
        /// Queues a reminder from preset qr[4], the fifth Quick Alarm entry, under the same rules
        /// as slot 0.
        /// </summary>
        private void emptyToolStripMenuItem4_Click(object sender, EventArgs e)
        {
            if (qr[4].Title != "Empty" & enable == 1)
            {
                Remind rem = new Remind();
                rem.Message = qr[4].Message;
                rem.Title = qr[4].Title;

                // Type 1 keeps the preset's full date and time, so a moment that has already
                // passed fires on the next enabled tick.
                if (qr[4].Type == 1)
                {
                    rem.Time = qr[4].Time;
                }

                if (qr[4].Type == 2)
                {
                    rem.Time = new DateTime();
                    rem.Time = rem.Time.AddYears(DateTime.Now.Year - 1);
                    rem.Time = rem.Time.AddMonths(DateTime.Now.Month - 1);
                    rem.Time = rem.Time.AddDays(DateTime.Now.Day - 1);
                    rem.Time = rem.Time.AddHours(qr[4].Time.Hour);
                    rem.Time = rem.Time.AddMinutes(qr[4].Time.Minute);
                    rem.Time = rem.Time.AddSeconds(qr[4].Time.Second);
                }
                if (qr[4].Type == 3)
                {
                    rem.Time = DateTime.Now;
                    rem.Time = rem.Time.AddHours(qr[4].Time.Hour);
                    rem.Time = rem.Time.AddMinutes(qr[4].Time.Minute);
                    rem.Time = rem.Time.AddSeconds(qr[4].Time.Second);
                }
                remind.Add(rem);
            }
            else if (enable == 0)
            {
                TrialExpected();
            }
        }

        /// <summary>
        /// Queues a reminder from preset qr[5], the sixth Quick Alarm entry, under the same rules
        /// as slot 0.
        /// </summary>
        private void emptyToolStripMenuItem5_Click(object sender, EventArgs e)
        {
            if (qr[5].Title != "Empty" & enable == 1)
            {
                Remind rem = new Remind();
                rem.Message = qr[5].Message;
                rem.Title = qr[5].Title;

                if (qr[5].Type == 1)
                {
                    rem.Time = qr[5].Time;
                }

                if (qr[5].Type == 2)
                {
                    rem.Time = new DateTime();
                    rem.Time = rem.Time.AddYears(DateTime.Now.Year - 1);
                    rem.Time = rem.Time.AddMonths(DateTime.Now.Month - 1);
                    rem.Time = rem.Time.AddDays(DateTime.Now.Day - 1);
                    rem.Time = rem.Time.AddHours(qr[5].Time.Hour);
                    rem.Time = rem.Time.AddMinutes(qr[5].Time.Minute);
                    rem.Time = rem.Time.AddSeconds(qr[5].Time.Second);
                }
                // Type 3 ignores the preset's date and uses only its hour, minute and second, so
                // 23:59:59 is the longest delay a preset can give.
                if (qr[5].Type == 3)
                {
                    rem.Time = DateTime.Now;
                    rem.Time = rem.Time.AddHours(qr[5].Time.Hour);
                    rem.Time = rem.Time.AddMinutes(qr[5].Time.Minute);
                    rem.Time = rem.Time.AddSeconds(qr[5].Time.Second);
                }
                remind.Add(rem);
            }
            else if (enable == 0)
            {
                TrialExpected();
            }
        }

        /// <summary>
        /// Queues a reminder from preset qr[6], the seventh Quick Alarm entry, under the same rules
        /// as slot 0.
        /// </summary>
        private void emptyToolStripMenuItem6_Click(object sender, EventArgs e)
        {
            if (qr[6].Title != "Empty" & enable == 1)
            {
                Remind rem = new Remind();
                rem.Message = qr[6].Message;
                rem.Title = qr[6].Title;

                if (qr[6].Type == 1)
                {
                    rem.Time = qr[6].Time;
                }

                if (qr[6].Type == 2)
                {
                    rem.Time = new DateTime();
                    rem.Time = rem.Time.AddYears(DateTime.Now.Year - 1);
                    rem.Time = rem.Time.AddMonths(DateTime.Now.Month - 1);
                    rem.Time = rem.Time.AddDays(DateTime.Now.Day - 1);
                    rem.Time = rem.Time.AddHours(qr[6].Time.Hour);
                    rem.Time = rem.Time.AddMinutes(qr[6].Time.Minute);
                    rem.Time = rem.Time.AddSeconds(qr[6].Time.Second);
                }
                if (qr[6].Type == 3)
                {
                    rem.Time = DateTime.Now;
                    rem.Time = rem.Time.AddHours(qr[6].Time.Hour);
                    rem.Time = rem.Time.AddMinutes(qr[6].Time.Minute);
                    rem.Time = rem.Time.AddSeconds(qr[6].Time.Second);
                }
                remind.Add(rem);
            }
            else if (enable == 0)
            {
                TrialExpected();
            }
        }

        /// <summary>
        /// Queues a reminder from preset qr[7], the eighth Quick Alarm entry, under the same rules
        /// as slot 0.
        /// </summary>
        private void emptyToolStripMenuItem7_Click(object sender, EventArgs e)
        {
            if (qr[7].Title != "Empty" & enable == 1)
            {
                Remind rem = new Remind();
                rem.Message = qr[7].Message;
                rem.Title = qr[7].Title;

                if (qr[7].Type == 1)
                {
                    rem.Time = qr[7].Time;
                }

                if (qr[7].Type == 2)
                {
                    rem.Time = new DateTime();
                    rem.Time = rem.Time.AddYears(DateTime.Now.Year - 1);
                    rem.Time = rem.Time.AddMonths(DateTime.Now.Month - 1);
                    rem.Time = rem.Time.AddDays(DateTime.Now.Day - 1);
                    rem.Time = rem.Time.AddHours(qr[7].Time.Hour);
                    rem.Time = rem.Time.AddMinutes(qr[7].Time.Minute);
                    rem.Time = rem.Time.AddSeconds(qr[7].Time.Second);
                }
                if (qr[7].Type == 3)
                {
                    rem.Time = DateTime.Now;
                    rem.Time = rem.Time.AddHours(qr[7].Time.Hour);
                    rem.Time = rem.Time.AddMinutes(qr[7].Time.Minute);
                    rem.Time = rem.Time.AddSeconds(qr[7].Time.Second);
                }
                remind.Add(rem);
            }
            else if (enable == 0)
            {
                TrialExpected();
            }
        }

        /// <summary>
        /// Queues a reminder from preset qr[8], the ninth Quick Alarm entry, under the same rules
        /// as slot 0.
        /// </summary>
        private void emptyToolStripMenuItem8_Click(object sender, EventArgs e)
        {
            if (qr[8].Title != "Empty" & enable == 1)
            {
                Remind rem = new Remind();
                rem.Message = qr[8].Message;
                rem.Title = qr[8].Title;

                if (qr[8].Type == 1)
                {
                    rem.Time = qr[8].Time;
                }

                if (qr[8].Type == 2)
                {
                    rem.Time = new DateTime();
                    rem.Time = rem.Time.AddYears(DateTime.Now.Year - 1);
                    rem.Time = rem.Time.AddMonths(DateTime.Now.Month - 1);
                    rem.Time = rem.Time.AddDays(DateTime.Now.Day - 1);
                    rem.Time = rem.Time.AddHours(qr[8].Time.Hour);
                    rem.Time = rem.Time.AddMinutes(qr[8].Time.Minute);
                    rem.Time = rem.Time.AddSeconds(qr[8].Time.Second);
                }
                if (qr[8].Type == 3)
                {
                    rem.Time = DateTime.Now;
                    rem.Time = rem.Time.AddHours(qr[8].Time.Hour);
                    rem.Time = rem.Time.AddMinutes(qr[8].Time.Minute);
                    rem.Time = rem.Time.AddSeconds(qr[8].Time.Second);
                }
                remind.Add(rem);
            }
            else if (enable == 0)
            {
                TrialExpected();
            }
        }

        /// <summary>
        /// Queues a reminder from preset qr[9], the last entry before the submenu's separator,
        /// under the same rules as slot 0.
        /// </summary>
        private void emptyToolStripMenuItem9_Click(object sender, EventArgs e)
        {
            if (qr[9].Title != "Empty" & enable == 1)
            {
                Remind rem = new Remind();
                rem.Message = qr[9].Message;
                rem.Title = qr[9].Title;

                if (qr[9].Type == 1)
                {
                    rem.Time = qr[9].Time;
                }

                if (qr[9].Type == 2)
                {
                    rem.Time = new DateTime();
                    rem.Time = rem.Time.AddYears(DateTime.Now.Year - 1);
                    rem.Time = rem.Time.AddMonths(DateTime.Now.Month - 1);
                    rem.Time = rem.Time.AddDays(DateTime.Now.Day - 1);
                    rem.Time = rem.Time.AddHours(qr[9].Time.Hour);
                    rem.Time = rem.Time.AddMinutes(qr[9].Time.Minute);
                    rem.Time = rem.Time.AddSeconds(qr[9].Time.Second);
                }
                if (qr[9].Type == 3)
                {
                    rem.Time = DateTime.Now;
                    rem.Time = rem.Time.AddHours(qr[9].Time.Hour);
                    rem.Time = rem.Time.AddMinutes(qr[9].Time.Minute);
                    rem.Time = rem.Time.AddSeconds(qr[9].Time.Second);
                }
                // Only queued here; like every quick alarm, it reaches base.bs on the next enabled
                // tick's Save.
                remind.Add(rem);
            }
            else if (enable == 0)
            {
                TrialExpected();
            }
        }


        private void LoadQuickNotes()
        {
            // notes.bs holds the marker 1 followed by ten QuickNote values and is read the same
            // way as alarms.bs. Failures are swallowed and the stream is closed.
            int id = 0;
            FileStream fs = null;
            try
            {
                int i = Application.ExecutablePath.LastIndexOf(Path.DirectorySeparatorChar) + 1;
                string dir = Application.ExecutablePath.Substring(0, i);
                fs = new FileStream(dir + "notes.bs", FileMode.Open);
                BinaryFormatter bs = new BinaryFormatter();
                id = (int)bs.Deserialize(fs);
                if (id == 1)
                {
                    for (int j = 0; j < 10; j++)
                    {
                        // Slots are filled one by one, so a short file updates only the leading
                        // slots.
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
        }

        /// <summary>
        /// Opens a note at once from quick note preset qn[0], with no dialog, when that slot is in
        /// use and the program is enabled.
        /// </summary>
        private void emptyToolStripMenuItem10_Click(object sender, EventArgs e)
        {
            if (qn[0].Title != "Empty" & enable == 1)
            {
                // First free slot, found by the same search used for every other note.
                int z = NotesID[0];
                int i = 0;
                while (z != 0 && i < 5000)
                {
                    i++;
                    z = NotesID[i];
                }
                note newNote = new note();
                newNote.ID = i;
                // Quick notes are marked like reminder notes: type 2 and slot mark 1.
                newNote.type = 2;
                NotesID[i] = 1;
                newNote.n = new Notes(bmp1, 2, i, options.TitleFont, options.BodyFont, options.TitleColor, options.BodyColor);
                newNote.n.AddLeftImage(bmp1Left);
                newNote.n.AddTopImage(bmp1Top);
                newNote.n.AddRightImage(bmp1Right);
                // Only the title and message come from the preset; fonts and colours come from the
                // current options.
                newNote.n.Title = qn[0].Title;
                newNote.n.Message = qn[0].Message;
                newNote.n.UserClose += new
                    EventHandler<NotesEventArgs>(n_UserClose);
                newNote.n.UserEdit += new
                    EventHandler<NotesEventArgs>(n_UserEdit);
                newNote.n.UserNewTime += new
                    EventHandler<NotesEventArgs>(n_UserNewTime);
                newNote.n.Show();
                // Tracked so the next enabled tick's Save writes it.
                AllNotes.Add(newNote);
            }
            else if (enable == 0)
            {
                // A disabled click opens the trial dialog; an unused slot while enabled does
                // nothing.
                TrialExpected();
            }
        }

        /// <summary>
        /// Opens a note from preset qn[1], the second Quick Note entry, with the same steps as slot
        /// 0.
        /// </summary>
        private void emptyToolStripMenuItem11_Click(object sender, EventArgs e)
        {
            if (qn[1].Title != "Empty" & enable == 1)
            {
                int z = NotesID[0];
                int i = 0;
                while (z != 0 && i < 5000)
                {
                    i++;
                    z = NotesID[i];
                }
                note newNote = new note();
                newNote.ID = i;
                newNote.type = 2;
                NotesID[i] = 1;
                newNote.n = new Notes(bmp1, 2, i, options.TitleFont, options.BodyFont, options.TitleColor, options.BodyColor);
                newNote.n.AddLeftImage(bmp1Left);
                newNote.n.AddTopImage(bmp1Top);
                newNote.n.AddRightImage(bmp1Right);
                newNote.n.Title = qn[1].Title;
                newNote.n.Message = qn[1].Message;
                newNote.n.UserClose += new
                    EventHandler<NotesEventArgs>(n_UserClose);
                newNote.n.UserEdit += new
                    EventHandler<NotesEventArgs>(n_UserEdit);
                newNote.n.UserNewTime += new
                    EventHandler<NotesEventArgs>(n_UserNewTime);
                newNote.n.Show();
                AllNotes.Add(newNote);
            }
            else if (enable == 0)
            {
                TrialExpected();
            }
        }

        /// <summary>
        /// Opens a note from preset qn[2], the third Quick Note entry, with the same steps as slot
        /// 0.
        /// </summary>
        private void emptyToolStripMenuItem12_Click(object sender, EventArgs e)
        {
            if (qn[2].Title != "Empty" & enable == 1)
            {
                int z = NotesID[0];
                int i = 0;
                while (z != 0 && i < 5000)
                {
                    i++;
                    z = NotesID[i];
                }
                note newNote = new note();
                newNote.ID = i;
                newNote.type = 2;
                NotesID[i] = 1;
                newNote.n = new Notes(bmp1, 2, i, options.TitleFont, options.BodyFont, options.TitleColor, options.BodyColor);
                newNote.n.AddLeftImage(bmp1Left);
                newNote.n.AddTopImage(bmp1Top);
                newNote.n.AddRightImage(bmp1Right);
                newNote.n.Title = qn[2].Title;
                newNote.n.Message = qn[2].Message;
                newNote.n.UserClose += new
                    EventHandler<NotesEventArgs>(n_UserClose);
                newNote.n.UserEdit += new
                    EventHandler<NotesEventArgs>(n_UserEdit);
                newNote.n.UserNewTime += new
                    EventHandler<NotesEventArgs>(n_UserNewTime);
                newNote.n.Show();
                AllNotes.Add(newNote);
            }
            else if (enable == 0)
            {
                TrialExpected();
            }
        }

        /// <summary>
        /// Opens a note from preset qn[3], the fourth Quick Note entry, with the same steps as slot
        /// 0.
        /// </summary>
        private void emptyToolStripMenuItem13_Click(object sender, EventArgs e)
        {
            if (qn[3].Title != "Empty" & enable == 1)
            {
                int z = NotesID[0];
                int i = 0;
                while (z != 0 && i < 5000)
                {
                    i++;
                    z = NotesID[i];
                }
                note newNote = new note();
                newNote.ID = i;
                newNote.type = 2;
                NotesID[i] = 1;
                newNote.n = new Notes(bmp1, 2, i, options.TitleFont, options.BodyFont, options.TitleColor, options.BodyColor);
                newNote.n.AddLeftImage(bmp1Left);
                newNote.n.AddTopImage(bmp1Top);
                newNote.n.AddRightImage(bmp1Right);
                newNote.n.Title = qn[3].Title;
                newNote.n.Message = qn[3].Message;
                newNote.n.UserClose += new
                    EventHandler<NotesEventArgs>(n_UserClose);
                newNote.n.UserEdit += new
                    EventHandler<NotesEventArgs>(n_UserEdit);
                newNote.n.UserNewTime += new
                    EventHandler<NotesEventArgs>(n_UserNewTime);
                newNote.n.Show();
                AllNotes.Add(newNote);
            }
            else if (enable == 0)
            {
                TrialExpected();
            }
        }

        /// <summary>
        /// Opens a note from preset qn[4], the fifth Quick Note entry, with the same steps as slot
        /// 0.
        /// </summary>
        private void emptyToolStripMenuItem14_Click(object sender, EventArgs e)
        {
            if (qn[4].Title != "Empty" & enable == 1)
            {
                int z = NotesID[0];
                int i = 0;
                while (z != 0 && i < 5000)
                {
                    i++;
                    z = NotesID[i];
                }
                note newNote = new note();
                newNote.ID = i;
                newNote.type = 2;
                NotesID[i] = 1;
                newNote.n = new Notes(bmp1, 2, i, options.TitleFont, options.BodyFont, options.TitleColor, options.BodyColor);
                newNote.n.AddLeftImage(bmp1Left);
                newNote.n.AddTopImage(bmp1Top);
                newNote.n.AddRightImage(bmp1Right);
                newNote.n.Title = qn[4].Title;
                newNote.n.Message = qn[4].Message;
                newNote.n.UserClose += new
                    EventHandler<NotesEventArgs>(n_UserClose);
                newNote.n.UserEdit += new
                    EventHandler<NotesEventArgs>(n_UserEdit);
                newNote.n.UserNewTime += new
                    EventHandler<NotesEventArgs>(n_UserNewTime);
                newNote.n.Show();
                AllNotes.Add(newNote);
            }
            else if (enable == 0)
            {
                TrialExpected();
            }
        }

        /// <summary>
        /// Opens a note from preset qn[5], the sixth Quick Note entry, with the same steps as slot
        /// 0.
        /// </summary>
        private void emptyToolStripMenuItem15_Click(object sender, EventArgs e)
        {
            if (qn[5].Title != "Empty" & enable == 1)
            {
                int z = NotesID[0];
                int i = 0;
                while (z != 0 && i < 5000)
                {
                    i++;
                    z = NotesID[i];
                }
                note newNote = new note();
                newNote.ID = i;
                newNote.type = 2;
                NotesID[i] = 1;
                newNote.n = new Notes(bmp1, 2, i, options.TitleFont, options.BodyFont, options.TitleColor, options.BodyColor);
                newNote.n.AddLeftImage(bmp1Left);
                newNote.n.AddTopImage(bmp1Top);
                newNote.n.AddRightImage(bmp1Right);
                newNote.n.Title = qn[5].Title;
                newNote.n.Message = qn[5].Message;
                newNote.n.UserClose += new
                    EventHandler<NotesEventArgs>(n_UserClose);
                newNote.n.UserEdit += new
                    EventHandler<NotesEventArgs>(n_UserEdit);
                newNote.n.UserNewTime += new
                    EventHandler<NotesEventArgs>(n_UserNewTime);
                newNote.n.Show();
                AllNotes.Add(newNote);
            }
            else if (enable == 0)
            {
                TrialExpected();
            }
        }

        /// <summary>
        /// Opens a note from preset qn[6], the seventh Quick Note entry, with the same steps as
        /// slot 0.
        /// </summary>
        private void emptyToolStripMenuItem16_Click(object sender, EventArgs e)
        {
            if (qn[6].Title != "Empty" & enable == 1)
            {
                int z = NotesID[0];
                int i = 0;
                while (z != 0 && i < 5000)
                {
                    i++;
                    z = NotesID[i];
                }
                note newNote = new note();
                newNote.ID = i;
                newNote.type = 2;
                NotesID[i] = 1;
                newNote.n = new Notes(bmp1, 2, i, options.TitleFont, options.BodyFont, options.TitleColor, options.BodyColor);
                newNote.n.AddLeftImage(bmp1Left);
                newNote.n.AddTopImage(bmp1Top);
                newNote.n.AddRightImage(bmp1Right);
                newNote.n.Title = qn[6].Title;
                newNote.n.Message = qn[6].Message;
                newNote.n.UserClose += new
                    EventHandler<NotesEventArgs>(n_UserClose);
                newNote.n.UserEdit += new
                    EventHandler<NotesEventArgs>(n_UserEdit);
                newNote.n.UserNewTime += new
                    EventHandler<NotesEventArgs>(n_UserNewTime);
                newNote.n.Show();
                AllNotes.Add(newNote);
            }
            else if (enable == 0)
            {
                TrialExpected();
            }
        }

        /// <summary>
        /// Opens a note from preset qn[7], the eighth Quick Note entry, with the same steps as slot
        /// 0.
        /// </summary>
        private void emptyToolStripMenuItem17_Click(object sender, EventArgs e)
        {
            if (qn[7].Title != "Empty" & enable == 1)
            {
                int z = NotesID[0];
                int i = 0;
                while (z != 0 && i < 5000)
                {
                    i++;
                    z = NotesID[i];
                }
                note newNote = new note();
                newNote.ID = i;
                newNote.type = 2;
                NotesID[i] = 1;
                newNote.n = new Notes(bmp1, 2, i, options.TitleFont, options.BodyFont, options.TitleColor, options.BodyColor);
                newNote.n.AddLeftImage(bmp1Left);
                newNote.n.AddTopImage(bmp1Top);
                newNote.n.AddRightImage(bmp1Right);
                newNote.n.Title = qn[7].Title;
                newNote.n.Message = qn[7].Message;
                newNote.n.UserClose += new
                    EventHandler<NotesEventArgs>(n_UserClose);
                newNote.n.UserEdit += new
                    EventHandler<NotesEventArgs>(n_UserEdit);
                newNote.n.UserNewTime += new
                    EventHandler<NotesEventArgs>(n_UserNewTime);
                newNote.n.Show();
                AllNotes.Add(newNote);
            }
            else if (enable == 0)
            {
                TrialExpected();
            }
        }

        /// <summary>
        /// Opens a note from preset qn[8], the ninth Quick Note entry, with the same steps as slot
        /// 0.
        /// </summary>
        private void emptyToolStripMenuItem18_Click(object sender, EventArgs e)
        {
            if (qn[8].Title != "Empty" & enable == 1)
            {
                int z = NotesID[0];
                int i = 0;
                while (z != 0 && i < 5000)
                {
                    i++;
                    z = NotesID[i];
                }
                note newNote = new note();
                newNote.ID = i;
                newNote.type = 2;
                NotesID[i] = 1;
                newNote.n = new Notes(bmp1, 2, i, options.TitleFont, options.BodyFont, options.TitleColor, options.BodyColor);
                newNote.n.AddLeftImage(bmp1Left);
                newNote.n.AddTopImage(bmp1Top);
                newNote.n.AddRightImage(bmp1Right);
                newNote.n.Title = qn[8].Title;
                newNote.n.Message = qn[8].Message;
                newNote.n.UserClose += new
                    EventHandler<NotesEventArgs>(n_UserClose);
                newNote.n.UserEdit += new
                    EventHandler<NotesEventArgs>(n_UserEdit);
                newNote.n.UserNewTime += new
                    EventHandler<NotesEventArgs>(n_UserNewTime);
                newNote.n.Show();
                AllNotes.Add(newNote);
            }
            else if (enable == 0)
            {
                TrialExpected();
            }
        }

        /// <summary>
        /// Opens a note from preset qn[9], the last entry before the submenu's separator, with the
        /// same steps as slot 0.
        /// </summary>
        private void emptyToolStripMenuItem19_Click(object sender, EventArgs e)
        {
            if (qn[9].Title != "Empty" & enable == 1)
            {
                int z = NotesID[0];
                int i = 0;
                while (z != 0 && i < 5000)
                {
                    i++;
                    z = NotesID[i];
                }
                note newNote = new note();
                newNote.ID = i;
                newNote.type = 2;
                NotesID[i] = 1;
                newNote.n = new Notes(bmp1, 2, i, options.TitleFont, options.BodyFont, options.TitleColor, options.BodyColor);
                newNote.n.AddLeftImage(bmp1Left);
                newNote.n.AddTopImage(bmp1Top);
                newNote.n.AddRightImage(bmp1Right);
                newNote.n.Title = qn[9].Title;
                newNote.n.Message = qn[9].Message;
                newNote.n.UserClose += new
                    EventHandler<NotesEventArgs>(n_UserClose);
                newNote.n.UserEdit += new
                    EventHandler<NotesEventArgs>(n_UserEdit);
                newNote.n.UserNewTime += new
                    EventHandler<NotesEventArgs>(n_UserNewTime);
                newNote.n.Show();
                AllNotes.Add(newNote);
            }
            else if (enable == 0)
            {
                TrialExpected();
            }
        }

        private void LoadSettings()
        {
            // settings.bs holds the marker 1 followed by one Options object. Any failure,
            // including a missing file, keeps the current options and closes the stream.
            int id = 0;
            FileStream fs = null;
            try
            {
                int i = Application.ExecutablePath.LastIndexOf(Path.DirectorySeparatorChar) + 1;
                string dir = Application.ExecutablePath.Substring(0, i);
                fs = new FileStream(dir + "settings.bs", FileMode.Open);
                BinaryFormatter bs = new BinaryFormatter();
                id = (int)bs.Deserialize(fs);
                if (id == 1)
                {
                    // The object from the file replaces the constructor defaults whole, so it
                    // applies to every note built afterwards, including those that Load restores.
                    options = (Options)bs.Deserialize(fs);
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
        }

        #endregion

        #region DesignContainer - Do not Touch
        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container is released only when disposing is true; on the finalizer path only
            // the base cleanup runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // base.Dispose then releases the form itself and its child controls.
            base.Dispose(disposing);
        }


        /// <summary>
        /// Designer layout for the About window and the tray menu. The order of the AddRange calls
        /// fixes the menu indexes that the constructor relies on, and the timer is created here
        /// already enabled.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Main));
            this.button1 = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.NotifyIconMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            this.emptyToolStripMenuItem10 = new System.Windows.Forms.ToolStripMenuItem();
            this.emptyToolStripMenuItem11 = new System.Windows.Forms.ToolStripMenuItem();
            this.emptyToolStripMenuItem12 = new System.Windows.Forms.ToolStripMenuItem();
            this.emptyToolStripMenuItem13 = new System.Windows.Forms.ToolStripMenuItem();
            this.emptyToolStripMenuItem14 = new System.Windows.Forms.ToolStripMenuItem();
            this.emptyToolStripMenuItem15 = new System.Windows.Forms.ToolStripMenuItem();
            this.emptyToolStripMenuItem16 = new System.Windows.Forms.ToolStripMenuItem();
            this.emptyToolStripMenuItem17 = new System.Windows.Forms.ToolStripMenuItem();
            this.emptyToolStripMenuItem18 = new System.Windows.Forms.ToolStripMenuItem();
            this.emptyToolStripMenuItem19 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.settingsToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.emptyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.emptyToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.emptyToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.emptyToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.emptyToolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.emptyToolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.emptyToolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            this.emptyToolStripMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
            this.emptyToolStripMenuItem8 = new System.Windows.Forms.ToolStripMenuItem();
            this.emptyToolStripMenuItem9 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.settingsToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.NotifyIconMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(12, 283);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(402, 23);
            this.button1.TabIndex = 0;
            this.button1.Text = "OK";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Tick += new System.EventHandler(this.onTick);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(12, 12);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(402, 265);
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            // 
            // NotifyIconMenu
            // 
            this.NotifyIconMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.toolStripMenuItem6,
            this.toolStripSeparator2,
            this.toolStripMenuItem3,
            this.toolStripMenuItem5,
            this.toolStripSeparator1,
            this.settingsToolStripMenuItem2,
            this.toolStripMenuItem2,
            this.toolStripSeparator5,
            this.toolStripMenuItem4});
            this.NotifyIconMenu.Name = "contextMenuStrip1";
            this.NotifyIconMenu.Size = new System.Drawing.Size(153, 198);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItem1.Text = "Note";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.NewNotesClick);
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.emptyToolStripMenuItem10,
            this.emptyToolStripMenuItem11,
            this.emptyToolStripMenuItem12,
            this.emptyToolStripMenuItem13,
            this.emptyToolStripMenuItem14,
            this.emptyToolStripMenuItem15,
            this.emptyToolStripMenuItem16,
            this.emptyToolStripMenuItem17,
            this.emptyToolStripMenuItem18,
            this.emptyToolStripMenuItem19,
            this.toolStripSeparator4,
            this.settingsToolStripMenuItem1});
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItem6.Text = "Quick Note";
            // 
            // emptyToolStripMenuItem10
            // 
            this.emptyToolStripMenuItem10.Name = "emptyToolStripMenuItem10";
            this.emptyToolStripMenuItem10.Size = new System.Drawing.Size(124, 22);
            this.emptyToolStripMenuItem10.Text = "Empty";
            this.emptyToolStripMenuItem10.Click += new System.EventHandler(this.emptyToolStripMenuItem10_Click);
            // 
            // emptyToolStripMenuItem11
            // 
            this.emptyToolStripMenuItem11.Name = "emptyToolStripMenuItem11";
            this.emptyToolStripMenuItem11.Size = new System.Drawing.Size(124, 22);
            this.emptyToolStripMenuItem11.Text = "Empty";
            this.emptyToolStripMenuItem11.Click += new System.EventHandler(this.emptyToolStripMenuItem11_Click);
            // 
            // emptyToolStripMenuItem12
            // 
            this.emptyToolStripMenuItem12.Name = "emptyToolStripMenuItem12";
            this.emptyToolStripMenuItem12.Size = new System.Drawing.Size(124, 22);
            this.emptyToolStripMenuItem12.Text = "Empty";
            this.emptyToolStripMenuItem12.Click += new System.EventHandler(this.emptyToolStripMenuItem12_Click);
            // 
            // emptyToolStripMenuItem13
            // 
            this.emptyToolStripMenuItem13.Name = "emptyToolStripMenuItem13";
            this.emptyToolStripMenuItem13.Size = new System.Drawing.Size(124, 22);
            this.emptyToolStripMenuItem13.Text = "Empty";
            this.emptyToolStripMenuItem13.Click += new System.EventHandler(this.emptyToolStripMenuItem13_Click);
            // 
            // emptyToolStripMenuItem14
            // 
            this.emptyToolStripMenuItem14.Name = "emptyToolStripMenuItem14";
            this.emptyToolStripMenuItem14.Size = new System.Drawing.Size(124, 22);
            this.emptyToolStripMenuItem14.Text = "Empty";
            this.emptyToolStripMenuItem14.Click += new System.EventHandler(this.emptyToolStripMenuItem14_Click);
            // 
            // emptyToolStripMenuItem15
            // 
            this.emptyToolStripMenuItem15.Name = "emptyToolStripMenuItem15";
            this.emptyToolStripMenuItem15.Size = new System.Drawing.Size(124, 22);
            this.emptyToolStripMenuItem15.Text = "Empty";
            this.emptyToolStripMenuItem15.Click += new System.EventHandler(this.emptyToolStripMenuItem15_Click);
            // 
            // emptyToolStripMenuItem16
            // 
            this.emptyToolStripMenuItem16.Name = "emptyToolStripMenuItem16";
            this.emptyToolStripMenuItem16.Size = new System.Drawing.Size(124, 22);
            this.emptyToolStripMenuItem16.Text = "Empty";
            this.emptyToolStripMenuItem16.Click += new System.EventHandler(this.emptyToolStripMenuItem16_Click);
            // 
            // emptyToolStripMenuItem17
            // 
            this.emptyToolStripMenuItem17.Name = "emptyToolStripMenuItem17";
            this.emptyToolStripMenuItem17.Size = new System.Drawing.Size(124, 22);
            this.emptyToolStripMenuItem17.Text = "Empty";
            this.emptyToolStripMenuItem17.Click += new System.EventHandler(this.emptyToolStripMenuItem17_Click);
            // 
            // emptyToolStripMenuItem18
            // 
            this.emptyToolStripMenuItem18.Name = "emptyToolStripMenuItem18";
            this.emptyToolStripMenuItem18.Size = new System.Drawing.Size(124, 22);
            this.emptyToolStripMenuItem18.Text = "Empty";
            this.emptyToolStripMenuItem18.Click += new System.EventHandler(this.emptyToolStripMenuItem18_Click);
            // 
            // emptyToolStripMenuItem19
            // 
            this.emptyToolStripMenuItem19.Name = "emptyToolStripMenuItem19";
            this.emptyToolStripMenuItem19.Size = new System.Drawing.Size(124, 22);
            this.emptyToolStripMenuItem19.Text = "Empty";
            this.emptyToolStripMenuItem19.Click += new System.EventHandler(this.emptyToolStripMenuItem19_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(121, 6);
            // 
            // settingsToolStripMenuItem1
            // 
            this.settingsToolStripMenuItem1.Name = "settingsToolStripMenuItem1";
            this.settingsToolStripMenuItem1.Size = new System.Drawing.Size(124, 22);
            this.settingsToolStripMenuItem1.Text = "Settings";
            this.settingsToolStripMenuItem1.Click += new System.EventHandler(this.settingsToolStripMenuItem1_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(149, 6);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItem3.Text = "Alarm";
            this.toolStripMenuItem3.Click += new System.EventHandler(this.NewRemindClick);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.emptyToolStripMenuItem,
            this.emptyToolStripMenuItem1,
            this.emptyToolStripMenuItem2,
            this.emptyToolStripMenuItem3,
            this.emptyToolStripMenuItem4,
            this.emptyToolStripMenuItem5,
            this.emptyToolStripMenuItem6,
            this.emptyToolStripMenuItem7,
            this.emptyToolStripMenuItem8,
            this.emptyToolStripMenuItem9,
            this.toolStripSeparator3,
            this.settingsToolStripMenuItem});
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItem5.Text = "Quick Alarm";
            // 
            // emptyToolStripMenuItem
            // 
            this.emptyToolStripMenuItem.Name = "emptyToolStripMenuItem";
            this.emptyToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.emptyToolStripMenuItem.Text = "Empty";
            this.emptyToolStripMenuItem.Click += new System.EventHandler(this.emptyToolStripMenuItem_Click);
            // 
            // emptyToolStripMenuItem1
            // 
            this.emptyToolStripMenuItem1.Name = "emptyToolStripMenuItem1";
            this.emptyToolStripMenuItem1.Size = new System.Drawing.Size(124, 22);
            this.emptyToolStripMenuItem1.Text = "Empty";
            this.emptyToolStripMenuItem1.Click += new System.EventHandler(this.emptyToolStripMenuItem1_Click);
            // 
            // emptyToolStripMenuItem2
            // 
            this.emptyToolStripMenuItem2.Name = "emptyToolStripMenuItem2";
            this.emptyToolStripMenuItem2.Size = new System.Drawing.Size(124, 22);
            this.emptyToolStripMenuItem2.Text = "Empty";
            this.emptyToolStripMenuItem2.Click += new System.EventHandler(this.emptyToolStripMenuItem2_Click);
            // 
            // emptyToolStripMenuItem3
            // 
            this.emptyToolStripMenuItem3.Name = "emptyToolStripMenuItem3";
            this.emptyToolStripMenuItem3.Size = new System.Drawing.Size(124, 22);
            this.emptyToolStripMenuItem3.Text = "Empty";
            this.emptyToolStripMenuItem3.Click += new System.EventHandler(this.emptyToolStripMenuItem3_Click);
            // 
            // emptyToolStripMenuItem4
            // 
            this.emptyToolStripMenuItem4.Name = "emptyToolStripMenuItem4";
            this.emptyToolStripMenuItem4.Size = new System.Drawing.Size(124, 22);
            this.emptyToolStripMenuItem4.Text = "Empty";
            this.emptyToolStripMenuItem4.Click += new System.EventHandler(this.emptyToolStripMenuItem4_Click);
            // 
            // emptyToolStripMenuItem5
            // 
            this.emptyToolStripMenuItem5.Name = "emptyToolStripMenuItem5";
            this.emptyToolStripMenuItem5.Size = new System.Drawing.Size(124, 22);
            this.emptyToolStripMenuItem5.Text = "Empty";
            this.emptyToolStripMenuItem5.Click += new System.EventHandler(this.emptyToolStripMenuItem5_Click);
            // 
            // emptyToolStripMenuItem6
            // 
            this.emptyToolStripMenuItem6.Name = "emptyToolStripMenuItem6";
            this.emptyToolStripMenuItem6.Size = new System.Drawing.Size(124, 22);
            this.emptyToolStripMenuItem6.Text = "Empty";
            this.emptyToolStripMenuItem6.Click += new System.EventHandler(this.emptyToolStripMenuItem6_Click);
            // 
            // emptyToolStripMenuItem7
            // 
            this.emptyToolStripMenuItem7.Name = "emptyToolStripMenuItem7";
            this.emptyToolStripMenuItem7.Size = new System.Drawing.Size(124, 22);
            this.emptyToolStripMenuItem7.Text = "Empty";
            this.emptyToolStripMenuItem7.Click += new System.EventHandler(this.emptyToolStripMenuItem7_Click);
            // 
            // emptyToolStripMenuItem8
            // 
            this.emptyToolStripMenuItem8.Name = "emptyToolStripMenuItem8";
            this.emptyToolStripMenuItem8.Size = new System.Drawing.Size(124, 22);
            this.emptyToolStripMenuItem8.Text = "Empty";
            this.emptyToolStripMenuItem8.Click += new System.EventHandler(this.emptyToolStripMenuItem8_Click);
            // 
            // emptyToolStripMenuItem9
            // 
            this.emptyToolStripMenuItem9.Name = "emptyToolStripMenuItem9";
            this.emptyToolStripMenuItem9.Size = new System.Drawing.Size(124, 22);
            this.emptyToolStripMenuItem9.Text = "Empty";
            this.emptyToolStripMenuItem9.Click += new System.EventHandler(this.emptyToolStripMenuItem9_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(121, 6);
            // 
            // settingsToolStripMenuItem
            // 
            this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
            this.settingsToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.settingsToolStripMenuItem.Text = "Settings";
            this.settingsToolStripMenuItem.Click += new System.EventHandler(this.settingsToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(149, 6);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItem2.Text = "About";
            this.toolStripMenuItem2.Click += new System.EventHandler(this.AboutClick);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(149, 6);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItem4.Text = "Exit";
            this.toolStripMenuItem4.Click += new System.EventHandler(this.ExitMenuClick);
            // 
            // settingsToolStripMenuItem2
            // 
            this.settingsToolStripMenuItem2.Name = "settingsToolStripMenuItem2";
            this.settingsToolStripMenuItem2.Size = new System.Drawing.Size(152, 22);
            this.settingsToolStripMenuItem2.Text = "Settings";
            this.settingsToolStripMenuItem2.Click += new System.EventHandler(this.settingsToolStripMenuItem2_Click);
            // 
            // Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(427, 317);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.button1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(433, 349);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(433, 349);
            this.Name = "Main";
            this.ShowInTaskbar = false;
            this.Text = "About";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.onPaint);
            this.Shown += new System.EventHandler(this.onShow);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.NotifyIconMenu.ResumeLayout(false);
            this.ResumeLayout(false);


        }

        #endregion DesignContainer - Do not Touch
    }
}
