// Stand-in for the client framework's player manager (TORTAVIA.ViewPlayManager): the list of
// domains whose cameras the mobile PT view shows.
using System.Collections.Generic;
using ICSharpCode.Core;

namespace TORTAVIA.ViewPlayManager
{
    public class ViewPlayManagerMgr
    {
        public static readonly ViewPlayManagerMgr Instance = new ViewPlayManagerMgr();
        readonly List<object> mobilePTList = new List<object>();

        public IList<object> MobilePTList { get { return mobilePTList; } }

        public void AddToMobilePTList(object domain)
        {
            mobilePTList.Add(domain);
            LoggingService.Info("Mobile PT list: added " + domain);
        }
    }
}
