/*
 * These tests fill the Quick Notes and Quick Alarms dialogs, check what lands in notes.bs and
 * alarms.bs, and then trigger the saved entries by menu index. The call with index 10 leads to
 * each dialog, as the lines after it show. Results are read back through app.Notes() and
 * app.Reminds().
 */
using System;
using System.IO;
using System.Linq;
using Xunit;
using static BestNotes.Tests.App;

namespace BestNotes.Tests
{
    /// <summary>
    /// Quick notes and quick alarms and their settings dialogs.
    /// </summary>
    public class QuickTests
    {
        [Fact]
        public void QuickNoteSetInSettingsOpensAndSurvivesRestart()
        {
            using (var app = new App())
            {
                app.Start();
                Menu(QuickNote, 10);
                Click("Cancel");
                // Cancel must write nothing, so notes.bs may not exist yet.
                Assert.False(File.Exists(app.File("notes.bs")));
                Menu(QuickNote, 10);
                Type("Quick Notes", "{Down}", "{Tab}", "Tea", "{Tab}", "Green tea");
                Click("OK");
                var saved = app.Read("notes.bs");
                Assert.Equal(1, saved[0]);
                // Slot 0 keeps the title "Empty", and slot 1 holds Tea with ID 1.
                Assert.Equal(new[] { "Empty", "Tea" }, saved.Skip(1).Take(2).Select(q => F<string>(q, "Title")));
                Assert.Equal(1, F<int>(saved[2], "ID"));
                // Index 0 is the empty slot, so only index 1 adds a note, and that note has Type 2
                // rather than the 1 of plain notes.
                Menu(QuickNote, 0);
                Menu(QuickNote, 1);
                Until(() => app.Notes().Count == 1);
                Assert.Equal(new object[] { "Tea", "Green tea", 2 },
                    new object[] { F<string>(app.Notes()[0], "Title"), F<string>(app.Notes()[0], "Message"), F<int>(app.Notes()[0], "Type") });
                app.Quit();
                app.Start();
                Menu(QuickNote, 1);
                // A count of 2 means the note from before the restart came back and the quick note
                // still opens.
                Until(() => app.Notes().Count == 2);
                Assert.All(app.Notes(), n => Assert.Equal("Tea", F<string>(n, "Title")));
            }
        }

        /// <summary>
        /// Fills the quick alarm slot shown and moves to the next one.
        /// </summary>
        static void Slot(string title, int type, DateTime time)
        {
            Type("Quick Alarms", "{Tab}", title, "{Tab}", "m");
            // Down is pressed type - 1 times, so type 1 keeps the default and type 3 moves down
            // twice.
            for (int i = 1; i < type; i++)
            {
                Type("Quick Alarms", "{Tab}", "{Down}", "{shift+Tab}");
            }
            int[] g = Geometry(Window("Quick Alarms"));
            Picker(g[0] + 28, g[1] + 250, time);
            // The tabs and Down leave the dialog on the next empty slot for the following call.
            Type("Quick Alarms", "{Tab}", "{Tab}", "{Tab}", "{Down}");
        }

        [Fact]
        public void QuickAlarmTypesSetTheReminderTime()
        {
            using (var app = new App())
            {
                app.Start();
                DateTime at = AlarmTests.Seconds(DateTime.Now.AddYears(1));
                // Only the clock part of this date matters in the checks below: type 2 is expected
                // on today's date, and type 3 counts forward from now.
                DateTime day = new DateTime(2030, 1, 1);
                Menu(QuickAlarm, 10);
                Slot("One", 1, at);
                Slot("Two", 2, day.AddHours(23).AddMinutes(59).AddSeconds(59));
                Slot("Three", 3, day.AddHours(1).AddMinutes(30));
                // A type 3 time of 0:00 fires at once, so "Due" appears as a note and not as a
                // reminder.
                Slot("Due", 3, day);
                Click("OK");
                // The fifth slot is never filled and keeps type 1.
                Assert.Equal(new[] { 1, 2, 3, 3, 1 }, app.Read("alarms.bs").Skip(1).Take(5).Select(q => F<int>(q, "Type")));
                DateTime start = DateTime.Now;
                for (int i = 0; i < 5; i++)
                {
                    Menu(QuickAlarm, i);
                }
                Until(() => app.Notes().Count == 1);
                Assert.Equal("Due", F<string>(app.Notes()[0], "Title"));
                var times = app.Reminds().ToDictionary(r => F<string>(r, "Title"), r => AlarmTests.Seconds(F<DateTime>(r, "Time")));
                // One, Two and Three remain as reminders. "Due" became a note, and the unfilled
                // fifth slot adds neither.
                Assert.Equal(3, times.Count);
                Assert.Equal(at, times["One"]);
                Assert.Equal(DateTime.Today.AddHours(23).AddMinutes(59).AddSeconds(59), times["Two"]);
                // For 1:30 the time must fall between start + 90 minutes and now + 90 minutes,
                // truncated to seconds.
                Assert.InRange(times["Three"], AlarmTests.Seconds(start.AddMinutes(90)), DateTime.Now.AddMinutes(90));
            }
        }
    }
}
