// Stand-in for the video server's side of camera control (TORTAVIA.NetView.Module.Entity): the pan/
// tilt/zoom head's state (moves in progress, speed, switches, preset) and who holds control of it.
// Each command is logged. Another client's request reaches this client through Contest.
using System;
using System.Collections.Generic;
using ICSharpCode.Core;

namespace TORTAVIA.NetView.Module.Entity
{
    public class Role
    {
        public Role(string name) { Name = name; }
        public string Name { get; private set; }
    }

    public class EntityEventArgs<T> : EventArgs
    {
        public EntityEventArgs(T entity) { Entity = entity; }
        public T Entity { get; private set; }
    }

    public enum KickType { Timeout, Higher, Givein, Locked }

    public class KickedEventArgs : EventArgs
    {
        public KickedEventArgs(bool isKicked, KickType reason, User user)
        {
            IsKicked = isKicked;
            Reason = reason;
            User = user;
        }

        public bool IsKicked { get; private set; }
        public KickType Reason { get; private set; }
        public User User { get; private set; }
    }

    public partial class CameraDevice
    {
        /// <summary>The moves (Up, ZoomIn, PanAuto...) that are running.</summary>
        public readonly HashSet<string> Moving = new HashSet<string>();
        /// <summary>Light, Wiper, Fan, Heater and AUX: on or off.</summary>
        public readonly Dictionary<string, bool> Switches = new Dictionary<string, bool>();
        public int Speed { get; internal set; }
        public PreSetPosition Position { get; private set; }

        /// <summary>The cruise track the camera runs (0: none).</summary>
        public int CruiseTrack
        {
            get { return cruiseTrack; }
            set { cruiseTrack = value; Command("cruise track " + value); }
        }
        int cruiseTrack;

        /// <summary>The user who holds control (the data file's "controlledBy"), with the role that the server names.</summary>
        public string Controller { get; internal set; }
        public string ControllerRole { get; internal set; }
        public bool Locked { get; internal set; }

        /// <summary>Raised when another client takes control, or tries to.</summary>
        public event EventHandler<KickedEventArgs> Kicked;

        static User Me { get { return ModuleManager.Instance.Context.User; } }

        internal void Command(string command)
        {
            LoggingService.Info("Camera " + Name + ": " + command);
        }

        public bool Captured { get { return Controller == Me.Name; } }

        /// <summary>Takes control unless another user holds it; says whether it was granted.</summary>
        public bool TryRequest()
        {
            Command("request control");
            if (Controller != null && !Captured)
                return false;
            Controller = Me.Name;
            return true;
        }

        public void Request()
        {
            TryRequest();
        }

        public void JumpToPreSetPosition(PreSetPosition position)
        {
            Position = position;
            Command("go to preset " + position.Name);
        }

        /// <summary>Another client's request: with kicked, it takes control from this user for that reason.</summary>
        public void Contest(User by, bool kicked, KickType reason)
        {
            Command((kicked ? "control taken by " : "control wanted by ") + (by == null ? "the server" : by.Name) + ": " + reason);
            if (kicked)
            {
                Controller = by == null ? null : by.Name;
                Locked = false;
            }
            if (Kicked != null)
                Kicked(this, new KickedEventArgs(kicked, reason, by));
        }
    }
}
