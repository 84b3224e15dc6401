/*
 * Condition evaluator that passes when whether a playlist is selected in the explorer's tree
 * matches the condition's HavePlayList value.
 */
using ICSharpCode.Core;

namespace SixteenVideo
{
    public class IsNullPlayListCommand : IConditionEvaluator
    {
        #region IConditionEvaluator 成员

        public bool IsValid(object caller, Condition condition)
        {
            PlayMapListExplorerControl explorer = caller as PlayMapListExplorerControl;
            if (explorer != null)
            {
                bool HavePlayList = explorer.treeview.SelectedNode != null && (explorer.treeview.SelectedNode.Tag is PlayList);
                // HavePlayList defaults to false, so by default the condition holds only when no
                // playlist is selected.
                bool HavePlayListC = condition.Properties.Get<bool>("HavePlayList", false);
                return HavePlayList == HavePlayListC;
            }
            return false;
        }

        #endregion
    }
}
