/*
 * Keeps the current user's play lists in memory and moves them to and from storage. Load rebuilds
 * the collection either from an XML file or from the server's reply to a GetPlayList request,
 * depending on whether the login is local. Save writes the whole collection to the file, while the
 * static ByProtocol methods send one list's create, modify or delete to the server. Both load
 * paths go through Create, which also appends each list to the collection, and AddMapping, which
 * resolves camera IDs to loaded camera devices.
 */
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms.Layout;
using System.Xml;
using TORTAVIA.NetView.Module;
using TORTAVIA.NetView.Module.Entity;
using TORTAVIA.NetView.Proxy;
using TORTAVIA.NetView.UI;

namespace SixteenVideo
{
    /// <summary>
    /// The user's play lists. A local login keeps them in one XML file in the user's config folder;
    /// otherwise they live on the server and each change is sent to it by protocol.
    /// </summary>
    public class PlayListManager
    {
        /// <summary>
        /// Filled by Load through Create; the PlayList property hands out this same instance, so
        /// changes made through it are what Save writes.
        /// </summary>
        List<PlayList> m_PlayList = new List<PlayList>();

        public List<PlayList> PlayList
        {
            get { return m_PlayList; }
        }

        /// <summary>
        /// Chooses the storage: true for a local login, which means the XML file; false means the
        /// server.
        /// </summary>
        public static bool IsListSavedInFile
        {
            get { return ModuleManager.Instance.IsLocalLogin; }
        }

        static string FileName
        {
            // The file is per user, because the folder comes from the logged-in user's own
            // property service.
            get { return Path.Combine(ModuleManager.Instance.Context.User.PropertyService.ConfigDirectory, "PlayList.xml"); }
        }

        static string UserID
        {
            get { return ModuleManager.Instance.Context.User.ID; }
        }

        public void Load()
        {
            // Cleared first, so a repeated Load replaces the lists instead of adding duplicates; a
            // missing file or a reply with no play-list table leaves the collection empty.
            m_PlayList.Clear();
            if (IsListSavedInFile)
            {
                if (!File.Exists(FileName))
                    return;
                XmlDocument doc = new XmlDocument();
                doc.Load(FileName);
                foreach (XmlElement list in doc.DocumentElement.SelectNodes(playlistresource.PlayList))
                {
                    PlayList playList = Create(list.GetAttribute(playlistresource.ID), list.GetAttribute(playlistresource.Name), list.GetAttribute(playlistresource.LayoutID));
                    foreach (XmlElement mapping in list.SelectNodes(playlistresource.Mapping))
                        AddMapping(playList, mapping.GetAttribute(playlistresource.VideoNO), mapping.GetAttribute(playlistresource.CameraID));
                }
                return;
            }
            // Asks the server only for this user's lists, keyed by the logged-in user's ID.
            ProtocolBuilder builder = new ProtocolBuilder("GetPlayList");
            builder.CreateNode("User").AddAttribute("UserID", UserID);
            DataSet ds = DataService.Proxy.ProcessToDataSet(builder.GetXML());
            if (!ds.Tables.Contains(playlistresource.PlayList))
                return;
            // The reply is flat, with lists in one table and all mappings in another; each list
            // picks out its own rows by the PlayListID column, so every list scans every mapping
            // row.
            foreach (DataRow list in ds.Tables[playlistresource.PlayList].Rows)
            {
                PlayList playList = Create((string)list[playlistresource.ID], (string)list[playlistresource.Name], (string)list[playlistresource.LayoutID]);
                if (ds.Tables.Contains(playlistresource.Mapping))
                    foreach (DataRow mapping in ds.Tables[playlistresource.Mapping].Rows)
                        if ((string)mapping["PlayListID"] == playList.ID)
                            AddMapping(playList, (string)mapping[playlistresource.VideoNO], (string)mapping[playlistresource.CameraID]);
            }
        }

        /// <summary>A list whose layout ID is not a known layout gets no layout.</summary>
        PlayList Create(string id, string name, string layoutID)
        {
            // The loop does not stop at the first match, so if several engines share an ID, the
            // last one in normal-then-wide order wins.
            PlayList playList = new PlayList(id, name);
            foreach (LayoutEngine engine in LayoutServices.NormalLayouts.Concat(LayoutServices.WideLayouts))
                if ((engine as AbstractLayoutEngine).ID == layoutID)
                    playList.LayoutEngine = engine;
            // Adding here is what puts loaded lists into the collection, because neither load path
            // in Load adds them itself.
            m_PlayList.Add(playList);
            return playList;
        }

