// Stand-in for the client framework's video grid and players (TORTAVIA.NetView.UI): a renderer
// and device stand-in. ViewPlayManager lays out sixteen ControlViewPlay windows with the layout
// engines, keeps the screen mode and patrols a camera list page by page; a window paints the
// camera's (or the file's) name and a clock while it plays.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using System.Windows.Forms.Layout;
using ICSharpCode.Core;
using TORTAVIA.NetView.Module.Entity;

namespace TORTAVIA.NetView.UI
{
    public interface IPlay
    {
        bool IsPlaying { get; }
        bool IsRecording { get; }
        void SavePicture(string fileName);
        void StartRecordVideo(string fileName);
        void StopRecordVideo();
    }

    public interface IViewPlay : IPlay
    {
        CameraDevice CameraDevice { get; }
    }

    public interface IFilePlayBack : IPlay
    {
        VideoFile VideoFile { get; }
    }

    public enum ScreenMode { Normal, OnlyOne, Wide }
    public enum MouseFunction { Normal, Zoom }

    public class ScreenModeChangedEventArgs : EventArgs
    {
        public ScreenModeChangedEventArgs(ScreenMode mode) { ScreenMode = mode; }
        public ScreenMode ScreenMode { get; private set; }
    }

    /// <summary>The player inside a window: what it plays, and its recording.</summary>
    class Player : IPlay
    {
        protected readonly ControlViewPlay window;
        string recordFile;

        public Player(ControlViewPlay window, CameraDevice camera, VideoFile file)
        {
            this.window = window;
            CameraDevice = camera;
            VideoFile = file;
            Started = DateTime.Now;
        }

        public CameraDevice CameraDevice { get; private set; }
        public VideoFile VideoFile { get; private set; }
        public DateTime Started { get; private set; }
        public bool IsPlaying { get { return window.Player == this && window.IsPlaying; } }
        public bool IsRecording { get { return recordFile != null; } }

        public void SavePicture(string fileName)
        {
            using (Bitmap picture = new Bitmap(Math.Max(1, window.Width), Math.Max(1, window.Height)))
            {
                window.DrawToBitmap(picture, new Rectangle(Point.Empty, picture.Size));
                picture.Save(fileName, fileName.EndsWith(".bmp", StringComparison.OrdinalIgnoreCase) ? ImageFormat.Bmp : ImageFormat.Jpeg);
            }
            LoggingService.Info("Picture saved: " + fileName);
        }

        public void StartRecordVideo(string fileName)
        {
            File.WriteAllText(fileName, "record of " + window.Caption + " from " + DateTime.Now.ToString("s") + Environment.NewLine);
            recordFile = fileName;
            LoggingService.Info("Recording: " + fileName);
        }

        public void StopRecordVideo()
        {
            if (recordFile == null)
                return;
            File.AppendAllText(recordFile, "to " + DateTime.Now.ToString("s") + Environment.NewLine);
            LoggingService.Info("Record stopped: " + recordFile);
            recordFile = null;
        }
    }

    /// <summary>A live camera; one that can be panned, tilted and zoomed gets a CameraPlayer.</summary>
    class LivePlayer : Player, IViewPlay
    {
        public LivePlayer(ControlViewPlay window, CameraDevice camera) : base(window, camera, null) { }
    }

    class FilePlayer : Player, IFilePlayBack
    {
        public FilePlayer(ControlViewPlay window, VideoFile file) : base(window, null, file) { }
    }

    public class ControlViewPlay : Control, IPlay
    {
        readonly Timer clock = new Timer();
        Player player;
        bool stopping;

        public ControlViewPlay(int videoNo)
        {
            VideoNo = videoNo;
            BackColor = Color.Black;
            ForeColor = Color.White;
            SetStyle(ControlStyles.Selectable | ControlStyles.OptimizedDoubleBuffer, true);
            clock.Interval = 1000;
            clock.Tick += delegate { Invalidate(); };
        }

        public int VideoNo { get; private set; }
        public IPlay Player { get { return player; } }
        public bool IsPlaying { get { return player != null && !stopping; } }
        public bool IsRecording { get { return player != null && player.IsRecording; } }
        public bool IsIControlableViewPlay { get { return player is IControlableViewPlay; } }
        public bool IsIControlContestViewPlay { get { return IsIControlableViewPlay && Module.ModuleManager.Instance.IsControlContestSystem; } }

        public event EventHandler AfterPlayAction;
        public event EventHandler AfterStopAction;

        internal string Caption
        {
            get
            {
                if (player == null)
                    return "";
                return player.CameraDevice != null ? player.CameraDevice.Name : Path.GetFileName(player.VideoFile.FileName);
            }
        }

