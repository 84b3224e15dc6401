/*
 * Tile for the big toolbar panel that opens the video view. It supplies resource-backed images, a
 * caption and a title, and running it starts a ShowVideoViewContentCommand. ObjectType reports
 * VideoViewContent as its type.
 */
using System;
using ICSharpCode.Core;
using TORTAVIA.NetView.AddIn;
using System.Drawing;

namespace SixteenVideo
{
	public class SixteenVideoBigToolBar:IPictrueShow,ICommand
	{
        #region IPictrueShow 成员

        /// <summary>
        /// Each image getter loads its bitmap from the resource service on every read; the image
        /// setters store nothing.
        /// </summary>
        public Image BackImage
        {
            get
            {
                return ResourceService.GetBitmap("TORTAVIA.NetView.BigToolPanel.BlueTrans");
            }
            set
            {
               
            }
        }

        public Image ShowImage
        {
            get
            {
                return ResourceService.GetBitmap("TORTAVIA.NetView.BigToolPanel.SixteenPictrueshow");
            }
            set
            {
            }
        }

        #endregion

        #region ICommand 成员

        public void Run()
        {
            // A new command instance is created on each run, so no state carries over between
            // clicks.
            new ShowVideoViewContentCommand().Run();
        }

        string m_Description = "";
        /// <summary>
        /// The getter returns the localized caption from resources on each read, whatever the
        /// setter stored in m_Description.
        /// </summary>
        public string Description
        {
            get
            {
                return ResourceService.GetString("TORTAVIA.NetView.Caption.SixteenVideo");
            }
            set
            {
                m_Description = value;
            }
        }

        string m_Title = "";
        /// <summary>
        /// As with Description, the getter always reads the localized resource string; m_Title is
        /// only written.
        /// </summary>
        public string Title
        {
            get
            {
                return ResourceService.GetString("TORTAVIA.NetView.Zxvnms.SixteenVideo.Video");
            }
            set
            {
                m_Title = value;
            }
        }

        #endregion

        #region ICommand 成员


        public Image SmallImage
        {
            get
            {
                return ResourceService.GetBitmap("TORTAVIA.NetView.BigToolPanel.SixteenPictrueshow_24");
            }
            set
            {
            }
        }

        public Type ObjectType
        {
            get
            {
                return typeof(VideoViewContent);
            }
            set
            {
                
            }
        }

        #endregion

        #region ICommand 成员

        public object Owner
        {
            get
            {
                throw new Exception("The method or operation is not implemented.");
            }
            set
            {
                throw new Exception("The method or operation is not implemented.");
            }
        }

        public event EventHandler OwnerChanged;

        #endregion
    }
}
