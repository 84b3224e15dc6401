// Stand-in for the video server's answers about domains and encoders: the router query (100213)
// lists the data file's other domains (child routes and neighbours) in table "cms"; GetPuState
// lists the encoder's DO outputs (channel, state 1 = on) in table "alarmOut".
using System.Xml;

namespace TORTAVIA.NetView.Proxy
{
    public static partial class Server
    {
        static string RouterQuery(XmlElement request, string destination)
        {
            string self = ((XmlElement)request.SelectSingleNode("IE_CMS_ROUTER_INFO_QUERY")).GetAttribute("selfdomainname");
            XmlDocument reply = new XmlDocument();
            XmlElement root = (XmlElement)reply.AppendChild(reply.CreateElement("Reply"));
            foreach (XmlElement route in Store.SelectNodes("//Route | //Neighbor"))
            {
                if (route.GetAttribute("domain") == self)
                    continue;
                XmlElement cms = (XmlElement)root.AppendChild(reply.CreateElement("cms"));
                cms.SetAttribute("domain", route.GetAttribute("domain"));
                cms.SetAttribute("name", route.GetAttribute("name"));
                cms.SetAttribute("router", route.GetAttribute("path"));
            }
            return reply.OuterXml;
        }

        static string PuState(XmlElement request, string destination)
        {
            XmlDocument reply = new XmlDocument();
            XmlElement root = (XmlElement)reply.AppendChild(reply.CreateElement("Reply"));
            foreach (XmlElement output in Store.SelectNodes("//Encoder[@id='" + destination + "']/DO"))
            {
                XmlElement row = (XmlElement)root.AppendChild(reply.CreateElement("alarmOut"));
                row.SetAttribute("channelnumber", output.GetAttribute("channel"));
                row.SetAttribute("status", output.GetAttribute("state") == "On" ? "1" : "0");
            }
            return reply.OuterXml;
        }
    }
}