        public void Play(CameraDevice camera)
        {
            Start(camera.IsControl ? new CameraPlayer(this, camera) : new LivePlayer(this, camera));
            camera.IsPlaying = true;
        }

        public void Play(VideoFile file)
        {
            Start(new FilePlayer(this, file));
        }

        void Start(Player newPlayer)
        {
            Stop();
            player = newPlayer;
            LoggingService.Info("Window " + VideoNo + " plays " + Caption);
            clock.Start();
            Invalidate();
            if (AfterPlayAction != null)
                AfterPlayAction(this, EventArgs.Empty);
        }

        public void Stop()
        {
            if (player == null)
                return;
            player.StopRecordVideo();
            clock.Stop();
            if (player.CameraDevice != null)
            {
                player.CameraDevice.IsPlaying = false;
                if (player is CameraPlayer)
                    player.CameraDevice.Kicked -= ((CameraPlayer)player).OnKicked;
            }
            // The stopped player stays in Player while AfterStopAction runs, so handlers see what it played.
            stopping = true;
            if (AfterStopAction != null)
                AfterStopAction(this, EventArgs.Empty);
            stopping = false;
            player = null;
            Invalidate();
        }

        public void SavePicture(string fileName) { player.SavePicture(fileName); }
        public void StartRecordVideo(string fileName) { player.StartRecordVideo(fileName); }
        public void StopRecordVideo() { if (player != null) player.StopRecordVideo(); }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            Select();
            base.OnMouseDown(e);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            ViewPlayManager manager = Parent as ViewPlayManager;
            if (manager != null)
                manager.SelectedPlay = this;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            ViewPlayManager manager = Parent as ViewPlayManager;
            bool selected = manager != null && manager.SelectedPlay == this;
            using (Pen border = new Pen(selected ? Color.Lime : Color.DimGray, selected ? 3 : 1))
                e.Graphics.DrawRectangle(border, 1, 1, Width - 3, Height - 3);
            using (Brush text = new SolidBrush(ForeColor))
            {
                e.Graphics.DrawString(VideoNo.ToString(), Font, text, 4, 4);
                if (player != null)
                {
                    string position = player.VideoFile != null ? (DateTime.Now - player.Started).ToString(@"hh\:mm\:ss") : DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    e.Graphics.DrawString(Caption + Environment.NewLine + position + (IsRecording ? "  REC" : ""), Font, text, 4, Height / 2 - Font.Height);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                clock.Dispose();
            base.Dispose(disposing);
        }
    }

    public class StrategyManager
    {
        readonly ViewPlayManager manager;
        ScreenMode screenMode;

        internal StrategyManager(ViewPlayManager manager)
        {
            this.manager = manager;
        }

        public ScreenMode ScreenMode
        {
            get { return screenMode; }
            set
            {
                screenMode = value;
                manager.PerformLayout();
            }
        }

        /// <summary>Selects the window; a window outside the current layout brings the smallest layout that shows it.</summary>
        public void GotoLayout(Control control)
        {
            int index = manager.Controls.IndexOf(control);
            if (index >= ((AbstractLayoutEngine)manager.CurrentLayout).Cells.Count)
                foreach (AbstractLayoutEngine layout in LayoutServices.NormalLayouts)
                    if (index < layout.Cells.Count)
                    {
                        manager.CurrentLayout = layout;
                        break;
                    }
            manager.SelectedPlay = (ControlViewPlay)control;
        }
    }

    public class ViewPlayManager : Control
    {
        readonly StrategyManager strategyManager;
        readonly Timer flipTimer = new Timer();
        readonly AbstractLayoutEngine onlyOne = new AbstractLayoutEngine("LayoutOne", 1, 1, Rectangle.Empty);
        LayoutEngine currentLayout = LayoutOneRegister.Instance.GetLayout();
        ControlViewPlay selected;
        IList<CameraDevice> patrolCameras;
        int patrolPage;

        public ViewPlayManager()
        {
            strategyManager = new StrategyManager(this);
            BackColor = Color.DimGray;
            for (int i = 0; i < 16; i++)
                Controls.Add(new ControlViewPlay(i + 1));
            flipTimer.Tick += delegate { NextPatrolor(); };
        }

        public StrategyManager StrategyManager { get { return strategyManager; } }

        public event EventHandler SelectedChanged;

        public ControlViewPlay SelectedPlay
        {
            get { return selected; }
            set
            {
                if (selected == value)
                    return;
                ControlViewPlay old = selected;
                selected = value;
                if (old != null)
                    old.Invalidate();
                if (value != null)
                    value.Invalidate();
                if (strategyManager.ScreenMode == ScreenMode.OnlyOne)
                    PerformLayout();
                if (SelectedChanged != null)
                    SelectedChanged(this, EventArgs.Empty);
            }
        }

