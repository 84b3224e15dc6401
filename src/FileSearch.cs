/*
 * Queries the recorded video files of one camera over a range of whole days and collects the
 * replies into Files. Search clears the list and sends the first asynchronous query. Each reply is
 * parsed in Proxy_AsyncProcessCompleted, which may send a follow-up query, so requests run one
 * after another and all add to the same list. SendingType and SendingIsN1Bak remember the request
 * in flight, and SearchFileOver is raised once the chain ends, which is when Files is complete.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

using ICSharpCode.Core;

using TORTAVIA.NetView.UI;
using TORTAVIA.NetView.Module;
using TORTAVIA.NetView.Module.Entity;
using TORTAVIA.NetView.Proxy;
using TORTAVIA.NetView.AddIn;
using System.Data;

namespace SixteenVideo
{
    /// <summary>
    /// 文件查询
    /// </summary>
    class FileSearch
    {
        /// <summary>
        /// 查询文件事件
        /// </summary>
        public event EventHandler SearchFileOver;

        /// <summary>
        /// Filled across every reply of one search and cleared only when Search starts; the Files
        /// property returns this same list, not a copy.
        /// </summary>
        private IList<VideoFile> m_Files = new List<VideoFile>();

        /// <summary>
        /// 摄像机设备
        /// </summary>
        private CameraDevice m_CameraDevice;

        /// <summary>
        /// 开始时间
        /// </summary>
        private DateTime m_StartTime;

        /// <summary>
        /// 结束时间
        /// </summary>
        private DateTime m_EndTime;
       
        /// <summary>
        /// 记录类型
        /// </summary>
        private FileType m_QueryFileType;

        /// <summary>
        /// 存储类型
        /// </summary>
        private StoreType m_FileStoreType;

        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="CameraDevice">摄像机设备</param>
        public FileSearch(CameraDevice CameraDevice)
        {
            this.m_CameraDevice = CameraDevice;
        }

        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="CameraDevice"></param>
        /// <param name="StartTime"></param>
        /// <param name="EndTime"></param>
        public FileSearch(CameraDevice CameraDevice, DateTime StartTime,DateTime EndTime)
            : this(CameraDevice)
        {
            this.m_StartTime = StartTime;
            this.m_EndTime = EndTime;
        }

        public FileSearch(CameraDevice CameraDevice, DateTime StartTime, DateTime EndTime, FileType FileType)
            : this(CameraDevice,StartTime,EndTime)
        {
            this.m_QueryFileType = FileType;
        }

        public FileSearch(CameraDevice CameraDevice, DateTime StartTime, DateTime EndTime, FileType FileType, StoreType StoreType)
            : this(CameraDevice, StartTime, EndTime, FileType)
        {
            this.m_FileStoreType = StoreType;
        }

        /// <summary>
        /// When set, the first reply of each search triggers one extra StoreServer query with
        /// is_n1bak=1; m_N1BackPending is reset after that query so the chain runs it only once.
        /// </summary>
        private bool m_IsN1Back;
        /// <summary>
        /// Armed again from m_IsN1Back at the start of each Search, so every repeated search gets
        /// its own extra query.
        /// </summary>
        private bool m_N1BackPending;
        public FileSearch(CameraDevice CameraDevice, DateTime StartTime, DateTime EndTime, FileType FileType, StoreType StoreType,bool IsN1Back)
            : this(CameraDevice, StartTime, EndTime, FileType,StoreType)
        {
            this.m_IsN1Back = IsN1Back;
        }

        /// <summary>
        /// 摄像机设备
        /// </summary>
        public CameraDevice CameraDevice
        {
            get { return m_CameraDevice; }
            set { m_CameraDevice = value; }
        }

        /// <summary>
        /// 开始时间
        /// </summary>
        public DateTime StartTime
        {
            get { return m_StartTime; }
            set { m_StartTime = value; }
        }

        /// <summary>
        /// 结束时间
        /// </summary>
        public DateTime EndTime
        {
            get { return m_EndTime; }
            set { m_EndTime = value; }
        }

        internal FileType QueryFileType
        {
            get { return m_QueryFileType; }
            set { m_QueryFileType = value; }
        }

        internal StoreType FileStoreType
        {
            get { return m_FileStoreType; }
            set { m_FileStoreType = value; }
        }

        public IList<VideoFile> Files
        {
            get { return m_Files; }
        }

        /// <summary>
        /// If Send throws before its request is made, the error is only logged; no reply then
        /// arrives, so SearchFileOver is not raised for that search.
        /// </summary>
        public void Search()
        {
            try
            {
                m_Files.Clear();
                // Set before any request, so the first reply triggers the extra query whatever
                // store type was chosen.
                m_N1BackPending = m_IsN1Back;

                // For All, the chain starts with the store server; the reply handler adds the
                // forward query afterwards.
                if (m_FileStoreType == StoreType.All)
                {
                    try
                    {
                        Send(StoreType.StoreServer, false);
                    }
                    catch (Exception ex)
                    {
                        LoggingService.Error(ex);
                    }
                    
                }
                else
                {
                    try
                    {
                        Send(m_FileStoreType, false);
                    }
                    catch (Exception ex)
                    {
                        LoggingService.Error(ex);
                    }
                }  
            }
            catch (Exception ex)
            {
                LoggingService.Error(ex);
            }
        }

        /// <summary>
        /// Type and flag of the latest request. The reply handler reads them to label files and
        /// pick the next step, which works because one search has only one request in flight at a
        /// time.
        /// </summary>
        StoreType SendingType;
        bool SendingIsN1Bak;
        private void Send(  StoreType storeType,bool IsN1Back)
        {
            SendingType = storeType;
            SendingIsN1Bak = IsN1Back;
            ProtocolBuilder protoBuilder = new ProtocolBuilder("51005");
            ProtocolNode root = protoBuilder.CreateNode("IE_FILE_QUERY");
            int storeTypeOri = (int)storeType;
            root.AddAttribute("encoder_id", RouteService.IDWithoutRoute(m_CameraDevice.EncoderDevice.ID));
            root.AddAttribute("outport", m_CameraDevice.Port);
            // Only the date parts are sent, widened to whole days: a start and end on the same day
            // query from 00:00:00 to 23:59:59 of that day, whatever times were stored.
            root.AddAttribute("starttime", m_StartTime.ToString("yyyy-MM-dd") + " 00:00:00");
            root.AddAttribute("endtime", m_EndTime.ToString("yyyy-MM-dd") + " 23:59:59");
            root.AddAttribute("type", Convert.ToString((int)m_QueryFileType));
            // Sends the store type number only when it is 0 or 1, else 0.
            root.AddAttribute("forward", Convert.ToString(storeTypeOri <= 1 ? storeTypeOri : 0 ));

            // Maps type number 4 to "2", 3 to "1" and anything else to "0"; for example type 3
            // sends forward 0 and bak_type 1.
            root.AddAttribute("bak_type", storeTypeOri == 4 ? "2" : (storeTypeOri == 3) ? "1" : "0");

            root.AddAttribute("is_n1bak", IsN1Back ? 1 : 0);
            string strXML = protoBuilder.GetXML();
            // The reply comes back through Proxy_AsyncProcessCompleted; the returned result is
            // only logged.
            int result = DataService.GetProxy(m_CameraDevice.IncludedRoute.RoutePath).AsyncProcess(ModuleManager.Instance.CenterServer.ID, strXML, null, Proxy_AsyncProcessCompleted);
            LoggingService.Debug("SixteenVideo.FileSearch.Send AsyncProcess, result:" + result );
        }

        /// <summary>
        /// Handles one reply, adds its files, then either sends the next query of the chain and
        /// returns, or raises SearchFileOver. With All and the back-up flag set, the order is store
        /// server, store server with is_n1bak=1, then forward, and the third reply ends the search.
        /// Parsing errors are logged and do not stop the chain.
        /// </summary>
        private void Proxy_AsyncProcessCompleted(object sender, AsyncProcessCompletedEventArgs e)
        {
            try
            {
                // An empty protocol counts as no answer: a timeout error is shown, naming the
                // store chosen by SendingType, and the chain still continues below.
                if (e.Protocol == string.Empty)
                {
                    string storeServerStr;
                    if (SendingType == StoreType.Forward)
                        storeServerStr = ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.StorePU");
                    else
                        storeServerStr = ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.StoreServer");
                    string errorMsg = ResourceService.GetString("TORTAVIA.NetView.AddIn.SixteenVideo.QueryOvertime");
                    MessageService.ShowError(storeServerStr + errorMsg);
                }
                else
                {
                    try
                    {
                        StringReader sr = new StringReader(e.Protocol);
                        DataSet ds = new DataSet();
                        ds.ReadXml(sr);
                        DataTable dt = ds.Tables["IE_RESULT"];
                        // Only the first IE_RESULT row is checked; "0" is the case in which files
                        // are read.
                        string val = dt.Rows[0]["ErrorCode"].ToString().Trim();
                        switch (val)
                        {
                            case "0":
                                int bakType = 0;
                                // bakType stays 0 when the reply has no IE_FILE_QUERY_RES table,
                                // lacks the bak_type column, or the value fails to convert; only
                                // the first row is read.
                                if (ds.Tables["IE_FILE_QUERY_RES"] != null)
                                {                                    
                                    try
                                    {
                                        if (ds.Tables["IE_FILE_QUERY_RES"].Columns.Contains("bak_type"))
                                        {
                                            bakType = Convert.ToInt16(ds.Tables["IE_FILE_QUERY_RES"].Rows[0]["bak_type"].ToString());
                                        }
                                        else
                                        {
                                            LoggingService.Debug("IE_FILE_QUERY_RES返回协议不包含bak_type字段");
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        LoggingService.Error(ex);
                                    }
                                }
                                dt = ds.Tables["IE_FILEINFO"];
                                if (dt != null)
                                {
                                    foreach (DataRow row in dt.Rows)
                                    {
                                        int size = Convert.ToInt32(row["size"].ToString());
                                        string begintime = row["starttime"].ToString();
                                        string endtime = row["endtime"].ToString();
                                        // Maps the request type by parity of its number plus one:
                                        // type 0 gives position 1, type 1 gives 0 and type 4 gives
                                        // 1. A bakType of 1 overrides this with StoreServer.
                                        FileStorePostion SendingTypeMap = (FileStorePostion)(((int)SendingType + 1) % 2);
                                        string FileName = row["filename"].ToString();
                                        QueryFileInfo fileInfo = new QueryFileInfo(m_CameraDevice, FileName,
                                            size, begintime, endtime, bakType == 1 ? FileStorePostion.StoreServer : SendingTypeMap);
                                        fileInfo.BakType = bakType;
                                        // Records which query found the file, so files from the
                                        // is_n1bak query stay told apart from the others in the
                                        // shared list.
                                        fileInfo.IsN1Back = SendingIsN1Bak;
                                        fileInfo.FileCreateTime = begintime;
                                        m_Files.Add(fileInfo);
                                    }
                                }
                                break;

                            // This code ends the reply quietly: no files are added and no error is
                            // shown, but the chain still moves on.
                            case "-536861950":
                                break;

                            default:
                                // Any other code is turned into a message by the proxy and shown;
                                // the chain continues afterwards.
                                MessageService.ShowError(DataService.Proxy.GetErrorMessage(Convert.ToInt32(val)).ToString());
                                break;
                        }
                    }
                    catch (Exception ex)
                    {
                        LoggingService.Error(ex);
                    }
                }
                // The extra is_n1bak query goes first, at most once per search; returning here
                // leaves the event to a later reply.
                if (m_N1BackPending)
                {
                    m_N1BackPending = false;

                    Send(StoreType.StoreServer,true);
                    return;
                }
                // With All, a store server reply, including the is_n1bak one, is followed by a
                // forward query; the forward reply falls through and ends the search.
                if (FileStoreType == StoreType.All)
                {

                    if (SendingType == StoreType.StoreServer)
                    {
                        Send(StoreType.Forward,false);
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                // An error here, including one from sending the next query, is logged and shown,
                // and the search then ends with the event below.
                LoggingService.Error(ex);
                MessageService.ShowError(ex.Message);
            }
            // Reached only when no follow-up was sent, so each search that receives replies raises
            // the event once.
            OnSearchFileOver(EventArgs.Empty);
        }

        protected void OnSearchFileOver(EventArgs e)
        {
            if (SearchFileOver != null)
                SearchFileOver(this, e);
        }
    }
}
