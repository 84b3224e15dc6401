/*
 * Opens the video view in the workbench and supplies the commands, key strokes, submenu builder
 * and condition evaluators that drive it. Most members act on the VideoViewContent.Instance
 * singleton or on the view group taken from a menu owner or caller. Open subscribes to
 * alarm-window saves and to the window's close event, and the close handler removes both
 * subscriptions. Alarm windows are mirrored into QueueManager.ExcludeList. Patrol ("flip")
 * commands gather cameras from the selected tree node and hand them to the view group's manager.
 * Layout commands swap the group's layout engine.
 */
using System;
using ICSharpCode.Core;
using ICSharpCode.SharpDevelop.Gui;
using TORTAVIA.NetView.UI;
using TORTAVIA.NetView.AddIn;
using TORTAVIA.NetView.Module.Entity;
using TORTAVIA.NetView.Module;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Windows.Forms.Layout;

namespace SixteenVideo
{

    /// <summary>
    /// Menu command that opens the video view, but only when the current user's IsInRole accepts
    /// the given role string. A COMException raised while opening is shown to the user as a
    /// resource-string error instead of being thrown; other exceptions are not caught here.
    /// </summary>
    public class ShowVideoViewContentCommand : CatchedExceptionCommand
    {
        private VideoViewContent vvc;

        protected override void InternalRun()
        {
            if (ModuleManager.Instance.Context.User.IsInRole("EnterpriseAdmin|CommonCustomer"))
            {
                try
                {
                    SixteenVideoViewContentHelper.Open();
                }
                catch (System.Runtime.InteropServices.COMException)
                {
                    ICSharpCode.Core.MessageService.ShowError(ResourceService.GetString("TORTAVIA.NetView.ViewPlay.IsNotRegister"));
                }
            }
        }

        #region 事件处理

        /// <summary>
        /// Rebuilds the exclude list from the current alarm windows, the same way the helper's
        /// handler of the same name does.
        /// </summary>
        private void Instance_AlarmWindowsSaved(object sender, EventArgs e)
        {
            QueueManager.ExcludeList.Clear();
            QueueManager.ExcludeList.AddRange(AlarmPlayers.Instance.AlarmWindows);
        }

        private void WorkbenchWindow_CloseEvent(object sender, EventArgs e)
        {
        }

        #endregion 事件处理
    }