        public LayoutEngine CurrentLayout
        {
            get { return currentLayout; }
            set
            {
                // No layout (a play list saved with a layout this client lacks) keeps the current one.
                if (value == null)
                    return;
                currentLayout = value;
                PerformLayout();
            }
        }

        public override LayoutEngine LayoutEngine
        {
            get { return strategyManager.ScreenMode == ScreenMode.OnlyOne && selected != null ? (LayoutEngine)new OnlySelected(selected) : currentLayout; }
        }

        sealed class OnlySelected : LayoutEngine
        {
            readonly Control shown;
            public OnlySelected(Control shown) { this.shown = shown; }
            public override bool Layout(object container, LayoutEventArgs e)
            {
                foreach (Control c in ((Control)container).Controls)
                    c.Visible = c == shown;
                shown.Bounds = ((Control)container).DisplayRectangle;
                return false;
            }
        }

        public void StopAllPlay()
        {
            foreach (ControlViewPlay play in Controls)
                play.Stop();
        }

        public bool IsFliping { get; private set; }

        public bool IsAutoFlip
        {
            get { return flipTimer.Enabled; }
            set { flipTimer.Enabled = value && IsFliping; }
        }

        /// <summary>Plays the cameras one page (the windows of the current layout) at a time.</summary>
        public void StartPatrolor(IList<CameraDevice> cameras, bool autoFlip)
        {
            patrolCameras = cameras;
            patrolPage = 0;
            IsFliping = true;
            flipTimer.Interval = AddIn.VideoConfigService.FlipTime * 1000;
            IsAutoFlip = autoFlip;
            ShowPatrolPage();
        }

        public void StopPatrolor()
        {
            IsFliping = false;
            flipTimer.Enabled = false;
            StopAllPlay();
        }

        public void NextPatrolor()
        {
            if (!IsFliping)
                return;
            patrolPage = (patrolPage + 1) % PageCount;
            ShowPatrolPage();
        }

        public void PreviewPatrolor()
        {
            if (!IsFliping)
                return;
            patrolPage = (patrolPage + PageCount - 1) % PageCount;
            ShowPatrolPage();
        }

        int PageSize { get { return ((AbstractLayoutEngine)currentLayout).Cells.Count; } }
        int PageCount { get { return (patrolCameras.Count + PageSize - 1) / PageSize; } }

        void ShowPatrolPage()
        {
            StopAllPlay();
            for (int i = 0; i < PageSize && patrolPage * PageSize + i < patrolCameras.Count; i++)
                ((ControlViewPlay)Controls[i]).Play(patrolCameras[patrolPage * PageSize + i]);
            LoggingService.Info("Patrol page " + (patrolPage + 1) + " of " + PageCount);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                flipTimer.Dispose();
                StopAllPlay();
            }
            base.Dispose(disposing);
        }
    }

    /// <summary>A key stroke of the video grid: the grid runs it when its key (with Ctrl/Alt) is pressed.</summary>
    public abstract class AbstractKeyStoke
    {
        protected AbstractKeyStoke(bool control, bool alt, Keys key, string name)
        {
            Keys = key | (control ? Keys.Control : Keys.None) | (alt ? Keys.Alt : Keys.None);
            Name = name;
        }

        public Keys Keys { get; private set; }
        public string Name { get; private set; }
        public ViewPlayManager Owner { get; set; }
        public abstract void Run();
        public abstract void Stop();
    }

    /// <summary>The windows kept for alarm video, stored in the user's settings.</summary>
    public class AlarmPlayers
    {
        static AlarmPlayers instance;
        static Module.User user;
        readonly List<int> alarmWindows = new List<int>();

        /// <summary>The logged-in user's alarm windows, read from the user's properties at sign-in.</summary>
        public static AlarmPlayers Instance
        {
            get
            {
                if (instance == null || user != Module.ModuleManager.Instance.Context.User)
                {
                    user = Module.ModuleManager.Instance.Context.User;
                    instance = new AlarmPlayers();
                    foreach (string no in Module.ModuleManager.Instance.Context.User.PropertyService.Get("AlarmWindows", "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                        instance.alarmWindows.Add(int.Parse(no));
                }
                return instance;
            }
        }

        public List<int> AlarmWindows { get { return alarmWindows; } }

        public event EventHandler AlarmWindowsSaved;

        public void SaveAlarmWindows()
        {
            Module.ModuleManager.Instance.Context.User.PropertyService.Set("AlarmWindows", string.Join(",", alarmWindows));
            if (AlarmWindowsSaved != null)
                AlarmWindowsSaved(this, EventArgs.Empty);
        }
    }

    /// <summary>The play queue's windows that queued video must not use.</summary>
    public static class QueueManager
    {
        public static readonly List<int> ExcludeList = new List<int>();
    }
}
