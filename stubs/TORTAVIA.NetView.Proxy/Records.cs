// Stand-in for the video server's record file query (protocol 51005, IE_FILE_QUERY): answers from
// the data file's <Record camera name start end type store size [bak] [n1]> elements; a
// <RecordError camera code> element makes the query for that camera fail with that code.
using System;
using System.Xml;
using TORTAVIA.NetView.Module;
using TORTAVIA.NetView.Module.Entity;

namespace TORTAVIA.NetView.Proxy
{
    public static partial class Server
    {
        static string FileQuery(XmlElement request, string destination)
        {
            XmlElement query = (XmlElement)request.SelectSingleNode("IE_FILE_QUERY");
            EncoderDevice encoder = (EncoderDevice)ModuleManager.Instance.GetItem(query.GetAttribute("encoder_id"));
            CameraDevice camera = encoder.GetEncoderChildrenDevice<CameraDevice>(int.Parse(query.GetAttribute("outport")));
            XmlElement error = (XmlElement)Store.SelectSingleNode("RecordError[@camera='" + camera.ID + "']");
            if (error != null)
                return "<Reply><IE_RESULT ErrorCode='" + error.GetAttribute("code") + "' /></Reply>";

            XmlDocument reply = new XmlDocument();
            XmlElement root = (XmlElement)reply.AppendChild(reply.CreateElement("Reply"));
            ((XmlElement)root.AppendChild(reply.CreateElement("IE_RESULT"))).SetAttribute("ErrorCode", "0");
            ((XmlElement)root.AppendChild(reply.CreateElement("IE_FILE_QUERY_RES"))).SetAttribute("bak_type", query.GetAttribute("bak_type"));
            DateTime from = DateTime.Parse(query.GetAttribute("starttime"));
            DateTime to = DateTime.Parse(query.GetAttribute("endtime"));
            // forward="1" asks the encoder (store 0), otherwise the store server (store 1).
            string store = query.GetAttribute("forward") == "1" ? "0" : "1";
            foreach (XmlElement record in Store.SelectNodes("Record[@camera='" + camera.ID + "']"))
            {
                if ((query.GetAttribute("type") != "0" && record.GetAttribute("type") != query.GetAttribute("type"))
                    || record.GetAttribute("store") != store
                    || (record.HasAttribute("bak") ? record.GetAttribute("bak") : "0") != query.GetAttribute("bak_type")
                    || (record.GetAttribute("n1") == "true") != (query.GetAttribute("is_n1bak") == "1")
                    || DateTime.Parse(record.GetAttribute("start")) < from || DateTime.Parse(record.GetAttribute("end")) > to)
                    continue;
                XmlElement file = (XmlElement)root.AppendChild(reply.CreateElement("IE_FILEINFO"));
                file.SetAttribute("filename", record.GetAttribute("name"));
                file.SetAttribute("size", record.GetAttribute("size"));
                file.SetAttribute("starttime", record.GetAttribute("start"));
                file.SetAttribute("endtime", record.GetAttribute("end"));
            }
            return reply.OuterXml;
        }
    }
}
