/*
 * Condition evaluators that the add-in framework asks whether a menu entry or command should be
 * available. The first passes only when the caller is a tree view whose selected node holds a
 * scene group containing at least one link item that points at a camera device. The second passes
 * when the module manager reports any category, and turns any exception from that query into a
 * logged error and a false result.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ICSharpCode.Core;
using System.CodeDom.Compiler;
using TORTAVIA.NetView.Module.WatchView;
using TORTAVIA.NetView.Module.Entity;
using TORTAVIA.NetView.Module;

namespace SixteenVideo
{
    class ISSelectedSceneCondition : IConditionEvaluator
    {
        #region IConditionEvaluator 成员

        public bool IsValid(object caller, Condition condition)
        {
            if (caller is TreeView)
            {
                TreeView tv = caller as TreeView;
                if (tv != null && tv.SelectedNode != null)
                {
                    SceneGroup scene = tv.SelectedNode.Tag as SceneGroup;
                    if (scene != null && scene.Items.Count > 0)
                    {
                        // The cameras are collected only to be counted, so one camera link is
                        // enough to return true. An empty scene, or one holding only other devices
                        // or non-link items, yields false.
                        List<CameraDevice> cameras = new List<CameraDevice>();

                        foreach (SceneBaseItem sbi in scene.Items)
                        {
                            if (sbi is SceneLinkItem && (sbi as SceneLinkItem).Device is CameraDevice)
                            {
                                CameraDevice cd = (sbi as SceneLinkItem).Device as CameraDevice;
                                if (cd != null)
                                {
                                    cameras.Add(cd);
                                }
                            }
                        }
                        if (cameras.Count > 0)
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        #endregion
    }

    class ISCategoryExistCondition : IConditionEvaluator
    {
        #region IConditionEvaluator 成员

        public bool IsValid(object caller, Condition condition)
        {
            try
            {
                return ModuleManager.Instance.Categories.Count > 0;
            }
            catch (System.Exception e)
            {
                LoggingService.Error("SixteenVideo.ISCategoryExistCondition failed, error: " + e.Message);
                return false;
            }
        }

        #endregion
    }
}
