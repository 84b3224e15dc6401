/*
 * Supplies menu commands and condition evaluators for a RecordNavigationControl. The add-in
 * framework calls each evaluator's IsValid with the control as caller and a Condition whose
 * properties give the expected state, and runs each command with the control as Owner. Commands
 * switch the control's view or grouping, or call its refresh, play, stop and search methods.
 * Evaluators compare the control's file list or selection against the condition.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using ICSharpCode.Core;
using ICSharpCode.SharpDevelop.Gui;

using TORTAVIA.NetView.Module;
using TORTAVIA.NetView.Module.Entity;
using TORTAVIA.NetView.AddIn;
using SixteenVideo;
using TORTAVIA.NetView.UI;
using TORTAVIA.NetView.Proxy;
using TORTAVIA.ViewPlay;
using TORTAVIA.NetView.Controls;
using TORTAVIA.NetView.Utility;

namespace SixteenVideo
{
    /// <summary>
    /// 判断 是否存在文件
    /// </summary>
    internal class IsFileExistConditionEvaluator : IConditionEvaluator
    {
        /// <summary>
        /// 判断 是否存在文件
        /// </summary>
        public bool IsValid(object caller, Condition condition)
        {
            // HaveFile defaults to false; the result is true when it matches the actual state,
            // e.g. HaveFile false with zero files gives true.
            RecordNavigationControl control = caller as RecordNavigationControl;
            bool haveFile = condition.Properties.Get<bool>("HaveFile", false);
            return haveFile == (control.Files.Count > 0);
        }
    }

    /// <summary>
    /// 刷新文件夹列表
    /// </summary>
    internal class RefreshCommand : AbstractMenuCommand
    {
        public override void Run()
        {
            RecordNavigationControl control = Owner as RecordNavigationControl;
            if (control != null)
            {
                control.RefreshFileList();
            }
        }
    }

    /// <summary>
    /// 大图标
    /// </summary>
    internal class LargeIconCommand : AbstractMenuCommand
    {
        public override void Run()
        {
            RecordNavigationControl control = Owner as RecordNavigationControl;
            if (control != null)
            {
                control.View = View.LargeIcon;
            }
        }
    }

    /// <summary>
    /// 小图标
    /// </summary>
    internal class SmallIconCommand : AbstractMenuCommand
    {
        public override void Run()
        {
            RecordNavigationControl control = Owner as RecordNavigationControl;
            if (control != null)
            {
                control.View = View.SmallIcon;
            }
        }
    }

    /// <summary>
    /// 列表图标
    /// </summary>
    internal class ListIconCommand : AbstractMenuCommand
    {
        public override void Run()
        {
            RecordNavigationControl control = Owner as RecordNavigationControl;
            if (control != null)
            {
                control.View = View.List;
            }
        }
    }

    /// <summary>
    /// 详细信息
    /// </summary>
    internal class DetailsCommand : AbstractMenuCommand
    {
        public override void Run()
        {
            RecordNavigationControl control = Owner as RecordNavigationControl;
            if (control != null)
            {
                control.View = View.Details;
            }
        }
    }

    /// <summary>
    /// 不分组列表
    /// </summary>
    internal class ListAutoCommand : AbstractMenuCommand
    {
        /// <summary>
        /// Switches to the details view with grouping off, without reloading the files.
        /// </summary>
        public override void Run()
        {
            RecordNavigationControl control = Owner as RecordNavigationControl;
            if (control != null)
            {
                control.ShowGroups = false;
                control.View = View.Details;
            }
        }
    }

    /// <summary>
    /// 分组列表
    /// </summary>
    internal class ListGroupCommand : AbstractMenuCommand
    {
        /// <summary>
        /// Turns grouping on and reloads the list instead of changing the view, so the current view
        /// mode is kept.
        /// </summary>
        public override void Run()
        {
            RecordNavigationControl control = Owner as RecordNavigationControl;
            if (control != null)
            {
                control.ShowGroups = true;
                control.RefreshFileList();
            }
        }
    }

    /// <summary>
    /// 判断 文件是否在回放
    /// </summary>
    class IsFilePlayingConditionEvaluator : IConditionEvaluator
    {
        /// <summary>
        /// 判断 文件是否在回放
        /// </summary>
        public bool IsValid(object caller, Condition condition)
        {
            // Only the first selected file is checked; with nothing selected the result is false
            // for either IsPlaying value.
            RecordNavigationControl control = caller as RecordNavigationControl;
            bool IsPlaying = condition.Properties.Get<bool>("IsPlaying", false);
            if (control.SelectedFiles.Count <= 0)
            {
                return false;
            }
            QueryFileInfo fileInfo = control.SelectedFiles[0] as QueryFileInfo;
            return fileInfo.IsPlaying == IsPlaying;
        }
    }

    /// <summary>
    /// 回放文件
    /// </summary>
    class PlayFileCommand : AbstractMenuCommand
    {
        public override void Run()
        {
            RecordNavigationControl control = Owner as RecordNavigationControl;
            if (control != null)
            {
                // Each selected file is passed on in turn, so a multiple selection starts playback
                // for all of them; StopFilePlayCommand stops them the same way.
                foreach (IIDName fileInfo in control.SelectedFiles)
                {
                    control.PlayFile(fileInfo);
                }
            }
        }
    }

    /// <summary>
    /// 停止回放文件
    /// </summary>
    class StopFilePlayCommand : AbstractMenuCommand
    {
        public override void Run()
        {
            RecordNavigationControl control = Owner as RecordNavigationControl;
            if (control != null)
            {
                foreach (IIDName fileInfo in control.SelectedFiles)
                {
                    control.Stop(fileInfo);
                }
            }
        }
    }

    /// <summary>
    /// 判断是否选中摄像机设备
    /// </summary>
    class IsSelecctedCameraDeviceConditioinEvaluator : IConditionEvaluator
    {
        public bool IsValid(object caller, Condition condition)
        {
            RecordNavigationControl control = caller as RecordNavigationControl;
            // The count test comes first, so an empty selection returns false without indexing;
            // the first item must also be a camera granted query permission.
            return control.SelectedItems.Count > 0 && control.SelectedItems[0] is CameraDevice && (control.SelectedItems[0] as CameraDevice).Permission[Permission.Query];
        }
    }

    /// <summary>
    /// 查询文件命令
    /// </summary>
    class SearchFileCommand : AbstractMenuCommand
    {
        public override void Run()
        {
            RecordNavigationControl control = Owner as RecordNavigationControl;
            // Starts the search through the control taken from Owner.
            control.Search();
        }
    }
}
