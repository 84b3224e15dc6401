/*
 * Command that rebuilds the device tree by asking the shared explorer control instance to refill
 * its tree view.
 */
using System.Windows.Forms;
using ICSharpCode.Core;
using TORTAVIA.NetView.Module.Entity;
using TORTAVIA.NetView.Module;
using ICSharpCode.SharpDevelop.Gui;
using TORTAVIA.NetView.Module.WatchView;

namespace SixteenVideo
{
	/// <summary>
	/// 设备视图超时后的更新，重新装载设备列表
	/// </summary>
	public class SixteenVideoTreeViewUpdate : AbstractCommand
	{
		public override void Run()
		{
            ClassicalStyleExplorerControl.Instance.FillTreeView();
		}
	} 
}