    public static class SixteenVideoViewContentHelper
    {
        /// <summary>
        /// Holds the view shown by the last Open that created it. The close handler uses it to
        /// unsubscribe and then sets it back to null.
        /// </summary>
        private static VideoViewContent SixteenVideoContent;
        /// <summary>
        /// Focuses an existing video view if one is already open and returns early. Because of that
        /// early return, the event subscriptions below are made only when a new view is actually
        /// shown, so handlers are not attached twice.
        /// </summary>
        public static void Open()
        {
            //首先判断界面是否已经存在
            foreach (IViewContent content in WorkbenchSingleton.Workbench.ViewContentCollection)
            {
                VideoViewContent view = content as VideoViewContent;
                if (view != null)
                {
                    view.WorkbenchWindow.SelectWindow();
                    return;
                }
            }

            // The view is the shared singleton, so Open, Close and CurrentLayout all work on the
            // same instance.
            SixteenVideoContent = VideoViewContent.Instance;           
            WorkbenchSingleton.Workbench.ShowView(SixteenVideoContent);
            AlarmPlayers.Instance.AlarmWindowsSaved += new EventHandler(Instance_AlarmWindowsSaved);
            // Calls the handler once by hand so the exclude list matches the alarm windows at
            // once, without waiting for the first save event.
            Instance_AlarmWindowsSaved(null, EventArgs.Empty);

            // Lets the close handler undo the subscriptions made here when the view's window
            // closes.
            SixteenVideoContent.WorkbenchWindow.CloseEvent += new EventHandler(WorkbenchWindow_CloseEvent);
            // Moves the layout to the first control whose VideoNo is not an alarm window and
            // focuses it. The break stops after that first match. For example, if alarm windows
            // are {0,1}, the control with VideoNo 2 is chosen. If every control is an alarm
            // window, nothing is selected.
            foreach (Control control in ((SixteenVideoContent.Control as ViewControl)).ViewGroup.Manager.Controls)
            {

                if (!AlarmPlayers.Instance.AlarmWindows.Contains((control as TORTAVIA.NetView.UI.ControlViewPlay).VideoNo))
                {
                    ((SixteenVideoContent.Control as ViewControl)).ViewGroup.Manager.StrategyManager.GotoLayout(control);
                    control.Select();

                    break;
                }
            }
        }
        /// <summary>
        /// Closes the first video view found in the workbench. The break in both branches means at
        /// most one view is tried. A failure while closing is logged and not rethrown.
        /// </summary>
        public static void Close()
        {
            foreach (IViewContent content in WorkbenchSingleton.Workbench.ViewContentCollection)
            {
                if (content is VideoViewContent)
                {
                    try
                    {
                        content.WorkbenchWindow.CloseWindow(true);
                        break;
                    }
                    catch (Exception e)
                    {
                        LoggingService.Error("SixteenVideoViewContentHelper.Close() failed.\r\n" + e);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Goes through VideoViewContent.Instance rather than the stored field, so it still works
        /// after the close handler has set that field to null.
        /// </summary>
        public static LayoutEngine CurrentLayout
        {
            get
            {
                return VideoViewContent.Instance.ViewGroup.Manager.CurrentLayout;
            }
            set
            {
                VideoViewContent.Instance.ViewGroup.Manager.CurrentLayout = value;
            }
        }

        #region 事件处理
        /// <summary>
        /// Clearing before AddRange makes the list mirror AlarmWindows exactly after each save,
        /// instead of growing with every save.
        /// </summary>
        private static void Instance_AlarmWindowsSaved(object sender, EventArgs e)
        {
            QueueManager.ExcludeList.Clear();
            QueueManager.ExcludeList.AddRange(AlarmPlayers.Instance.AlarmWindows);
        }
        private static void WorkbenchWindow_CloseEvent(object sender, EventArgs e)
        {
            // Removing with a new delegate works because delegates to the same static method
            // compare equal.
            AlarmPlayers.Instance.AlarmWindowsSaved -= new EventHandler(Instance_AlarmWindowsSaved);

            // The window can already be null when closing, so the unsubscribe is guarded before
            // the field is cleared.
            if (SixteenVideoContent.WorkbenchWindow != null)
            {
                SixteenVideoContent.WorkbenchWindow.CloseEvent -= new EventHandler(WorkbenchWindow_CloseEvent);
            }
            SixteenVideoContent = null;
        }
        #endregion
    }


    /// <summary>
    /// Builds one checkable menu item per explorer view content, checking the item whose content is
    /// currently selected.
    /// </summary>
    public class ExplorerMenuBuilder : ICSharpCode.Core.ISubmenuBuilder
    {

        private class MyMenuItem : MenuCheckBox
        {
            TORTAVIA.NetView.AddIn.IExplorerViewContent content;
            public MyMenuItem(TORTAVIA.NetView.AddIn.IExplorerViewContent content)
                : base(StringParser.Parse(content.TitleName))
            { this.content = content; }
            /// <summary>
            /// Marks the clicked item as checked and asks the explorer to show its content.
            /// </summary>
            protected override void OnClick(EventArgs e)
            {
                base.OnClick(e);
                this.Checked = true;
                VideoViewContent.Instance.Explorer.ShowView(content);
            }
        }

        #region ISubmenuBuilder 成员

        public System.Windows.Forms.ToolStripItem[] BuildSubmenu(ICSharpCode.Core.Codon codon, object owner)
        {

            int count = VideoViewContent.Instance.Explorer.ViewContentCollection.Count;
            // An empty explorer yields an empty array rather than null.
            if (count == 0)
            {
                return new System.Windows.Forms.ToolStripItem[] { };
            }
            System.Windows.Forms.ToolStripItem[] items = new System.Windows.Forms.ToolStripItem[count];
            for (int i = 0; i < count; i++)
            {
                TORTAVIA.NetView.AddIn.IExplorerViewContent vc = VideoViewContent.Instance.Explorer.ViewContentCollection[i];
                // A null entry leaves its slot in the returned array null, so the array length
                // always equals count.
                if (vc != null)
                {
                    MenuCheckBox t = new MyMenuItem(vc);
                    t.Tag = vc;
                    // Reference comparison: only the content that is currently selected gets a
                    // check mark.
                    t.Checked = vc == VideoViewContent.Instance.Explorer.SelectedViewContent;
                    items[i] = t;
                }
            }
            return items;
        }

        #endregion
    }

    /// <summary>
    /// 全屏
    /// </summary>
    public class FullScreen : AbstractKeyStoke
    {


        /// <summary>
        /// Registers F11 as the trigger.
        /// </summary>
        public FullScreen()
            : base(false, false, System.Windows.Forms.Keys.F11, "全屏")
        {

        }

        /// <summary>
        /// Flips the workbench between full screen and normal. Nothing happens when no workbench
        /// exists.
        /// </summary>
        public override void Run()
        {
            var wk = WorkbenchSingleton.Workbench;
            if (wk != null)
            {

                wk.FullScreen = (!wk.FullScreen);

            }
        }
        public override void Stop()
        {
        }
    }

    /// <summary>
    /// 解除全屏
    /// </summary>
    class RestoreFullScreen : AbstractKeyStoke
    {
        AbstractMenuCommand m_FullCommand = new ICSharpCode.SharpDevelop.Commands.ToggleFullscreenCommand();
        /// <summary>
        /// Registers Escape as the trigger.
        /// </summary>
        public RestoreFullScreen()
            : base(false, false, System.Windows.Forms.Keys.Escape, "恢复全屏")
        { }
        /// <summary>
        /// Only ever leaves full screen. Pressing Escape when not in full screen just sets the flag
        /// to false again.
        /// </summary>
        public override void Run()
        {
            var wk = WorkbenchSingleton.Workbench;
            if (wk != null)
            {

                wk.FullScreen = false;

            }
        }
        public override void Stop()
        {
        }
    }






    /// <summary>
    /// 窗体切换
    /// </summary>
    public class ChangeScreenMode : AbstractKeyStoke
    {
        /// <summary>
        /// Registers W, with the first flag set, as the trigger.
        /// </summary>
        public ChangeScreenMode()
            : base(true, false, System.Windows.Forms.Keys.W, "")
        { }
        /// <summary>
        /// Toggles the owner's screen mode. Normal becomes OnlyOne, and OnlyOne or any other mode
        /// becomes Normal.
        /// </summary>
        public override void Run()
        {
            this.Owner.StrategyManager.ScreenMode =
                this.Owner.StrategyManager.ScreenMode == ScreenMode.Normal ?
                        ScreenMode.OnlyOne :
                        ScreenMode.Normal;
        }
        public override void Stop()
        {
        }
    }

    class IsPlayingConditionEvaluator : IConditionEvaluator
    {

        #region IConditionEvaluator 成员

        /// <summary>
        /// True only when the caller is a view group with at least one selected window and the
        /// first selected window's IsPlaying equals the condition's "IsPlaying" property. A missing
        /// property counts as false, so the condition then matches a window that is not playing.
        /// </summary>
        public bool IsValid(object caller, Condition condition)
        {
            IViewGroup group = caller as IViewGroup;
            if (group == null) return false;
            bool isPlaying = condition.Properties.Get<bool>("IsPlaying", false);
            return group.SelectedItems.Count > 0 && group.SelectedItems[0].IsPlaying == isPlaying;
        }

        #endregion
    }

    class CameraIsCanControlConditionEvaluator : IConditionEvaluator
    {
        #region IConditionEvaluator 成员

        /// <summary>
        /// Only the first selected window is checked. Its IsIControlableViewPlay value must equal
        /// the "CanControl" property, which defaults to false when absent.
        /// </summary>
        public bool IsValid(object caller, Condition condition)
        {
            IViewGroup group = caller as IViewGroup;
            // No view group, or no selected window, means false.
            if (group == null || group.SelectedItems.Count <= 0)
            {
                return false;
            }
            var player = (group.SelectedItems[0] as TORTAVIA.NetView.UI.ControlViewPlay).Player;
            bool iscanControl = condition.Properties.Get<bool>("CanControl", false);
            return (((group.SelectedItems[0] as TORTAVIA.NetView.UI.ControlViewPlay).IsIControlableViewPlay) == iscanControl);
        }

        #endregion
    }
    class IsNormalScreenConditionEvaluator : IConditionEvaluator
    {
        #region IConditionEvaluator 成员

        public bool IsValid(object caller, Condition condition)
        {
            IViewGroup group = caller as IViewGroup;
            // Unlike the other evaluators, a caller that is not a view group makes this condition
            // true.
            if (group == null) return true;
            bool isnormal = condition.Properties.Get<bool>("IsNormal", true);

            // With "IsNormal" set to false and the group in OnlyOne mode, both sides are false, so
            // the condition holds.
            return (group.ScreenMode == ScreenMode.Normal) == isnormal;
        }

        #endregion
    }

    /// <summary>
    /// Base for commands whose menu owner is a view group. Derived Run methods call base.Run first
    /// so that ViewGroup is set before use. If the owner is not a view group, ViewGroup is null.
    /// </summary>
    class MenuOwnerCommand : ICSharpCode.Core.AbstractMenuCommand
    {
        private IViewGroup m_ViewGroup;

        public override void Run()
        {
            m_ViewGroup = this.Owner as IViewGroup;
        }

        protected IViewGroup ViewGroup
        {
            get { return m_ViewGroup; }
        }



    }

    class IsFlipping : IConditionEvaluator
    {


        #region IConditionEvaluator 成员

        public bool IsValid(object caller, Condition condition)
        {
            // Ignores the caller and reads the singleton's manager. It compares IsFliping with the
            // "Fliping" property, which defaults to false.
            var fliping = VideoViewContent.Instance.ViewGroup.Manager.IsFliping;
            bool isfliping = condition.Properties.Get<bool>("Fliping", false);
            return fliping == isfliping;
        }

        #endregion
    }

    class IsFlippingEvaluator : IConditionEvaluator
    {

        #region IConditionEvaluator 成员

        /// <summary>
        /// Returns the manager's IsFliping state directly and ignores the condition's properties.
        /// It is false when the caller cannot be resolved to a group with a manager.
        /// </summary>
        public bool IsValid(object caller, Condition condition)
        {
            var group = SwitchToIViewGroup.SwitchCaller(caller);
            if (group != null && group.Manager != null)
            {
                var fliping = group.Manager.IsFliping;

                return fliping;
            }
            return false;
        }

        #endregion
    }

    class IsAutoFlipConditionEvaluator : IConditionEvaluator
    {


        #region IConditionEvaluator 成员

        public bool IsValid(object caller, Condition condition)
        {
            var z = SwitchToIViewGroup.SwitchCaller(caller);

            // False only when a resolved group's manager has auto flip on. No group or no manager
            // counts as true.
            return z == null || z.Manager == null || !z.Manager.IsAutoFlip;
        }

        #endregion
    }

    class IsAutoFlip : IConditionEvaluator
    {


        #region IConditionEvaluator 成员

        /// <summary>
        /// Holds only while the group is flipping and its IsAutoFlip equals "Autox", which defaults
        /// to true. Every evaluation is written to the log at error level.
        /// </summary>
        public bool IsValid(object caller, Condition condition)
        {
            IViewGroup group = caller as IViewGroup;
            if (group != null)
            {
                bool auto = group.Manager.IsAutoFlip;
                bool con2 = condition.Properties.Get("Autox", true);
                LoggingService.Error("auto:" + auto.ToString() + "con2:" + con2.ToString() + Convert.ToString(auto == con2));
                if (group.Manager.IsFliping)
                {
                    return auto == con2;
                }
                else
                    return false;
            }
            return false;
        }

        #endregion

    }

    class StartFlip : CatchedExceptionCommand
    {
        /// <summary>
        /// Collects cameras under the selected tree node. An office contributes its camera items,
        /// an encoder its camera sub-devices, and a category all cameras found recursively. A
        /// SubItem of any other kind contributes nothing.
        /// </summary>
        protected override void InternalRun()
        {
            System.Windows.Forms.TreeView tree;
            tree = this.Owner as System.Windows.Forms.TreeView;
            IList<CameraDevice> items = new List<CameraDevice>();
            if (tree != null && tree.SelectedNode != null && tree.SelectedNode.Tag is TORTAVIA.NetView.Module.IIDName)
            {
                if (tree.SelectedNode.Tag is SubItem)
                {
                    SubItem device = tree.SelectedNode.Tag as SubItem;
                    if (device is Office)
                    {
                        Office office = device as Office;

                        var coll = office.GetItems<CameraDevice>();
                        foreach (var item in coll)
                        {
                            items.Add(item);
                        }
                    }

                    else if (device is EncoderDevice)
                    {
                        EncoderDevice encoder = device as EncoderDevice;
                        var devices = encoder.GetSubDevices<CameraDevice>();
                        foreach (var item in devices)
                        {
                            items.Add(item);
                        }
                    }
                }
                else if (tree.SelectedNode.Tag is Category)
                {
                    Category h = tree.SelectedNode.Tag as Category;
                    if (h != null)
                    {
                        GetCameraDevice(h, items);
                    }
                }
                // The patrol starts on the singleton's manager only when at least one camera was
                // found.
                if (items.Count > 0)
                {
                    VideoViewContent.Instance.ViewGroup.Manager.StartPatrolor(items, true);
                }
            }
        }
        /// <summary>
        /// Depth-first walk that adds a category's own cameras before descending into its
        /// subcategories. There is no duplicate check, so a camera listed under several categories
        /// is added once per listing.
        /// </summary>
        private void GetCameraDevice(Category c, IList<CameraDevice> li)
        {
            foreach (var device in c.Devices)
            {
                if (device is CameraDevice)
                {
                    li.Add(device as CameraDevice);
                }
            }
            foreach (var category in c.Categories)
            {
                GetCameraDevice(category, li);
            }
        }
    }

    class StopFlip : CatchedExceptionCommand
    {
        /// <summary>
        /// Acts on the singleton's manager, whatever the menu owner is.
        /// </summary>
        protected override void InternalRun()
        {
            VideoViewContent.Instance.ViewGroup.Manager.StopPatrolor();
        }
    }

    /// <summary>
    /// Checkable command whose checked state means manual patrol, that is auto flip turned off.
    /// </summary>
    class ManulFlip : AbstractCheckableMenuCommand
    {
        IViewGroup ViewGroup;
        public override void Run()
        {

            // Resolves the view group from the owning menu item's caller before the base Run runs.
            // The setter below needs this field set.
            ViewGroup = SwitchToIViewGroup.SwitchCaller((this.Owner as MenuCheckBox).Caller);
            base.Run();
        }
        public override bool IsChecked
        {
            get
            {
                // Unchecked when no group was resolved.
                return ViewGroup != null && !ViewGroup.Manager.IsAutoFlip;
            }
            set
            {
                // Checked maps to IsAutoFlip false, and unchecked maps to IsAutoFlip true.
                ViewGroup.Manager.IsAutoFlip = !value;
                base.IsChecked = value;
            }
        }
    }

    class FlipNext : CatchedExceptionCommand
    {
        /// <summary>
        /// Steps the singleton's patrol forward.
        /// </summary>
        protected override void InternalRun()
        {
            VideoViewContent.Instance.ViewGroup.Manager.NextPatrolor();
        }
    }

    class FlipPriview : CatchedExceptionCommand
    {

        /// <summary>
        /// Steps the singleton's patrol back.
        /// </summary>
        protected override void InternalRun()
        {
            VideoViewContent.Instance.ViewGroup.Manager.PreviewPatrolor();
        }
    }

    /// <summary>
    /// Each layout command below sets the owner's group to the layout returned by its register
    /// singleton. It calls base.Run first so that ViewGroup is set.
    /// </summary>
    class LayoutOneCommand : MenuOwnerCommand
    {

        public override void Run()
        {
            base.Run();
            this.ViewGroup.CurrentLayout = LayoutOneRegister.Instance.GetLayout();
        }
    }

    class LayoutFourCommand : MenuOwnerCommand
    {

        public override void Run()
        {
            base.Run();
            this.ViewGroup.CurrentLayout = LayoutFourRegister.Instance.GetLayout();
        }
    }

    class LayoutSixCommand : MenuOwnerCommand
    {
        public override void Run()
        {
            base.Run();
            this.ViewGroup.CurrentLayout = LayoutSixRegister.Instance.GetLayout();
        }
    }

    /// <summary>
    /// Same pattern, with the eight-window layout from its register.
    /// </summary>
    class LayoutEightCommand : MenuOwnerCommand
    {

        public override void Run()
        {
            base.Run();
            this.ViewGroup.CurrentLayout = LayoutEightRegister.Instance.GetLayout();
        }
    }

    class LayoutNineCommand : MenuOwnerCommand
    {

        public override void Run()
        {
            base.Run();
            this.ViewGroup.CurrentLayout = LayoutNineRegister.Instance.GetLayout();
        }
    }

    class LayoutThirteenCommand : MenuOwnerCommand
    {

        public override void Run()
        {
            base.Run();
            this.ViewGroup.CurrentLayout = LayoutThirteenRegister.Instance.GetLayout();
        }
    }

    class LayoutSixteenCommand : MenuOwnerCommand
    {

        public override void Run()
        {
            base.Run();
            this.ViewGroup.CurrentLayout = LayoutSixteenRegister.Instance.GetLayout();
        }
    }
    /// <summary>
    /// The wide variants follow the same pattern with their own registers.
    /// </summary>
    class LayoutWideThreeCommand : MenuOwnerCommand
    {
        public override void Run()
        {
            base.Run();
            this.ViewGroup.CurrentLayout = LayoutWideThreeRegister.Instance.GetLayout();
        }
    }
    class LayoutWideFourCommand : MenuOwnerCommand
    {
        public override void Run()
        {
            base.Run();
            this.ViewGroup.CurrentLayout = LayoutWideFourRegister.Instance.GetLayout();
        }
    }
    class LayoutWideSixCommand : MenuOwnerCommand
    {
        public override void Run()
        {
            base.Run();
            this.ViewGroup.CurrentLayout = LayoutWideSixRegister.Instance.GetLayout();
        }
    }
    class LayoutWideSevenCommand : MenuOwnerCommand
    {
        public override void Run()
        {
            base.Run();
            this.ViewGroup.CurrentLayout = LayoutWideSevenRegister.Instance.GetLayout();
        }
    }
    class LayoutWideNineCommand : MenuOwnerCommand
    {
        public override void Run()
        {
            base.Run();
            this.ViewGroup.CurrentLayout = LayoutWideNineRegister.Instance.GetLayout();
        }
    }
    /// <summary>
    /// Sets the layout returned by LayoutWideTwelveRegister.
    /// </summary>
    class LayoutWideTwelevCommand : MenuOwnerCommand
    {
        public override void Run()
        {
            base.Run();
            this.ViewGroup.CurrentLayout = LayoutWideTwelveRegister.Instance.GetLayout();
        }
    }
    class LayoutWideFifteenCommand : MenuOwnerCommand
    {
        public override void Run()
        {
            base.Run();
            this.ViewGroup.CurrentLayout = LayoutWideFifteenRegister.Instance.GetLayout();
        }
    }

    class NextLayout : MenuOwnerCommand
    {

        /// <summary>
        /// Switches to the group's CycleNextLayout, stepping forward through its layout cycle.
        /// </summary>
        public override void Run()
        {
            base.Run();
            this.ViewGroup.CurrentLayout = this.ViewGroup.CycleNextLayout;
        }
    }

    class PreviewLayout : MenuOwnerCommand
    {

        /// <summary>
        /// Switches to the group's CyclePreviewLayout, stepping back through its layout cycle.
        /// </summary>
        public override void Run()
        {
            base.Run();
            this.ViewGroup.CurrentLayout = this.ViewGroup.CyclePreviewLayout;
        }
    }
}
