/*
 * Declares a disposable group of video players. It exposes all players and the selected ones, the
 * current layout, screen mode and mouse mode, and the next and previous layouts for cycling. It
 * can play a camera or a video file and select a camera's player. It raises events before and
 * after play and stop actions, and when the screen mode or the selection changes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms.Layout;
using TORTAVIA.NetView.UI;
using TORTAVIA.NetView.Module.Entity;

namespace SixteenVideo
{
	public interface IViewGroup : IDisposable
	{
		IList<IPlay> SelectedItems { get;}
		IList<IPlay> Items { get;}
		ViewPlayManager Manager { get;}
		LayoutEngine CurrentLayout { get;set;}
		ScreenMode ScreenMode { get;set;}
		MouseFunction MouseState { get;set;}
		LayoutEngine CycleNextLayout {get;}
		LayoutEngine CyclePreviewLayout {get;}
		bool IsLockLayout{get;set;}
		bool IsFocusedPlay { get;set;}
		void ReStoreOrder();
		IPlay Play(CameraDevice cameradevice);
		IPlay Play(VideoFile VideoFile);
		void SelectPlayer(CameraDevice CameraDevice);

		event EventHandler<ScreenModeChangedEventArgs> ScreenModeChanged;	
		event EventHandler SelectedChanged;
		event EventHandler BeforePlayAction;
		event EventHandler AfterPlayAction;
		event EventHandler BeforeStopAction;
		event EventHandler AfterStopAction;
	}
}
