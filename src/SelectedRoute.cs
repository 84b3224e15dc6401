/*
 * Queries the server for router entries, turns each row of the "cms" table into a transport Route,
 * and keeps those whose domain is not yet among the local route's neighbour routes. If none
 * remain, a message is shown; otherwise the AddNeighbor dialog is opened with the filtered list.
 * Any exception thrown while querying or showing the dialog is reported by its message text.
 */
using System;
using System.Collections.Generic;
using TORTAVIA.NetView.AddIn;
using TORTAVIA.NetView.Module;
using TORTAVIA.NetView.Proxy;
using System.Data;
using ICSharpCode.Core;

namespace SixteenVideo
{
    class SelectedRoute:CatchedExceptionCommand 
    {
        protected override void InternalRun()
        {
             IList<Route> filterList=new List<Route>();
            // The request is built before the try block, so a failure while reading the user or
            // local route is not caught by this method's handler.
            ProtocolBuilder builder = new ProtocolBuilder(100213);
		    ProtocolNode node = builder.CreateNode("IE_CMS_ROUTER_INFO_QUERY");	        
	        node.AddAttribute("userId", ModuleManager.Instance.Context.User.ID);
	        node.AddAttribute("selfdomainname", ModuleManager.Instance.LocalRoute.DomainName);	
		    node.AddAttribute("type", Convert.ToString(1));

            try
             {
                 DataSet  ds=TORTAVIA.NetView.Proxy.DataService.Proxy.ProcessToDataSet(builder.GetXML());
                 // A missing "cms" table is handled like an empty reply and leads to the message
                 // below.
                 if (ds != null && ds.Tables["cms"] != null)
                 {
                     Route  localRoute;
                     foreach (DataRow row in ds.Tables["cms"].Rows)
                     {
                         localRoute = new Route();
                         localRoute.DomainName = row["domain"].ToString();
                         localRoute.RouteName = row["name"].ToString();
                         localRoute.CmsType =  CmsRelation.Transport;
                         // Each column is read with ToString, so a DBNull value becomes an empty
                         // string rather than an error.
                         localRoute.SetRoutePath(row["router"].ToString());

                         // Only existing neighbours are checked, so two rows with the same domain
                         // in one reply are both kept.
                         if (!CheckedHasExist(localRoute.DomainName))
                         {
                             filterList.Add(localRoute);
                         }
                     }

                 }
                 if (filterList.Count == 0)
                 {
                     MessageService.ShowMessage("无相应的邻域信息或所有邻域已经添加");
                     return ;
                 }
                 else  
                 {
                     // The using block disposes the dialog after it closes, whatever it returned.
                     using (AddNeighbor addNeighbour = new AddNeighbor(filterList))
                     {
                         addNeighbour.ShowDialog();
                     }
                 }
                
            }
            catch (Exception ex)
            {
                MessageService.ShowMessage(ex.Message);
                return;
            }

            
        }
        /// <summary>
        /// 检测是否已经存在相应域
        /// </summary>
        /// <returns></returns>
        private bool CheckedHasExist(string domain)
        {
         
            // The comparison is an exact, case-sensitive match on DomainName.
            foreach (Route route in ModuleManager.Instance.LocalRoute.NeighborRoutes)
            {
                if (route.DomainName == domain)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
