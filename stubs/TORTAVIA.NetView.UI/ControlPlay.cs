// Stand-in for the player SDK's camera control (TORTAVIA.NetView.UI): a live camera's player passes
// each pan/tilt/zoom, speed, switch and control-contest command to the camera's state in the server
// stand-in, and reports the outcome with the contest events.
using System;
using TORTAVIA.NetView.Module.Entity;

namespace TORTAVIA.NetView.UI
{
    public enum Power { On, Off, Open = On, Close = Off }

    public class MouseFunctionStateChangingEventArgs : EventArgs { }

    public interface IControlContestViewPlay : IViewPlay
    {
        bool Captured { get; }
        bool Locked { get; }
        void Request();
        void Lock();
        bool UnLock();
        bool Release();
        event EventHandler<EventArgs> CapturedChanged;
        event EventHandler<EventArgs> LockedChanged;
        event EventHandler<KickedEventArgs> Kicked;
        event EventHandler<EntityEventArgs<Role>> RequestFailed;
        event EventHandler<EntityEventArgs<Role>> LockFailed;
        event EventHandler<MouseFunctionStateChangingEventArgs> MouseFunctionStateChanging;
    }

    public interface IControlableViewPlay : IControlContestViewPlay
    {
        int ControlSpeed { set; }
        Power LightPower { set; }
        Power WiperPower { set; }
        Power FanPower { set; }
        Power HeaterPower { set; }
        Power AUXPower { set; }
        void BeginUp(); void EndUp();
        void BeginDown(); void EndDown();
        void BeginLeft(); void EndLeft();
        void BeginRight(); void EndRight();
        void BeginIRISEnlarge(); void EndIRISEnlarge();
        void BeginIRISShring(); void EndIRISShring();
        void BeginFocusIn(); void EndFocusIn();
        void BeginFocusOut(); void EndFocusOut();
        void BeginZoomIn(); void EndZoomIn();
        void BeginZoomOut(); void EndZoomOut();
        void BeginPanAuto();
    }

    class CameraPlayer : LivePlayer, IControlableViewPlay
    {
        public CameraPlayer(ControlViewPlay window, CameraDevice camera) : base(window, camera)
        {
            camera.Kicked += OnKicked;
        }

        public event EventHandler<EventArgs> CapturedChanged;
        public event EventHandler<EventArgs> LockedChanged;
        public event EventHandler<KickedEventArgs> Kicked;
        public event EventHandler<EntityEventArgs<Role>> RequestFailed;
        public event EventHandler<EntityEventArgs<Role>> LockFailed;
        public event EventHandler<MouseFunctionStateChangingEventArgs> MouseFunctionStateChanging;

        internal void OnKicked(object sender, KickedEventArgs e)
        {
            if (Kicked != null)
                Kicked(this, e);
        }

        void Raise(EventHandler<EventArgs> handler)
        {
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        void Refuse(EventHandler<EntityEventArgs<Role>> handler)
        {
            if (handler != null)
                handler(this, new EntityEventArgs<Role>(new Role(CameraDevice.ControllerRole)));
        }

        public bool Captured { get { return CameraDevice.Captured; } }
        public bool Locked { get { return Captured && CameraDevice.Locked; } }

        public void Request()
        {
            if (CameraDevice.TryRequest())
                Raise(CapturedChanged);
            else
                Refuse(RequestFailed);
        }

        public void Lock()
        {
            CameraDevice.Command("lock");
            if (!Captured && !CameraDevice.TryRequest())
            {
                Refuse(LockFailed);
                return;
            }
            CameraDevice.Locked = true;
            Raise(LockedChanged);
        }

        public bool UnLock()
        {
            CameraDevice.Command("unlock");
            CameraDevice.Locked = false;
            Raise(LockedChanged);
            return true;
        }

        public bool Release()
        {
            CameraDevice.Command("release control");
            CameraDevice.Controller = null;
            CameraDevice.Locked = false;
            Raise(CapturedChanged);
            return true;
        }

        public int ControlSpeed
        {
            set { CameraDevice.Speed = value; CameraDevice.Command("speed " + value); }
        }

        void Switch(string name, Power power)
        {
            CameraDevice.Switches[name] = power == Power.On;
            CameraDevice.Command(name + " " + power);
        }

        public Power LightPower { set { Switch("Light", value); } }
        public Power WiperPower { set { Switch("Wiper", value); } }
        public Power FanPower { set { Switch("Fan", value); } }
        public Power HeaterPower { set { Switch("Heater", value); } }
        public Power AUXPower { set { Switch("AUX", value); } }

        void Begin(string move)
        {
            CameraDevice.Moving.Add(move);
            CameraDevice.Command("begin " + move);
        }

        void End(string move)
        {
            CameraDevice.Moving.Remove(move);
            CameraDevice.Command("end " + move);
        }

        public void BeginUp() { Begin("Up"); }
        public void EndUp() { End("Up"); }
        public void BeginDown() { Begin("Down"); }
        public void EndDown() { End("Down"); }
        public void BeginLeft() { Begin("Left"); }
        public void EndLeft() { End("Left"); }
        public void BeginRight() { Begin("Right"); }
        public void EndRight() { End("Right"); }
        public void BeginIRISEnlarge() { Begin("IRISEnlarge"); }
        public void EndIRISEnlarge() { End("IRISEnlarge"); }
        public void BeginIRISShring() { Begin("IRISShring"); }
        public void EndIRISShring() { End("IRISShring"); }
        public void BeginFocusIn() { Begin("FocusIn"); }
        public void EndFocusIn() { End("FocusIn"); }
        public void BeginFocusOut() { Begin("FocusOut"); }
        public void EndFocusOut() { End("FocusOut"); }
        public void BeginZoomIn() { Begin("ZoomIn"); }
        public void EndZoomIn() { End("ZoomIn"); }
        public void BeginZoomOut() { Begin("ZoomOut"); }
        public void EndZoomOut() { End("ZoomOut"); }
        public void BeginPanAuto() { Begin("PanAuto"); }
    }
}
