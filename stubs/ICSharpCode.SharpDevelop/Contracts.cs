// Stand-in for the workbench's contracts (ICSharpCode.SharpDevelop): view contents, their
// windows, option-dialog panels and the status bar's progress monitor.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ICSharpCode.SharpDevelop
{
    public enum DialogMessage { OK, Cancel, Help, Next, Prev, Finish, Activated, InitControl, SetInformation }

    public interface IDialogPanel
    {
        Control Control { get; }
        object CustomizationObject { get; set; }
        bool EnableFinish { get; }
        event EventHandler EnableFinishChanged;
        bool ReceiveDialogMessage(DialogMessage message);
    }

    /// <summary>The workbench's status bar progress; it keeps the task's state and logs it.</summary>
    public class ProgressMonitor
    {
        public string TaskName { get; private set; }
        public int TotalWork { get; private set; }
        public int WorkDone { get; set; }

        public void BeginTask(string name, int totalWork, bool allowCancel)
        {
            TaskName = name;
            TotalWork = totalWork;
            WorkDone = 0;
            ICSharpCode.Core.LoggingService.Info(name);
        }

        public void Done()
        {
            WorkDone = TotalWork;
        }
    }

    public static class StatusBarService
    {
        static readonly ProgressMonitor progressMonitor = new ProgressMonitor();
        public static ProgressMonitor ProgressMonitor { get { return progressMonitor; } }
    }
}

namespace ICSharpCode.SharpDevelop.Gui
{
    public interface IViewContent : IDisposable
    {
        Control Control { get; }
        string TitleName { get; }
        IWorkbenchWindow WorkbenchWindow { get; set; }
    }

    public interface IWorkbenchWindow
    {
        IViewContent ActiveViewContent { get; }
        void SelectWindow();
        bool CloseWindow(bool force);
        event EventHandler CloseEvent;
    }

    public interface IWorkbench
    {
        IList<IViewContent> ViewContentCollection { get; }
        IWorkbenchWindow ActiveWorkbenchWindow { get; }
        bool FullScreen { get; set; }
        void ShowView(IViewContent content);
    }

    public abstract class AbstractBaseViewContent : IViewContent
    {
        public abstract Control Control { get; }
        public virtual string TitleName { get; set; }
        public virtual IWorkbenchWindow WorkbenchWindow { get; set; }

        public virtual void Dispose()
        {
        }
    }

    public static class WorkbenchSingleton
    {
        public static IWorkbench Workbench { get; set; }
    }
}

namespace ICSharpCode.SharpDevelop.Commands
{
    public class ToggleFullscreenCommand : ICSharpCode.Core.AbstractMenuCommand
    {
        public override void Run()
        {
            Gui.WorkbenchSingleton.Workbench.FullScreen = !Gui.WorkbenchSingleton.Workbench.FullScreen;
        }
    }
}
