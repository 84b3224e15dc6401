// Stand-in for the player SDK's session object (TORTAVIA.NetView.UI.ViewPlay): it keeps and logs
// what it is given — the server it signs in to and the recording-division ("record cover")
// settings. Instances is the list of sessions made so far.
using System;
using System.Collections.Generic;
using ICSharpCode.Core;

namespace TORTAVIA.NetView.UI
{
    public class ViewPlay : IDisposable
    {
        public static readonly List<ViewPlay> Instances = new List<ViewPlay>();

        public ViewPlay() { Instances.Add(this); }

        public string IP { get; private set; }
        public int Port { get; private set; }
        public string UserID { get; private set; }
        public bool Initialized { get; private set; }
        public bool EnableRecodeCover { get; set; }
        public int RecodeCoverTime { get; private set; }
        public int RecodeCoverSpace { get; private set; }

        public void Initialize(string ip, int port, string userID)
        {
            IP = ip;
            Port = port;
            UserID = userID;
            Initialized = true;
            LoggingService.Info("Player SDK: signed in to " + ip + ":" + port + " as " + userID);
        }

        public void SetRecodeCoverParam(int time, int space)
        {
            RecodeCoverTime = time;
            RecodeCoverSpace = space;
            LoggingService.Info("Player SDK: record division every " + time + " min, " + space + " MB, enabled " + EnableRecodeCover);
        }

        public void UnInitialize()
        {
            Initialized = false;
            LoggingService.Info("Player SDK: signed out");
        }

        public void Dispose() { }
    }
}
