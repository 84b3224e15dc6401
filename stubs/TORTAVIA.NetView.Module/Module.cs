// Stand-in for the client framework's session and server model (TORTAVIA.NetView.Module): the
// logged-in user, the local route with its office tree, child and neighbour routes, categories
// and alarms, all read from the server data file that the setting "ServerDataFile" names.
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using TORTAVIA.NetView.Module.Entity;

namespace TORTAVIA.NetView.Module
{
    public interface IIDName
    {
        string ID { get; }
        string Name { get; }
    }

    public class SubItemCollection : List<SubItem>
    {
        public List<T> GetItems<T>()
        {
            List<T> items = new List<T>();
            foreach (SubItem item in this)
                if (item is T)
                    items.Add((T)(object)item);
            return items;
        }
    }

    /// <summary>A node of the office/device tree; its children are the XML element's children.</summary>
    public class SubItem : IIDName
    {
        readonly SubItemCollection items = new SubItemCollection();

        protected SubItem(string id, string name)
        {
            ID = id;
            Name = name;
        }

        protected SubItem(XmlElement e, Route route) : this(e.GetAttribute("id"), e.GetAttribute("name"))
        {
            Route = route;
            int channel;
            int.TryParse(e.GetAttribute("channel"), out channel);
            Channel = channel;
            foreach (XmlNode n in e.ChildNodes)
            {
                SubItem child = n is XmlElement ? ModuleManager.Create((XmlElement)n, route) : null;
                if (child != null)
                {
                    child.Parent = this;
                    items.Add(child);
                }
            }
        }

        public string ID { get; private set; }
        public string Name { get; private set; }
        public int Channel { get; private set; }
        public SubItem Parent { get; private set; }
        public Route Route { get; private set; }
        public SubItemCollection Items { get { return items; } }

        public IEnumerable<SubItem> Descendants()
        {
            foreach (SubItem item in items)
            {
                yield return item;
                foreach (SubItem d in item.Descendants())
                    yield return d;
            }
        }

        public override string ToString() { return Name; }
    }

    public enum CmsRelation { None, SubClient, Transport }

    public class RouteEventArgs : EventArgs
    {
        public RouteEventArgs(Route route) { Route = route; }
        public Route Route { get; private set; }
    }

    public class Route : IIDName
    {
        readonly XmlElement element;
        readonly List<Route> neighborRoutes = new List<Route>();

        public Route() { }

        internal Route(XmlElement e)
        {
            element = e;
            DomainName = e.GetAttribute("domain");
            RouteName = e.GetAttribute("name");
            RoutePath = e.GetAttribute("path");
            CmsType = e.HasAttribute("cms") ? (CmsRelation)Enum.Parse(typeof(CmsRelation), e.GetAttribute("cms")) : CmsRelation.None;
            foreach (XmlElement child in e.SelectNodes("Route"))
                (ChildrenRoutes = ChildrenRoutes ?? new List<Route>()).Add(new Route(child));
            foreach (XmlElement n in e.SelectNodes("Neighbor"))
                neighborRoutes.Add(new Route(n));
        }

        public string ID { get { return DomainName; } }
        public string Name { get { return RouteName; } }
        public string DomainName { get; set; }
        public string RouteName { get; set; }
        public string RoutePath { get; private set; }
        public CmsRelation CmsType { get; set; }
        public Office RootOffice { get; private set; }
        public List<Route> ChildrenRoutes { get; private set; }
        public List<Route> NeighborRoutes { get { return neighborRoutes; } }

        public event EventHandler<RouteEventArgs> AddNeighborRoute;

        public void SetRoutePath(string path)
        {
            RoutePath = path;
        }

        public void AddNeighbor(Route route)
        {
            neighborRoutes.Add(route);
            if (AddNeighborRoute != null)
                AddNeighborRoute(this, new RouteEventArgs(route));
        }

