// Stand-in for the client framework's watch-view scenes (TORTAVIA.NetView.Module.WatchView): a
// scene group holding items, some of which link a device.
using System.Collections.Generic;
using TORTAVIA.NetView.Module;
using TORTAVIA.NetView.Module.Entity;

namespace TORTAVIA.NetView.Module.WatchView
{
    public class SceneBaseItem { }

    public class SceneLinkItem : SceneBaseItem
    {
        public SceneLinkItem(Device device) { Device = device; }
        public Device Device { get; private set; }
    }

    public class SceneGroup : IIDName
    {
        readonly List<SceneBaseItem> items = new List<SceneBaseItem>();

        public SceneGroup(string id, string name)
        {
            ID = id;
            Name = name;
        }

        public string ID { get; private set; }
        public string Name { get; private set; }
        public List<SceneBaseItem> Items { get { return items; } }
    }
}
