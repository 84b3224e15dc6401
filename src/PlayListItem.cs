/*
 * One playlist entry pairing a video number string with an IIDName item; both can be replaced
 * after construction through their properties.
 */
using TORTAVIA.NetView.Module;

namespace SixteenVideo
{
    public class PlayListItem
    {
        string m_VideoNO;
        IIDName m_Item;

        public IIDName Item
        {
            get { return m_Item; }
            set { m_Item = value; }
        } 

        public string VideoNO
        {
            get { return m_VideoNO; }
            set 
            {
                if (m_VideoNO != value)
                {
                    m_VideoNO = value;
                }
            }
        }

        public PlayListItem(string VideoNO, IIDName Item)
        {
            m_VideoNO = VideoNO;
            m_Item = Item;
        }
    }
}