        /// <summary>Reads the route's office tree from the server's data, then reports the route refreshed.</summary>
        public void LoadDevice()
        {
            XmlElement office = element == null ? null : element.SelectSingleNode("Office") as XmlElement;
            if (office == null)
                return;
            ModuleManager.Instance.OnLoadPercent(0);
            RootOffice = (Office)ModuleManager.Create(office, this);
            ModuleManager.Instance.OnLoadPercent(100);
            ModuleManager.Instance.OnRouteDeviceRefrsh(this);
        }

        public override string ToString() { return RouteName; }
    }

    public class Category : IIDName
    {
        public Category(XmlElement e, Dictionary<string, SubItem> items)
        {
            ID = e.GetAttribute("id");
            Name = e.GetAttribute("name");
            Devices = new List<Device>();
            Categories = new List<Category>();
            foreach (XmlElement d in e.SelectNodes("Device"))
            {
                SubItem item;
                if (items.TryGetValue(d.GetAttribute("ref"), out item) && item is Device)
                    Devices.Add((Device)item);
            }
            foreach (XmlElement c in e.SelectNodes("Category"))
                Categories.Add(new Category(c, items));
        }

        public string ID { get; private set; }
        public string Name { get; private set; }
        public List<Device> Devices { get; private set; }
        public List<Category> Categories { get; private set; }
        public override string ToString() { return Name; }
    }

    public class LoadEventArgs : EventArgs
    {
        public LoadEventArgs(int percent) { Percent = percent; }
        public int Percent { get; private set; }
    }

    public class Alarm
    {
        public Alarm(Device device) { Device = device; }
        public Device Device { get; private set; }
    }

    public class AlarmEventArgs : EventArgs
    {
        public AlarmEventArgs(Alarm alarm) { Alarm = alarm; }
        public Alarm Alarm { get; private set; }
    }

    /// <summary>The user's own settings, kept in an XML file in the user's config folder.</summary>
    public class UserProperties : ICSharpCode.Core.Properties
    {
        readonly string fileName;

        internal UserProperties(string configDirectory)
        {
            ConfigDirectory = configDirectory;
            Directory.CreateDirectory(configDirectory);
            fileName = Path.Combine(configDirectory, "user.xml");
            foreach (KeyValuePair<string, string> e in ICSharpCode.Core.PropertyService.ReadProperties(fileName).Entries)
                this[e.Key] = e.Value;
        }

        public string ConfigDirectory { get; private set; }

        public new void Set<T>(string key, T value)
        {
            base.Set(key, value);
            ICSharpCode.Core.PropertyService.WriteProperties(this, fileName);
        }
    }

    public class User : IIDName
    {
        readonly string[] roles;

        internal User(XmlElement e)
        {
            ID = e.GetAttribute("id");
            Name = e.GetAttribute("name");
            roles = e.GetAttribute("roles").Split('|');
            PropertyService = new UserProperties(Path.Combine(ICSharpCode.Core.PropertyService.ConfigDirectory ?? Path.GetTempPath(), Name));
        }

        public string ID { get; private set; }
        public string Name { get; private set; }
        public UserProperties PropertyService { get; private set; }

        /// <summary>True when the user has any of the roles in a "A|B" list.</summary>
        public bool IsInRole(string roleList)
        {
            foreach (string role in roleList.Split('|'))
                if (Array.IndexOf(roles, role) >= 0)
                    return true;
            return false;
        }
    }

    public class Context
    {
        public string IP { get; internal set; }
        public int Port { get; internal set; }
        public User User { get; internal set; }
    }

    public class ModuleManager
    {
        static ModuleManager instance;
        readonly Dictionary<string, SubItem> items = new Dictionary<string, SubItem>();

        public static ModuleManager Instance
        {
            get
            {
                if (instance == null)
                    Load(ICSharpCode.Core.PropertyService.Get("ServerDataFile", ""));
                return instance;
            }
        }

