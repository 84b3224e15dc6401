using System.Collections.Generic;
using ICSharpCode.Core;

namespace SixteenVideo
{
    /// <summary>The work-area controls (such as a map) that other add-ins register beside the video view.</summary>
    public class WorkArea
    {
        List<IWorkAreaControl> m_WorkAreaControls;

        public WorkArea()
        {
            m_WorkAreaControls = AddInTree.BuildItems<IWorkAreaControl>("/Zxvnms/Workbench/VideoView/WorkArea/ViewContent", this, false);
            foreach (IWorkAreaControl control in m_WorkAreaControls)
                control.Manager = this;
        }

        public IList<IWorkAreaControl> WorkAreaControls
        {
            get { return m_WorkAreaControls; }
        }
    }
}
