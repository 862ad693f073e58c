using System.IO;
using Xunit;
using static BestNotes.Tests.App;

namespace BestNotes.Tests
{
    /// <summary>
    /// Start, About and Exit through the tray menu.
    /// </summary>
    public class StartTests
    {
        [Fact]
        public void StartShowsTrayMenuRegistersAutoStartAndSaves()
        {
            using (var app = new App())
            {
                // A standard user, who may not write the machine's registry.
                app.Start(user: "nobody");
                Assert.Equal(1, app.Read("base.bs")[0]);
                Assert.Contains(">" + app.File("BestNotes.exe") + "<",
                    File.ReadAllText(app.RegistryFile("CurrentUser", "software/microsoft/windows/currentversion/run")));
                ClickAt(12, 12, 3);
                // Note, Quick Note, Alarm, Quick Alarm, GetNow, Enter Code, Settings, About, Exit
                // and three separators.
                Assert.Contains(X("search", "--onlyvisible", "--name", "^$").Split('\n'),
                    w => w != "" && Geometry(w)[3] == 230);
                X("key", "Escape");
            }
        }

        [Fact]
        public void AboutOpensAndOkHidesIt()
        {
            using (var app = new App())
            {
                app.Start();
                Menu(About);
                Window("About");
                Click("OK");
                Gone("About");
                Assert.True(app.Running);
            }
        }

        [Fact]
        public void ExitAsksNoKeepsRunningYesEnds()
        {
            using (var app = new App())
            {
                app.Start();
                Menu(Exit);
                Window("Best Notes");
                Click("No");
                Gone("Best Notes");
                Assert.False(app.Exited(1000));
                app.Quit();
            }
        }
    }
}