        /// <summary>
        /// A camera not yet loaded may be in a child or neighbour domain, whose devices otherwise
        /// load when its tree node first opens. A camera that the server no longer has is left out.
        /// </summary>
        static void AddMapping(PlayList playList, string videoNO, string cameraID)
        {
            Route local = ModuleManager.Instance.LocalRoute;
            // Routes are loaded only when the camera is missing, and only routes whose RootOffice
            // is still null, so a route that is already loaded is not loaded again.
            if (ModuleManager.Instance.GetItem(cameraID) == null)
                foreach (Route route in (local.ChildrenRoutes ?? new List<Route>()).Concat(local.NeighborRoutes))
                    if (route.RootOffice == null)
                        route.LoadDevice();
            // Looked up again after any loading; an ID that is still unknown or is not a camera is
            // dropped, so a list can hold fewer items than it has stored mappings.
            CameraDevice camera = ModuleManager.Instance.GetItem(cameraID) as CameraDevice;
            if (camera != null)
                playList.Items.Add(new PlayListItem(videoNO, camera));
        }

        static string LayoutID(PlayList playList)
        {
            AbstractLayoutEngine engine = playList.LayoutEngine as AbstractLayoutEngine;
            // A list without a layout engine is stored with an empty layout ID.
            return engine == null ? string.Empty : engine.ID;
        }

        public void Save()
        {
            // Each Save rebuilds the file from the collection, so a list removed from the
            // collection is gone from the file after the next Save.
            XmlDocument doc = new XmlDocument();
            XmlElement root = (XmlElement)doc.AppendChild(doc.CreateElement(playlistresource.List));
            foreach (PlayList playList in m_PlayList)
            {
                XmlElement list = (XmlElement)root.AppendChild(doc.CreateElement(playlistresource.PlayList));
                list.SetAttribute(playlistresource.ID, playList.ID);
                list.SetAttribute(playlistresource.Name, playList.Name);
                list.SetAttribute(playlistresource.LayoutID, LayoutID(playList));
                foreach (PlayListItem item in playList.Items)
                {
                    XmlElement mapping = (XmlElement)list.AppendChild(doc.CreateElement(playlistresource.Mapping));
                    mapping.SetAttribute(playlistresource.VideoNO, item.VideoNO);
                    mapping.SetAttribute(playlistresource.CameraID, item.Item.ID);
                }
            }
            // Creates the user's config folder when it is absent, since XmlDocument.Save does not
            // create directories.
            Directory.CreateDirectory(Path.GetDirectoryName(FileName));
            doc.Save(FileName);
        }

        /// <summary>Sends the list (with its mappings) under the protocol; the reply's first table holds the list's ID.</summary>
        static DataSet Send(string protocol, PlayList playList, bool withItems)
        {
            // Create, modify and delete share this node layout: the list's attributes are always
            // sent, and the mapping nodes only when withItems is true.
            ProtocolBuilder builder = new ProtocolBuilder(protocol);
            ProtocolNode node = builder.CreateNode(playlistresource.PlayList);
            node.AddAttribute("UserID", UserID);
            node.AddAttribute(playlistresource.ID, playList.ID);
            node.AddAttribute(playlistresource.Name, playList.Name);
            node.AddAttribute(playlistresource.LayoutID, LayoutID(playList));
            if (withItems)
                foreach (PlayListItem item in playList.Items)
                {
                    ProtocolNode mapping = builder.CreateNode(playlistresource.Mapping);
                    mapping.AddAttribute(playlistresource.VideoNO, item.VideoNO);
                    mapping.AddAttribute(playlistresource.CameraID, item.Item.ID);
                }
            return DataService.Proxy.ProcessToDataSet(builder.GetXML());
        }

        public static string CreateListByProtocol(PlayList playList)
        {
            // The server assigns the new list's ID, which is read from the first row of the
            // reply's first table; this method does not store it on the list.
            return (string)Send("CreatePlayList", playList, true).Tables[0].Rows[0][playlistresource.ID];
        }

        public static void ModidyListByProtocol(PlayList playList)
        {
            Send("ModifyPlayList", playList, true);
        }

        public static void DeleteListByProtocol(PlayList playList)
        {
            // Only the list's attributes go out; its mappings are left out.
            Send("DeletePlayList", playList, false);
        }
    }
}
