/*
 * Tests the record search page of the video view's navigation bar against the test server data,
 * extended with record entries and search errors. The Search helper plays the camera and opens the
 * page. It sets the time range, clicks the private search button and pumps the message loop, so
 * the server's replies land before the files are read. The tests cover which files a search lists,
 * and playing and stopping a found file from the page or from the grid. They also cover the list's
 * view commands, permission and error handling, and an N1 backup search run directly through
 * FileSearch.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using MT.WindowsUI.NavigationPane;
using TORTAVIA.NetView.Module;
using TORTAVIA.NetView.Module.Entity;
using TORTAVIA.NetView.UI;
using Xunit;

namespace SixteenVideo.Tests
{
    public class RecordTests
    {
        /// <summary>
        /// Entries go just before the closing Server tag of the base data: two records on Day for
        /// c1, one N1 backup copy on Day, and one on a later day outside every range searched here;
        /// the error entries make searches for c4 and c5 fail with those codes.
        /// </summary>
        static readonly string RecordServer = Data.Server.Replace("</Server>", @"
  <Record camera='c1' name='c1_day.mp4' start='2026-12-01 08:00:00' end='2026-12-01 09:00:00' type='1' store='1' size='100' />
  <Record camera='c1' name='c1_alarm.mp4' start='2026-12-01 12:00:00' end='2026-12-01 12:05:00' type='2' store='0' size='10' />
  <Record camera='c1' name='c1_n1.mp4' start='2026-12-01 13:00:00' end='2026-12-01 14:00:00' type='1' store='1' n1='true' size='10' />
  <Record camera='c1' name='c1_later.mp4' start='2026-12-03 08:00:00' end='2026-12-03 09:00:00' type='1' store='1' size='10' />
  <RecordError camera='c4' code='-536861950' />
  <RecordError camera='c5' code='7' />
</Server>");

        /// <summary>
        /// Every search range here is built as an offset from this day.
        /// </summary>
        static readonly DateTime Day = new DateTime(2026, 12, 1);

        static NavigateBarPanel Page(VideoViewContent view)
        {
            // The record page is the second button of the view's single NavigateBar; the cast
            // fails if the bar's buttons change order.
            return (NavigateBarPanel)((ViewControl)view.Control).Navigation.Controls.OfType<NavigateBar>().Single().NavigateBarButtons[1];
        }

        static RecordNavigationControl Records(VideoViewContent view)
        {
            return (RecordNavigationControl)Page(view).Content.Control;
        }

        static ListView List(RecordNavigationControl records)
        {
            return (ListView)PlayerToolPanelTests.Field(records, "m_List");
        }

        static ToolStripItem Menu(RecordNavigationControl records, string id)
        {
            // Opening the list's context menu first builds its items and evaluates their
            // conditions, so Enabled reflects the current selection.
            return Ui.Item(Ui.Open(List(records).ContextMenuStrip).Items, id);
        }

        /// <summary>Lets the server's replies, posted to the UI thread, arrive.</summary>
        static void Pump()
        {
            // A fixed ten passes of DoEvents are run rather than waiting on a condition, so a
            // reply posted after them is not seen.
            for (int i = 0; i < 10; i++)
                Application.DoEvents();
        }

        static RecordNavigationControl Search(VideoViewContent view, string camera, DateTime from, DateTime to)
        {
            // All windows are stopped first, so the camera played next is the one the page
            // searches.
            view.ViewGroup.Manager.StopAllPlay();
            view.ViewGroup.Play((CameraDevice)ModuleManager.Instance.GetItem(camera));
            Ui.Click(Page(view));
            RecordNavigationControl records = Records(view);
            // The range is set on the control directly; the search covers whole days, so a start
            // later than the end on the same day still finds that day's files.
            records.StartTime = from;
            records.EndTime = to;
            Ui.Click(PlayerToolPanelTests.Field(records, "m_Search"));
            Pump();
            return records;
        }

        static string[] Names(RecordNavigationControl records)
        {
            return records.Files.Select(f => f.FileName).ToArray();
        }

        [Fact]
        public void SearchingTheSelectedCameraListsItsFilesOfWholeDaysFromTheServerThenTheEncoder()
        {
            Ui.Run(() =>
            {
                VideoViewContent view = ViewTests.OpenView(RecordServer);
                // From 14:30 to 00:01 on Day is an inverted range, yet both of that day's files,
                // from 08:00 and 12:00, come back.
                RecordNavigationControl records = Search(view, "c1", Day.AddHours(14.5), Day.AddMinutes(1));
                Assert.Equal("Gate A", ((Label)PlayerToolPanelTests.Field(records, "m_Camera")).Text);
                Assert.Equal(Ui.Res("TORTAVIA.NetView.AddIn.SixteenVideo.RecordPlay") + "-Gate A", Page(view).Caption);
                // The N1 copy is not listed by this page search.
                Assert.Equal(new[] { "c1_day.mp4", "c1_alarm.mp4" }, Names(records));
                // Store 1 in the data comes back as StoreServer and store 0 as Forward, in that
                // order: first the server's files, then the encoder's.
                Assert.Equal(new[] { FileStorePostion.StoreServer, FileStorePostion.Forward }, records.Files.Select(f => f.SourceFilePosition).ToArray());
                Assert.Equal(2, List(records).Items.Count);

                // The same control is reused, so an empty range replaces the earlier results.
                Search(view, "c1", Day.AddDays(3), Day.AddDays(4));
                Assert.Empty(records.Files);
            });
        }

        [Fact]
        public void AFoundFilePlaysInTheGridAndStopsFromThePageOrFromTheGrid()
        {
            Ui.Run(() =>
            {
                VideoViewContent view = ViewTests.OpenView(RecordServer);
                RecordNavigationControl records = Search(view, "c1", Day, Day);
                ListView list = List(records);
                // Play is disabled until a row is selected, and disabled again once the selected
                // file is playing.
                Assert.False(Menu(records, "Play").Enabled);
                list.Items[0].Selected = true;
                Assert.Single(records.SelectedFiles);
                Assert.True(Menu(records, "Play").Enabled);
                Menu(records, "Play").PerformClick();
                QueryFileInfo file = (QueryFileInfo)records.Files[0];
                // The file plays in the one grid window whose player implements IFilePlayBack,
                // holding the very same QueryFileInfo instance.
                ControlViewPlay window = view.ViewGroup.Manager.Controls.Cast<ControlViewPlay>().Single(w => w.Player is IFilePlayBack);
                Assert.Same(file, ((IFilePlayBack)window.Player).VideoFile);
                Assert.True(file.IsPlaying);
                // Column 4 of the row shows the file's playing state.
                Assert.Equal("Playing", list.Items[0].SubItems[4].Text);
                Assert.False(Menu(records, "Play").Enabled);

                list.Items[0].Selected = true;
                // Stop from the menu stops both the window and the file's playing flag.
                Menu(records, "Stop").PerformClick();
                Assert.False(window.IsPlaying);
                Assert.False(file.IsPlaying);

                records.PlayFile(file);
                window = view.ViewGroup.Manager.Controls.Cast<ControlViewPlay>().Single(w => w.Player is IFilePlayBack);
                // A new search still knows that the file plays, and its Stop stops that window.
                Ui.Click(PlayerToolPanelTests.Field(records, "m_Search"));
                Pump();
                Assert.Equal("Playing", list.Items[0].SubItems[4].Text);
                list.Items[0].Selected = true;
                Menu(records, "Stop").PerformClick();
                Assert.False(window.IsPlaying);

                records.PlayFile(file);
                window = view.ViewGroup.Manager.Controls.Cast<ControlViewPlay>().Single(w => w.Player is IFilePlayBack);
                // Stopping the grid window itself also clears the file's playing flag, the reverse
                // direction of the link.
                window.Stop();
                Assert.False(file.IsPlaying);
            });
        }

        [Fact]
        public void TheViewCommandsChangeTheListAndNeedFiles()
        {
            Ui.Run(() =>
            {
                VideoViewContent view = ViewTests.OpenView(RecordServer);
                // A range with no files leaves the view commands disabled.
                RecordNavigationControl records = Search(view, "c1", Day.AddDays(3), Day.AddDays(3));
                Assert.False(Menu(records, "LargeIcon").Enabled);
                records = Search(view, "c1", Day, Day);
                ListView list = List(records);
                Menu(records, "LargeIcon").PerformClick();
                Assert.Equal(View.LargeIcon, list.View);
                Menu(records, "SmallIcon").PerformClick();
                Assert.Equal(View.SmallIcon, list.View);
                Menu(records, "List").PerformClick();
                Assert.Equal(View.List, list.View);
                // With the day's two files, grouping the list creates two groups.
                Menu(records, "ListGroup").PerformClick();
                Assert.True(list.ShowGroups);
                Assert.Equal(2, list.Groups.Count);
                // ListAuto returns to the details view without groups.
                Menu(records, "ListAuto").PerformClick();
                Assert.False(list.ShowGroups);
                Assert.Equal(View.Details, list.View);
                list.Items.Clear();
                // Refresh refills the cleared rows from the files already found, since no Pump
                // runs before the count.
                Menu(records, "Refresh").PerformClick();
                Assert.Equal(2, list.Items.Count);
            });
        }

        [Fact]
        public void SearchNeedsTheQueryPermissionAndReportsServerErrorsButTheIgnoredCode()
        {
            Ui.Run(() =>
            {
                VideoViewContent view = ViewTests.OpenView(RecordServer);
                // Only c2 is played and no search runs; the search button and the Search menu item
                // are both disabled for it, the case of a camera without the query permission.
                view.ViewGroup.Play((CameraDevice)ModuleManager.Instance.GetItem("c2"));
                RecordNavigationControl records = Records(view);
                Assert.False(PlayerToolPanelTests.Field(records, "m_Search").Enabled);
                Assert.False(Menu(records, "Search").Enabled);

                // The search for c4 fails with its listed code, yet no message box opens and no
                // files are listed.
                Assert.Empty(Ui.Answer(() => Search(view, "c4", Day, Day)));
                Assert.Empty(records.Files);
                // An all-stores search asks the server, then the encoder: both report the error.
                Assert.Equal(new[] { "Server error 7", "Server error 7" }, Ui.Answer(() => Search(view, "c5", Day, Day)));
            });
        }

        [Fact]
        public void AnN1BackupSearchAddsTheBackupCopies()
        {
            Ui.Run(() =>
            {
                // Logs in without opening a view, since FileSearch is used on its own.
                Data.Login(RecordServer);
                // The last argument adds N1 backup copies to a time-file search of the server
                // store.
                FileSearch search = new FileSearch((CameraDevice)ModuleManager.Instance.GetItem("c1"), Day, Day, FileType.TimeFile, StoreType.StoreServer, true);
                bool over = false;
                // SearchFileOver is raised once the results arrive, which the pump lets happen.
                search.SearchFileOver += delegate { over = true; };
                search.Search();
                Pump();
                Assert.True(over);
                Assert.Equal(new[] { "c1_day.mp4", "c1_n1.mp4" }, search.Files.Select(f => f.FileName));
                // The backup copy follows the normal file and is flagged IsN1Back.
                Assert.True(((QueryFileInfo)search.Files[1]).IsN1Back);
                // A second search on the same instance asks for the backup copies again.
                search.Search();
                Pump();
                // The same two names again show that the first results were replaced, not added
                // to.
                Assert.Equal(new[] { "c1_day.mp4", "c1_n1.mp4" }, search.Files.Select(f => f.FileName));
            });
        }
    }
}
