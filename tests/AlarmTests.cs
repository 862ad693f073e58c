/*
 * Drives alarms through the tray menu and checks them in base.bs as App.Read returns it: record 1
 * is an int array indexed by note ID, record 2 holds the pending reminders, and records from 4 on
 * are the open notes. NewAlarm fills the New Alarm dialog, Reminder makes an alarm that is due at
 * once and waits for its note, and Wait steps through the note's context menu. Each test runs
 * against its own fresh App.
 */
using System;
using System.Linq;
using Xunit;
using static BestNotes.Tests.App;

namespace BestNotes.Tests
{
    /// <summary>
    /// Alarms: new alarm, reminder notes and putting them off.
    /// </summary>
    public class AlarmTests
    {
        /// <summary>
        /// Sets an alarm through the tray menu, at the picker's time (now) unless at is given.
        /// </summary>
        internal static void NewAlarm(string title, string message, DateTime? at = null)
        {
            // Type focuses New Alarm and enters the title, then Tab moves to the message box.
            Menu(Alarm);
            Type("New Alarm", title, "{Tab}", message);
            if (at != null)
            {
                // The picker sits at a fixed offset from the window's corner, so its place is
                // found from the window's position.
                int[] g = Geometry(Window("New Alarm"));
                Picker(g[0] + 28, g[1] + 208, at.Value);
            }
            Click("OK");
        }

        /// <summary>
        /// A due alarm, opened as a reminder note in the middle of the screen.
        /// </summary>
        internal static void Reminder(App app, string title)
        {
            // No time is given, so the picker keeps the current time and the alarm is due at once.
            NewAlarm(title, "due");
            Until(() => app.Notes().Count == 1);
        }

        /// <summary>
        /// Opens the reminder note's Wait menu and clicks the entry at y.
        /// </summary>
        internal static void Wait(int y)
        {
            // Right-clicks the reminder note in the middle of the screen, then rests on the Wait
            // entry for 700 ms so its submenu opens. The pointer then slides right along that row
            // so it stays on the submenu's path.
            ClickAt(450, 400, 3);
            X("mousemove", "500", "434");
            System.Threading.Thread.Sleep(700);
            X("mousemove", "560", "434", "mousemove", "650", "436");
            ClickAt(650, y);
        }

        /// <summary>
        /// Drops the fraction of a second: 12:00:05.73 becomes 12:00:05. Picker types whole seconds
        /// only, so times are compared at that precision.
        /// </summary>
        internal static DateTime Seconds(DateTime t) { return t.AddTicks(-(t.Ticks % TimeSpan.TicksPerSecond)); }

        [Fact]
        public void DueAlarmOpensAsReminderNote()
        {
            using (var app = new App())
            {
                app.Start();
                Reminder(app, "Call");
                var note = app.Notes().Single();
                Assert.Equal("Call", F<string>(note, "Title"));
                Assert.Equal("due", F<string>(note, "Message"));
                Assert.Equal(2, F<int>(note, "Type"));
                // The note's entry in the int array is 1 while it is open as a reminder; after
                // Wait it reads 0.
                Assert.Equal(1, ((int[])app.Read("base.bs")[1])[F<int>(note, "ID")]);
                Assert.Empty(app.Reminds());
                Window("Notes");
            }
        }

        [Fact]
        public void LaterAlarmStaysPendingAcrossRestart()
        {
            using (var app = new App())
            {
                app.Start();
                // An alarm a year ahead stays pending; the time is cut to the second so it equals
                // what the picker holds.
                DateTime at = Seconds(DateTime.Now.AddYears(1));
                NewAlarm("Later", "next year", at);
                Until(() => app.Reminds().Count == 1);
                Assert.Equal(at, Seconds(F<DateTime>(app.Reminds()[0], "Time")));
                // Quits and starts again, so the pending alarm has to come back from base.bs.
                app.Quit();
                app.Start();
                Assert.Equal("Later", F<string>(app.Reminds().Single(), "Title"));
                Assert.Equal(at, Seconds(F<DateTime>(app.Reminds()[0], "Time")));
                Assert.Empty(app.Notes());
            }
        }

        [Fact]
        public void WaitClosesReminderAndKeepsItPending()
        {
            using (var app = new App())
            {
                app.Start();
                Reminder(app, "Snooze");
                int id = F<int>(app.Notes()[0], "ID");
                DateTime clicked = DateTime.Now;
                // The entry at y 524 waits one hour; clicked and the later current time bound the
                // new alarm time.
                Wait(524); // 1 hour
                Until(() => app.Reminds().Count == 1);
                Assert.Empty(app.Notes());
                Assert.Empty(Windows("Notes"));
                Assert.Equal(0, ((int[])app.Read("base.bs")[1])[id]);
                var r = app.Reminds()[0];
                Assert.Equal("Snooze", F<string>(r, "Title"));
                Assert.InRange(F<DateTime>(r, "Time"), clicked.AddHours(1), DateTime.Now.AddHours(1));
            }
        }

        [Fact]
        public void EnterNewTimeKeepsReminderPendingAndCancelLeavesItOpen()
        {
            using (var app = new App())
            {
                app.Start();
                Reminder(app, "Move");
                // The entry at y 575 opens New Time; Cancel must leave the reminder open and
                // nothing pending.
                Wait(575);
                Click("Cancel");
                Gone("New Time");
                Assert.Single(app.Notes());
                Assert.Empty(app.Reminds());
                DateTime at = Seconds(DateTime.Now.AddDays(3));
                Wait(575);
                int[] g = Geometry(Window("New Time"));
                Picker(g[0] + 28, g[1] + 22, at);
                Click("OK");
                Until(() => app.Reminds().Count == 1);
                Assert.Equal(at, Seconds(F<DateTime>(app.Reminds()[0], "Time")));
                Assert.Empty(app.Notes());
            }
        }

        [Fact]
        public void ReminderEditAndCloseWorkAsForNotes()
        {
            using (var app = new App())
            {
                app.Start();
                Reminder(app, "Was");
                ClickAt(450, 400, 3);
                ClickAt(500, 412);
                // End and three BackSpaces remove Was, so the title becomes Now.
                Type("Edit Note", "{End}", "{BackSpace}", "{BackSpace}", "{BackSpace}", "Now", "{Return}");
                Until(() => F<string>(app.Notes().Single(), "Title") == "Now");
                ClickAt(450, 400, 3);
                // The entry at y 456 closes the note, leaving no reminder pending.
                ClickAt(500, 456);
                Until(() => app.Notes().Count == 0);
                Assert.Empty(app.Reminds());
                Assert.Empty(Windows("Notes"));
            }
        }
    }
}