        /// <summary>Logs in to the server stand-in: reads its data file.</summary>
        public static ModuleManager Load(string dataFile)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(dataFile);
            XmlElement server = doc.DocumentElement;
            instance = new ModuleManager();
            instance.Data = server;
            instance.IsLocalLogin = server.GetAttribute("localLogin") == "true";
            instance.IsControlContestSystem = server.GetAttribute("controlContest") == "true";
            instance.Context = new Context();
            instance.Context.IP = "127.0.0.1";
            instance.Context.Port = int.Parse(server.GetAttribute("port"));
            instance.Context.User = new User((XmlElement)server.SelectSingleNode("User"));
            instance.CenterServer = new CenterServer(server.GetAttribute("centerServer"));
            instance.LocalRoute = new Route((XmlElement)server.SelectSingleNode("Route"));
            instance.LocalRoute.LoadDevice();
            instance.Categories = new List<Category>();
            foreach (XmlElement c in server.SelectNodes("Route/Category"))
                instance.Categories.Add(new Category(c, instance.items));
            return instance;
        }

        internal static SubItem Create(XmlElement e, Route route)
        {
            SubItem item;
            switch (e.Name)
            {
                case "Office": item = e.GetAttribute("local") == "true" ? new LocalOffice(e, route) : new Office(e, route); break;
                case "Encoder": item = new EncoderDevice(e, route); break;
                case "Camera": item = new CameraDevice(e, route); break;
                case "DI": item = new DIDevice(e, route); break;
                case "DO": item = new DODevice(e, route); break;
                case "AI": item = new AIDevice(e, route); break;
                case "AnnunciatorReceiver": item = new AnnunciatorReceiver(e, route); break;
                case "AnnunciatorHost": item = new AnnunciatorHost(e, route); break;
                case "Annunciator": item = new Annunciator(e, route); break;
                default: return null;
            }
            instance.items[item.ID] = item;
            return item;
        }

        /// <summary>The server's data file, for the stand-in's protocol answers.</summary>
        public XmlElement Data { get; private set; }
        public Context Context { get; private set; }
        public bool IsLocalLogin { get; private set; }
        public bool IsControlContestSystem { get; private set; }
        public CenterServer CenterServer { get; private set; }
        public Route LocalRoute { get; private set; }
        public Office RootOffice { get { return LocalRoute.RootOffice; } }
        public List<Category> Categories { get; private set; }

        public event EventHandler<LoadEventArgs> LoadPercent;
        public event EventHandler<RouteEventArgs> RouteDeviceRefrsh;
        public event EventHandler<AlarmEventArgs> AlarmRaised;

        /// <summary>The loaded office/device item with that ID, or null.</summary>
        public SubItem GetItem(string id)
        {
            SubItem item;
            return items.TryGetValue(id, out item) ? item : null;
        }

        public IEnumerable<SubItem> AllItems { get { return items.Values; } }

        internal void OnLoadPercent(int percent)
        {
            if (LoadPercent != null)
                LoadPercent(this, new LoadEventArgs(percent));
        }

        internal void OnRouteDeviceRefrsh(Route route)
        {
            if (RouteDeviceRefrsh != null)
                RouteDeviceRefrsh(this, new RouteEventArgs(route));
        }

        /// <summary>The server reports an alarm on the device.</summary>
        public void RaiseAlarm(Device device)
        {
            device.IsAlarm = true;
            if (AlarmRaised != null)
                AlarmRaised(this, new AlarmEventArgs(new Alarm(device)));
        }
    }

    public class CenterServer
    {
        public CenterServer(string id) { ID = id; }
        public string ID { get; private set; }
    }

}

namespace TORTAVIA.NetView.Module.Collection
{
    using TORTAVIA.NetView.Module.Entity;

    public static class ModuleManagerHelper
    {
        /// <summary>All loaded items of type T.</summary>
        public static List<T> GetItems<T>()
        {
            List<T> list = new List<T>();
            foreach (SubItem item in ModuleManager.Instance.AllItems)
                if (item is T)
                    list.Add((T)(object)item);
            return list;
        }

        public static List<T> GetItems<T>(Office office)
        {
            return office.GetItems<T>();
        }
    }
}

namespace TORTAVIA.NetView.Module.Class
{
    using TORTAVIA.NetView.Module.Collection;
    using TORTAVIA.NetView.Module.Entity;

    public static class ModuleItemHelper
    {
        public static List<T> GetItems<T>(Office office)
        {
            return ModuleManagerHelper.GetItems<T>(office);
        }
    }
}
