/*
 * String keys named List, PlayList, ID, Name, LayoutID, Mapping, VideoNO and CameraID, plus the
 * playlist model: an ID, a name, an optional layout engine and a list of entries pairing video
 * numbers with items.
 */
using System.Collections.Generic;
using System.Windows.Forms.Layout;
using TORTAVIA.NetView.Module;

namespace SixteenVideo
{
    static class playlistresource
    {
        static public readonly string List = "List";
        static public readonly string PlayList = "PlayList";
        static public readonly string ID = "ID";
        static public readonly string Name = "Name";
        static public readonly string LayoutID = "LayoutID";

        static public readonly string Mapping = "Mapping";
        static public readonly string VideoNO = "VideoNO";
        static public readonly string CameraID = "CameraID";
    }
    /// <summary>
    /// 播放方案
    /// </summary>
    public class PlayList : IIDName
    {
        /// <summary>
        /// Stays null when the two-argument constructor is used, until the LayoutEngine setter
        /// assigns it.
        /// </summary>
        private LayoutEngine m_Layout;
        //播放方案ID
        string m_ID;
        //播放方案名称
        string m_Name;

        /// <summary>
        /// Created once and returned as-is by Items, so callers add and remove entries on this same
        /// list.
        /// </summary>
        IList<PlayListItem> m_ListItem = new List<PlayListItem>();
        public PlayList(string ID, string Name)
        {
            m_ID = ID;
            m_Name = Name;
        }

        public PlayList(string ID, string Name, LayoutEngine LayoutEngine)
            : this(ID, Name)
        {
            m_Layout = LayoutEngine;
        }

        public LayoutEngine LayoutEngine
        {
            get { return m_Layout; }
            set 
            {
                if (m_Layout != value)
                {
                    m_Layout = value;
                }
            }
        }

        public IList<PlayListItem> Items
        {
            get { return m_ListItem; }
        }

        /// <summary>
        /// Returns the name, so anything that shows the object as text shows its name.
        /// </summary>
        public override string ToString()
        {
            return m_Name;
        }

        #region IIDName 成员

        public string ID
        {
            get { return m_ID; }
            set { m_ID = value; }
        }

        /// <summary>
        /// Only code in this assembly can rename a playlist, whereas ID can be set from anywhere.
        /// </summary>
        public string Name
        {
            get { return m_Name; }
            internal set { m_Name = value; }
        }

        #endregion
    }
}
