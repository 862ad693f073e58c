/*
 * These tests check a chosen title font and colour by reading settings.bs and by sampling screen
 * pixels of a note's title band. The test changes the settings, reopens a note, restarts the app
 * and looks for red pixels after each step. It also checks that a cancelled dialog leaves the file
 * byte for byte unchanged.
 */
using System.Drawing;
using System.IO;
using Xunit;
using static BestNotes.Tests.App;

namespace BestNotes.Tests
{
    /// <summary>
    /// Fonts and colours of notes.
    /// </summary>
    public class SettingsTests
    {
        /// <summary>
        /// Whether the title band of the note in the middle of the screen holds pure red.
        /// </summary>
        static bool RedTitle()
        {
            int[] g = Geometry(Window("Notes"));
            // A 270 by 24 strip is copied from 3 and 1 pixels inside the window's corner. Only an
            // exact ARGB match with pure red counts, so blended edge pixels are ignored.
            using (var shot = new Bitmap(270, 24))
            {
                using (var gr = Graphics.FromImage(shot))
                {
                    gr.CopyFromScreen(g[0] + 3, g[1] + 1, 0, 0, shot.Size);
                }
                for (int x = 0; x < shot.Width; x++)
                    for (int y = 0; y < shot.Height; y++)
                        if (shot.GetPixel(x, y).ToArgb() == Color.Red.ToArgb()) return true;
            }
            return false;
        }

        /// <summary>
        /// Opens the colour dialog through the button and picks red.
        /// </summary>
        static void PickRed(string button)
        {
            Click(button);
            int[] g = Geometry(Window("Color"));
            // Both clicks sit at fixed offsets from the Color dialog's corner, and the wait
            // confirms the dialog closed.
            ClickAt(g[0] + 14, g[1] + 54);
            ClickAt(g[0] + 38, g[1] + 282);
            Gone("Color");
        }

        [Fact]
        public void ChosenFontAndColourAreSavedUsedAndKept()
        {
            using (var app = new App())
            {
                app.Start();
                NotesTests.NewNote(app, "Plain", "x");
                // The baseline must not be red, or the later checks would prove nothing.
                Assert.False(RedTitle());
                Menu(App.Settings);
                Click("Title Font");
                int[] g = Geometry(Window("Font"));
                ClickAt(g[0] + 309, g[1] + 36);
                // Three backspaces clear the old size before 20 is typed.
                Type("Font", "{End}", "{BackSpace}", "{BackSpace}", "{BackSpace}", "20");
                ClickAt(g[0] + 387, g[1] + 37);
                Gone("Font");
                PickRed("Title Colour");
                Click("OK");
                Gone("Settings");
                var options = app.Read("settings.bs");
                Assert.Equal(1, options[0]);
                Assert.Equal(20, F<Font>(options[1], "TitleFont").Size);
                Assert.Equal(Color.Red.ToArgb(), F<Color>(options[1], "TitleColor").ToArgb());
                // These clicks use the same offsets from the note as the close clicks in
                // NotesTests, so the Plain note goes away and the note in the middle is the new
                // one.
                X("mousemove", "450", "400", "click", "3");
                ClickAt(500, 434);
                NotesTests.NewNote(app, "Red", "x");
                Assert.True(RedTitle());

                // Cancel must leave settings.bs byte for byte unchanged even after a colour was
                // picked.
                byte[] before = File.ReadAllBytes(app.File("settings.bs"));
                Menu(App.Settings);
                PickRed("Body Colour");
                Click("Cancel");
                Gone("Settings");
                Assert.Equal(before, File.ReadAllBytes(app.File("settings.bs")));

                app.Quit();
                app.Start();
                // The red title after a restart shows the colour was loaded from settings.bs.
                Assert.True(RedTitle());
            }
        }
    }
}
