// Stand-in for the client framework's protocol layer (TORTAVIA.NetView.Proxy): requests are XML
// built with ProtocolBuilder; the server stand-in computes each reply from its data file.
// Asynchronous calls complete on the caller's UI thread.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Threading;
using System.Xml;
using ICSharpCode.Core;
using TORTAVIA.NetView.Module;
using TORTAVIA.NetView.Module.Entity;

namespace TORTAVIA.NetView.Proxy
{
    public class ProtocolNode
    {
        readonly XmlElement element;

        internal ProtocolNode(XmlElement element) { this.element = element; }

        public void AddAttribute(string name, object value)
        {
            element.SetAttribute(name, Convert.ToString(value));
        }
    }

    public class ProtocolBuilder
    {
        readonly XmlDocument doc = new XmlDocument();

        public ProtocolBuilder(string protocol)
        {
            doc.AppendChild(doc.CreateElement("Protocol")).Attributes.Append(doc.CreateAttribute("id")).Value = protocol;
        }

        public ProtocolBuilder(int protocol) : this(protocol.ToString()) { }

        public ProtocolNode CreateNode(string name)
        {
            return new ProtocolNode((XmlElement)doc.DocumentElement.AppendChild(doc.CreateElement(name)));
        }

        public string GetXML()
        {
            return doc.OuterXml;
        }
    }

    public class AsyncProcessCompletedEventArgs : EventArgs
    {
        public AsyncProcessCompletedEventArgs(string protocol, DataSet dataSet, object userState, Exception error)
        {
            Protocol = protocol;
            DataSet = dataSet;
            UserState = userState;
            Error = error;
        }

        public string Protocol { get; private set; }
        public DataSet DataSet { get; private set; }
        public object UserState { get; private set; }
        public Exception Error { get; private set; }
    }

    public class DataProxy
    {
        internal DataProxy(string routePath) { RoutePath = routePath; }

        public string RoutePath { get; private set; }
        public int TimeOut { get; set; }

        public DataSet ProcessToDataSet(string xml)
        {
            return ToDataSet(Server.Answer(xml, null));
        }

        /// <summary>Sends the request; the handler gets the reply on the calling thread's message loop.</summary>
        public int AsyncProcess(string destination, string xml, object userState, EventHandler<AsyncProcessCompletedEventArgs> handler)
        {
            SynchronizationContext context = SynchronizationContext.Current ?? new SynchronizationContext();
            AsyncProcessCompletedEventArgs args;
            try
            {
                string reply = Server.Answer(xml, destination);
                args = new AsyncProcessCompletedEventArgs(reply, ToDataSet(reply), userState, null);
            }
            catch (Exception ex)
            {
                args = new AsyncProcessCompletedEventArgs(string.Empty, null, userState, ex);
            }
            context.Post(delegate { handler(this, args); }, null);
            return 0;
        }

        public string GetErrorMessage(int code)
        {
            return Server.ErrorMessage(code);
        }

        static DataSet ToDataSet(string reply)
        {
            DataSet ds = new DataSet();
            ds.ReadXml(new StringReader(reply));
            return ds;
        }
    }

    public static class DataService
    {
        static readonly Dictionary<string, DataProxy> proxies = new Dictionary<string, DataProxy>();

        public static DataProxy Proxy { get { return GetProxy(""); } }

        public static DataProxy GetProxy(string routePath)
        {
            DataProxy proxy;
            if (!proxies.TryGetValue(routePath ?? "", out proxy))
                proxies[routePath ?? ""] = proxy = new DataProxy(routePath);
            return proxy;
        }
    }

    public static class RouteService
    {
        /// <summary>The ID without its "@route" suffix.</summary>
        public static string IDWithoutRoute(string id)
        {
            int at = id.IndexOf('@');
            return at < 0 ? id : id.Substring(0, at);
        }
    }

    /// <summary>The video server stand-in: answers each request from the data file.</summary>
    public static partial class Server
    {
        static readonly Dictionary<string, Func<XmlElement, string, string>> handlers = new Dictionary<string, Func<XmlElement, string, string>>
        {
            { "GetPlayList", GetPlayList },
            { "CreatePlayList", CreatePlayList },
            { "ModifyPlayList", ModifyPlayList },
            { "DeletePlayList", DeletePlayList },
            { "50601", CameraCommand },
            { "51005", FileQuery },
            { "SetDeployment", SetDeployment },
            { "100213", RouterQuery },
            { "GetPuState", PuState },
        };

        /// <summary>Arms or disarms DI inputs: each DI node's "armed" (1 or 0) is kept by the device.</summary>
        static string SetDeployment(XmlElement request, string destination)
        {
            foreach (XmlElement di in request.SelectNodes("DI"))
                ((DIDevice)ModuleManager.Instance.GetItem(di.GetAttribute("id"))).Armed = di.GetAttribute("armed") == "1";
            return "<Reply />";
        }

        /// <summary>0xC5A9: a camera command (IE_PTZ nOpId 101 runs the cruise track nPara1); the camera keeps it.</summary>
        static string CameraCommand(XmlElement request, string destination)
        {
            XmlElement ptz = (XmlElement)request.SelectSingleNode("IE_PTZ");
            string camera = ((XmlElement)request.SelectSingleNode("IE_CAMERAID")).GetAttribute("PUID");
            CameraDevice device = (CameraDevice)ModuleManager.Instance.GetItem(camera);
            if (ptz.GetAttribute("nOpId") == "101")
                device.CruiseTrack = int.Parse(ptz.GetAttribute("nPara1"));
            return "<Reply />";
        }

        internal static string Answer(string xml, string destination)
        {
            XmlDocument request = new XmlDocument();
            request.LoadXml(xml);
            string protocol = request.DocumentElement.GetAttribute("id");
            LoggingService.Info("Server request " + protocol + " to " + destination + ": " + xml);
            Func<XmlElement, string, string> handler;
            if (!handlers.TryGetValue(protocol, out handler))
                throw new InvalidOperationException("The server does not answer protocol " + protocol);
            return handler(request.DocumentElement, destination);
        }

        internal static string ErrorMessage(int code)
        {
            return "Server error " + code;
        }
    }
}
