// Stand-in for the client framework's device model (TORTAVIA.NetView.Module.Entity): offices,
// encoders and their cameras, DI/DO, annunciators and AI devices, read from the server data file.
using System;
using System.Collections.Generic;
using System.Xml;
using TORTAVIA.NetView.Module;

namespace TORTAVIA.NetView.Module.Entity
{
    public enum Permission { View, Control, Query }
    public enum DIDOState { Off = 0, On = 1, Activation = 1 }

    public class Permissions
    {
        readonly List<Permission> granted = new List<Permission>();

        internal Permissions(string list)
        {
            foreach (string p in list.Split(new[] { ' ', ',', '|' }, StringSplitOptions.RemoveEmptyEntries))
                granted.Add((Permission)Enum.Parse(typeof(Permission), p));
        }

        public bool this[Permission permission] { get { return granted.Contains(permission); } }
    }

    public class Office : SubItem
    {
        public Office(XmlElement e, Route route) : base(e, route) { }

        /// <summary>The items of type T anywhere below the office.</summary>
        public List<T> GetItems<T>()
        {
            List<T> list = new List<T>();
            foreach (SubItem item in Descendants())
                if (item is T)
                    list.Add((T)(object)item);
            return list;
        }
    }

    public class LocalOffice : Office
    {
        public LocalOffice(XmlElement e, Route route) : base(e, route) { }
    }

    public class Device : SubItem
    {
        public Device(XmlElement e, Route route) : base(e, route) { }

        /// <summary>Set when the server raises an alarm on the device.</summary>
        public bool IsAlarm { get; internal set; }
    }

    public class MasterRelation : SubItem
    {
        public MasterRelation(Device child) : base(child.ID, child.Name) { ChildDevice = child; }
        public Device ChildDevice { get; private set; }
    }

    public class EncoderDevice : Device
    {
        public EncoderDevice(XmlElement e, Route route) : base(e, route) { }

        public SubItemCollection Children
        {
            get
            {
                SubItemCollection relations = new SubItemCollection();
                foreach (Device d in Items.GetItems<Device>())
                    relations.Add(new MasterRelation(d));
                return relations;
            }
        }

        public List<T> GetSubDevices<T>() where T : Device
        {
            return Items.GetItems<T>();
        }

        /// <summary>The child device of type T on that channel, or null.</summary>
        public T GetEncoderChildrenDevice<T>(int channel) where T : Device
        {
            foreach (T d in Items.GetItems<T>())
                if (d.Channel == channel)
                    return d;
            return null;
        }
    }

    public class PreSetPosition : IIDName
    {
        public PreSetPosition(string id, string name, CameraDevice camera)
        {
            ID = id;
            Name = name;
            CameraDevice = camera;
        }

        public string ID { get; private set; }
        public string Name { get; private set; }
        public CameraDevice CameraDevice { get; private set; }
        public override string ToString() { return Name; }
    }

    public class PreSetPositionCollection : List<PreSetPosition> { }

    public partial class CameraDevice : Device
    {
        readonly PreSetPositionCollection presets = new PreSetPositionCollection();
        bool isPlaying;

        public CameraDevice(XmlElement e, Route route) : base(e, route)
        {
            IsControl = e.GetAttribute("control") == "true";
            Permission = new Permissions(e.HasAttribute("permissions") ? e.GetAttribute("permissions") : "View Control Query");
            if (e.HasAttribute("controlledBy"))
            {
                Controller = e.GetAttribute("controlledBy");
                ControllerRole = e.GetAttribute("controllerRole");
            }
            foreach (XmlElement p in e.SelectNodes("Preset"))
                presets.Add(new PreSetPosition(p.GetAttribute("id"), p.GetAttribute("name"), this));
        }

        public event EventHandler<EventArgs> PlayingChanged;

        /// <summary>Whether the camera can be panned, tilted and zoomed.</summary>
        public bool IsControl { get; private set; }
        public Permissions Permission { get; private set; }
        public PreSetPositionCollection PreSetPositions { get { return presets; } }
        public EncoderDevice EncoderDevice { get { return Parent as EncoderDevice; } }
        public int Port { get { return Channel; } }
        public Route IncludedRoute { get { return Route; } }

        /// <summary>Set by the player that shows the camera.</summary>
        public bool IsPlaying
        {
            get { return isPlaying; }
            set
            {
                if (isPlaying == value)
                    return;
                isPlaying = value;
                if (PlayingChanged != null)
                    PlayingChanged(this, EventArgs.Empty);
            }
        }
    }

    public class DIDOStateEventArgs : EventArgs
    {
        public DIDOStateEventArgs(DIDOState state) { State = state; }
        public DIDOState State { get; private set; }
    }

    public class DIDevice : Device
    {
        public DIDevice(XmlElement e, Route route) : base(e, route)
        {
            Armed = e.GetAttribute("armed") == "true";
        }

        /// <summary>Whether the server reports alarms of this input (the data file's "armed").</summary>
        public bool Armed { get; internal set; }
    }

    public class DODevice : Device
    {
        DIDOState state;

        public DODevice(XmlElement e, Route route) : base(e, route)
        {
            state = e.GetAttribute("state") == "On" ? DIDOState.On : DIDOState.Off;
        }

        public event EventHandler<DIDOStateEventArgs> StateChanged;

        public DIDOState State
        {
            get { return state; }
            set
            {
                if (state == value)
                    return;
                state = value;
                if (StateChanged != null)
                    StateChanged(this, new DIDOStateEventArgs(value));
            }
        }
    }

    public class AIDevice : Device
    {
        public AIDevice(XmlElement e, Route route) : base(e, route) { }
    }

    public class AnnunciateDevice : Device
    {
        public AnnunciateDevice(XmlElement e, Route route) : base(e, route) { }
    }

    public class AnnunciatorReceiver : AnnunciateDevice
    {
        public AnnunciatorReceiver(XmlElement e, Route route) : base(e, route) { }
        public List<AnnunciatorHost> ChildAnnunciatorHost { get { return Items.GetItems<AnnunciatorHost>(); } }
    }

    public class AnnunciatorHost : AnnunciateDevice
    {
        public AnnunciatorHost(XmlElement e, Route route) : base(e, route) { }
        public List<Annunciator> ChildAnnunciator { get { return Items.GetItems<Annunciator>(); } }
    }

    public class Annunciator : AnnunciateDevice
    {
        public Annunciator(XmlElement e, Route route) : base(e, route) { }
    }
}

namespace TORTAVIA.NetView.Module.Entity
{
    public enum FileStorePostion { Forward = 0, StoreServer = 1 }

    /// <summary>A record file of a camera.</summary>
    public class VideoFile
    {
        public VideoFile(CameraDevice camera, string fileName)
        {
            Camera = camera;
            FileName = fileName;
        }

        public CameraDevice Camera { get; private set; }
        public string FileName { get; private set; }
        public DateTime FileCreateTime { get; set; }
        public FileStorePostion SourceFilePosition { get; set; }
    }
}
