// Stand-in for the video server's play-list store: each user's lists are kept as <PlayList UserID ID
// Name LayoutID> elements, with their <Mapping VideoNO CameraID> children, in the server's data.
using System.Xml;
using TORTAVIA.NetView.Module;

namespace TORTAVIA.NetView.Proxy
{
    public static partial class Server
    {
        static XmlElement Store { get { return ModuleManager.Instance.Data; } }

        static XmlElement Stored(XmlElement request)
        {
            XmlElement list = (XmlElement)request.SelectSingleNode("PlayList");
            return (XmlElement)Store.SelectSingleNode(string.Format("PlayList[@UserID='{0}' and @ID='{1}']", list.GetAttribute("UserID"), list.GetAttribute("ID")));
        }

        /// <summary>Replaces the stored list's attributes and mappings with the request's.</summary>
        static string Write(XmlElement stored, XmlElement request)
        {
            stored.RemoveAll();
            foreach (XmlAttribute a in request.SelectSingleNode("PlayList").Attributes)
                stored.SetAttribute(a.Name, a.Value);
            foreach (XmlNode mapping in request.SelectNodes("Mapping"))
                stored.AppendChild(Store.OwnerDocument.ImportNode(mapping, true));
            return "<Reply><PlayList ID='" + stored.GetAttribute("ID") + "' /></Reply>";
        }

        static string CreatePlayList(XmlElement request, string destination)
        {
            int id = 1;
            while (Store.SelectSingleNode("PlayList[@ID='" + id + "']") != null)
                id++;
            XmlElement stored = (XmlElement)Store.AppendChild(Store.OwnerDocument.CreateElement("PlayList"));
            Write(stored, request);
            stored.SetAttribute("ID", id.ToString());
            return "<Reply><PlayList ID='" + id + "' /></Reply>";
        }

        static string ModifyPlayList(XmlElement request, string destination)
        {
            return Write(Stored(request), request);
        }

        static string DeletePlayList(XmlElement request, string destination)
        {
            XmlElement stored = Stored(request);
            stored.ParentNode.RemoveChild(stored);
            return "<Reply />";
        }

        static string GetPlayList(XmlElement request, string destination)
        {
            XmlDocument reply = new XmlDocument();
            XmlElement root = (XmlElement)reply.AppendChild(reply.CreateElement("Reply"));
            string user = ((XmlElement)request.SelectSingleNode("User")).GetAttribute("UserID");
            foreach (XmlElement list in Store.SelectNodes("PlayList[@UserID='" + user + "']"))
            {
                XmlElement row = (XmlElement)root.AppendChild(reply.CreateElement("PlayList"));
                foreach (string name in new[] { "ID", "Name", "LayoutID" })
                    row.SetAttribute(name, list.GetAttribute(name));
                foreach (XmlElement mapping in list.SelectNodes("Mapping"))
                {
                    XmlElement m = (XmlElement)root.AppendChild(reply.CreateElement("Mapping"));
                    m.SetAttribute("PlayListID", list.GetAttribute("ID"));
                    m.SetAttribute("VideoNO", mapping.GetAttribute("VideoNO"));
                    m.SetAttribute("CameraID", mapping.GetAttribute("CameraID"));
                }
            }
            return reply.OuterXml;
        }
    }
}
