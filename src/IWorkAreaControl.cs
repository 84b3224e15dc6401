using System;
using TORTAVIA.NetView.AddIn;

namespace SixteenVideo
{
	/// <summary>
	/// GIS和地图工作区控件接口
	/// </summary>
	public interface IWorkAreaControl:IDisposable
	{
		/// <summary>
		/// 选择改变事件
		/// </summary>
		event EventHandler<IDNameEventArgs> SelectedChanged;
		/// <summary>
		/// 处理左侧资源树Item的双击行为
		/// </summary>
		void OnExplorerDoAction(object sender, IDNameEventArgs e);
		/// <summary>
		/// 处理左侧资源Item被选中时的行为
		/// </summary>
		void OnExplorerSelected(object sender, IDNameEventArgs e);
		/// <summary>
		/// 标题名
		/// </summary>
		string TitleName { get;}
		/// <summary>
		/// 当前是否处于激活状态
		/// </summary>
		bool IsActive { get; set; }
		/// <summary>
		/// 工作区管理器对象
		/// </summary>
		WorkArea Manager { get; set; }
		
	}
}
