/*
 * Declares a play-list explorer that raises selection and action events and offers commands to
 * create, load, save, rename, remove and clear play lists.
 */
using System;

namespace SixteenVideo
{
	public interface IPlayMapListExplorer
	{
		event EventHandler<TORTAVIA.NetView.AddIn.IDNameEventArgs> ItemSelected;
		event EventHandler<TORTAVIA.NetView.AddIn.IDNameEventArgs> ItemDoAction;
		void SaveSelectedPlayList();
		void CreatePlayList();
		void RemoveSelectedPlayList();
		void LoadPlayList();
		void ClearPlayList();
		void ReNamePlayList();

	}
}
