/*
 * Checks the trial, the purchase page and code entry by driving the tray menu and reading the
 * CurrentUser values.xml that App keeps under its own HOME. The expired-trial test writes that
 * file before the first start, so the program meets an old first-run date.
 */
using System;
using System.IO;
using System.Threading;
using Xunit;
using static BestNotes.Tests.App;

namespace BestNotes.Tests
{
    /// <summary>
    /// Trial, purchase page and registration code.
    /// </summary>
    public class LicenceTests
    {
        const string Key = "software/bestnotes";

        [Fact]
        public void FirstStartRunsTheTrial()
        {
            using (var app = new App())
            {
                app.Start();
                // The first start records today's date, as yyyy-MM-dd, between the tags of a
                // value.
                Assert.Contains(">" + DateTime.Today.ToString("yyyy-MM-dd") + "<", File.ReadAllText(app.RegistryFile("CurrentUser", Key)));
                NotesTests.NewNote(app, "Trial", "works");
            }
        }

        [Fact]
        public void GetNowOpensThePurchasePage()
        {
            using (var app = new App())
            {
                app.Start();
                Menu(GetNow);
                Until(() => File.Exists(app.File("purchase-page.log")));
                // The log must hold BuyUrl exactly once, followed by a newline.
                Assert.Equal(BuyUrl + "\n", File.ReadAllText(app.File("purchase-page.log")));
            }
        }

        [Fact]
        public void EnterCodeRefusesTypedAndEmptyCodes()
        {
            using (var app = new App())
            {
                app.Start();
                Menu(App.EnterCode);
                Type("Enter Code", "ABCD-1234", "{Return}");
                // OK dismisses the Best Notes message that answers the typed code.
                Click("OK");
                Gone("Best Notes");
                int[] g = Geometry(Window("Enter Code"));
                // Clicks into the code box at its offset from the window, then clears the box so
                // an empty code is tried too.
                ClickAt(g[0] + 100, g[1] + 35);
                Type("Enter Code", "{End}", "{shift+Home}", "{BackSpace}", "{Return}");
                Click("OK");
                Gone("Best Notes");
                Click("Cancel");
                Gone("Enter Code");
                // Neither attempt leaves a Code value in the registry.
                Assert.DoesNotContain("Code", File.ReadAllText(app.RegistryFile("CurrentUser", Key)));
                Assert.True(app.Running);
            }
        }

        /// <summary>
        /// Answers the Trial Expected notice and the code dialog that follows it.
        /// </summary>
        static void Notice(App app, int opened)
        {
            Click("OK");
            // Each notice opens the purchase page once more, so the log's line count tells how
            // many notices have been shown.
            Until(() => File.Exists(app.File("purchase-page.log")) && File.ReadAllLines(app.File("purchase-page.log")).Length == opened);
            Click("Cancel");
            Gone("Enter Code");
        }

        [Fact]
        public void ExpiredTrialShowsNoticeAndBlocksNotesAndAlarms()
        {
            using (var app = new App())
            {
                Directory.CreateDirectory(Path.GetDirectoryName(app.RegistryFile("CurrentUser", Key)));
                // A first-run date 31 days back makes the trial expired from the start.
                File.WriteAllText(app.RegistryFile("CurrentUser", Key), "<values>\n<value name=\"FirstRun\"\ntype=\"string\">"
                    + DateTime.Today.AddDays(-31).ToString("yyyy-MM-dd") + "</value>\n</values>\n");
                // Does not wait for a save: the notice comes first, and the test expects no
                // base.bs.
                app.Start(false);
                Window("Best Notes");
                Notice(app, 1);
                Thread.Sleep(2000);
                Menu(Note);
                Notice(app, 2);
                Menu(Alarm);
                Notice(app, 3);
                Menu(QuickNote, 0);
                Notice(app, 4);
                Menu(QuickAlarm, 0);
                Notice(app, 5);
                Thread.Sleep(500);
                Assert.Empty(Windows("Notes"));
                Assert.False(File.Exists(app.File("base.bs")));
                Assert.True(app.Running);
            }
        }
    }
}
