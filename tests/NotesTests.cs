/*
 * These UI tests drive the notes app through the tray menu, typed keys, clicks and drags, then
 * check the notes that app.Notes() reports and the saved base.bs file. Each test builds its own
 * App in a using block and starts it before sending any input. NewNote is the shared way to add a
 * note, and SettingsTests uses it too. Tests that inspect saved state after a restart call
 * app.Quit before starting the app again.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;
using static BestNotes.Tests.App;

namespace BestNotes.Tests
{
    /// <summary>
    /// Notes: new, edit, close, dock and restore.
    /// </summary>
    public class NotesTests
    {
        /// <summary>
        /// Opens a note through the tray menu; new notes open in the middle of the screen.
        /// </summary>
        internal static void NewNote(App app, string title, string message)
        {
            // The count is taken before the menu opens so that the wait compares against notes
            // that already exist. Waiting for a fixed total would break when a test adds a second
            // note.
            int count = app.Notes().Count;
            Menu(Note);
            Type("New Note", title, "{Tab}", message, "{Return}");
            // Callers read app.Notes() right after this returns, so the wait keeps them from
            // racing the dialog.
            Until(() => app.Notes().Count == count + 1);
        }

        [Fact]
        public void NewNoteFromMenuShowsAndSavesIt()
        {
            using (var app = new App())
            {
                app.Start();
                NewNote(app, "Shopping", "Milk and bread");
                Window("Notes");
                var note = app.Notes().Single();
                Assert.Equal("Shopping", F<string>(note, "Title"));
                Assert.Equal("Milk and bread", F<string>(note, "Message"));
                Assert.Equal(1, F<int>(note, "Type"));
                // Element 1 of base.bs is an int array indexed by note ID, and the new note's slot
                // must hold 2.
                Assert.Equal(2, ((int[])app.Read("base.bs")[1])[F<int>(note, "ID")]);
            }
        }

        [Fact]
        public void TrayDoubleClickOpensNewNoteAndCancelOpensNothing()
        {
            using (var app = new App())
            {
                app.Start();
                // The first double click's dialog is cancelled, and the test checks that no window
                // or note appears. The second is confirmed with Return, and the test waits for
                // exactly one note.
                X("mousemove", "12", "12", "click", "--repeat", "2", "--delay", "80", "1");
                Type("New Note", "Nothing");
                Click("Cancel");
                Gone("New Note");
                Assert.Empty(Windows("Notes"));
                Assert.Empty(app.Notes());
                X("mousemove", "12", "12", "click", "--repeat", "2", "--delay", "80", "1");
                Type("New Note", "Tray", "{Return}");
                Until(() => app.Notes().Count == 1);
            }
        }

        [Fact]
        public void EditShowsTextAndSavesChange()
        {
            using (var app = new App())
            {
                app.Start();
                NewNote(app, "Old", "Body");
                // The two clicks over the new note, which opens mid-screen, lead to the Edit Note
                // window that the next line waits for.
                ClickAt(450, 400, 3);
                ClickAt(500, 412);
                Window("Edit Note");
                Assert.NotEmpty(Windows("Old"));
                Assert.NotEmpty(Windows("Body"));
                // Three backspaces from the end erase the three letters of "Old" before "New" is
                // typed. The message must stay "Body".
                Type("Edit Note", "{End}", "{BackSpace}", "{BackSpace}", "{BackSpace}", "New", "{Return}");
                Until(() => F<string>(app.Notes().Single(), "Title") == "New");
                Assert.Equal("Body", F<string>(app.Notes().Single(), "Message"));
            }
        }

        [Fact]
        public void CloseRemovesNoteAndFreesItsSlot()
        {
            using (var app = new App())
            {
                app.Start();
                NewNote(app, "A", "first");
                NewNote(app, "B", "second");
                // B lies over A: move it left, then close A.
                Drag(450, 400, 350, 400, 250, 400);
                // These clicks use the same offsets that later close a note: +50 and +34 from the
                // point clicked first.
                ClickAt(600, 400, 3);
                ClickAt(650, 434);
                Until(() => app.Notes().Count == 1);
                Assert.Equal("B", F<string>(app.Notes()[0], "Title"));
                Assert.Single(Windows("Notes"));
                // A held slot 0, so closing it resets that slot and the next note, C, takes ID 0
                // again.
                Assert.Equal(0, ((int[])app.Read("base.bs")[1])[0]);
                NewNote(app, "C", "third");
                Assert.Equal(0, F<int>(app.Notes().Single(n => F<string>(n, "Title") == "C"), "ID"));
            }
        }

        [Fact]
        public void DragDocksToLeftTopAndRightAndBack()
        {
            using (var app = new App())
            {
                app.Start();
                NewNote(app, "Dock", "me");
                Func<int[]> note = () => { var n = app.Notes().Single(); return new[] { F<int>(n, "view"), F<int>(n, "x"), F<int>(n, "y") }; };
                // Dragging to x=5 docks the note left: view becomes 1, x becomes 0 and the window
                // is at most 25 pixels wide.
                Drag(450, 400, 300, 400, 100, 400, 5, 400);
                Until(() => note()[0] == 1);
                Assert.Equal(0, note()[1]);
                Assert.True(Geometry(Window("Notes"))[2] <= 25);
                // The grab point is 10 pixels into the note at x=0, so dropping at 500 gives x =
                // 500 - 10 = 490 with view 0.
                Drag(10, 400, 300, 400, 500, 400);
                Until(() => note()[0] == 0);
                Assert.Equal(490, note()[1]);
                Drag(550, 400, 550, 200, 550, 5);
                Until(() => note()[0] == 2);
                Assert.Equal(0, note()[2]);
                // Docking right gives view 3 with x = 1024 - 25 = 999.
                Drag(550, 10, 550, 200, 800, 200, 1020, 200);
                Until(() => note()[0] == 3);
                Assert.Equal(1024 - 25, note()[1]);
            }
        }

        [Fact]
        public void RestartRestoresNotesWithTextPositionAndShape()
        {
            using (var app = new App())
            {
                app.Start();
                NewNote(app, "Keep", "Me");
                Drag(450, 400, 450, 200, 450, 5);
                Until(() => F<int>(app.Notes().Single(), "view") == 2);
                app.Quit();
                app.Start();
                var note = app.Notes().Single();
                Assert.Equal("Keep", F<string>(note, "Title"));
                Assert.Equal("Me", F<string>(note, "Message"));
                Assert.Equal(2, F<int>(note, "view"));
                Assert.Equal(0, F<int>(note, "y"));
                // The restored window must sit at the saved x and at the top edge, matching view
                // 2.
                Assert.Equal(new[] { F<int>(note, "x"), 0 }, Geometry(Window("Notes")).Take(2));
                Assert.True(app.Running);
            }
        }

        [Fact]
        public void RenamedExecutableSavesAndRestoresBesideItself()
        {
            using (var app = new App())
            {
                // The rename checks that the saved notes are found beside the renamed executable
                // after a restart.
                File.Move(app.File("BestNotes.exe"), app.File("Sticky.exe"));
                app.Start(exe: "Sticky.exe");
                NewNote(app, "Renamed", "still here");
                app.Quit();
                app.Start(exe: "Sticky.exe");
                Assert.Equal("Renamed", F<string>(app.Notes().Single(), "Title"));
                Window("Notes");
            }
        }

        [Fact]
        public void CorruptBaseStartsWithNoNotesAndKeepsSaving()
        {
            using (var app = new App())
            {
                // A fixed seed of 7 makes the 300 junk bytes the same on every run. Element 0 of
                // base.bs reading 1 after start shows the file was written again.
                var junk = new byte[300];
                new Random(7).NextBytes(junk);
                File.WriteAllBytes(app.File("base.bs"), junk);
                app.Start();
                Assert.Equal(1, app.Read("base.bs")[0]);
                Assert.Empty(app.Notes());
                NewNote(app, "After", "junk");
                Assert.True(app.Running);
            }
        }
    }
}
