using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ICSharpCode.SharpDevelop.Gui;
using Xunit;

namespace SixteenVideo.Tests
{
    /// <summary>The example host started once for the whole run, on a fresh settings folder.</summary>
    static class Host
    {
        static DefaultWorkbench workbench;

        public static DefaultWorkbench Workbench
        {
            get
            {
                if (workbench == null)
                    Ui.Run(() =>
                    {
                        string folder = Path.Combine(Path.GetTempPath(), "sixteenvideo-tests-" + Guid.NewGuid().ToString("N"));
                        workbench = Example.Program.Start(new[] { folder, Data.Write(Data.Server) });
                        workbench.Show();
                    });
                return workbench;
            }
        }
    }

    public class HostTests
    {
        [Fact]
        public void StartShowsTheWorkbenchWithTheAddInMenu()
        {
            DefaultWorkbench workbench = Host.Workbench;
            Ui.Run(() =>
            {
                Assert.True(workbench.Visible);
                string[] menus = workbench.MainMenu.Items.Cast<ToolStripItem>().Select(i => i.Name).ToArray();
                Assert.Contains("SixteenVideo", menus);
                // The string table is registered from the start, before any option page is opened.
                Assert.Equal("Video", workbench.MainMenu.Items["SixteenVideo"].Text);
            });
        }
    }
}
