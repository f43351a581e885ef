// Stand-in for the Infor OpenWorld adapter: the base of the BStudio proxy managers.
// A request is not sent to the ERP: SubscribeList, SubscribeEvent and UnSubscribeEvent each
// write one line with all that the request carries (see RequestTrace).
using OpenWorld.Adapter.Bde;
using OpenWorld.Framework.Tracing;

namespace OpenWorld.Adapter.FrmWkImpl
{
    public class BdeManager
    {
        private string sBusComponent = "";
        private IBdeSelection oSelection;
        private IBdeFilter oFilter;

        public void Initialize(string sBusComponentName)
        {
            sBusComponent = sBusComponentName;
        }

        public void SetSelection(IBdeSelection oBdeSelection)
        {
            oSelection = oBdeSelection;
        }

        public void SetFilter(IBdeFilter oBdeFilter)
        {
            oFilter = oBdeFilter;
        }

        public void SubscribeList(IPublishControl oPublishControl)
        {
            Send("SubscribeList", oPublishControl);
        }

        public void SubscribeEvent(IPublishControl oPublishControl)
        {
            Send("SubscribeEvent", oPublishControl);
        }

        public void UnSubscribeEvent(IPublishControl oPublishControl)
        {
            Send("UnSubscribeEvent", oPublishControl);
        }

        private void Send(string sCall, IPublishControl oPublishControl)
        {
            RequestTrace.Write(sCall, this, sBusComponent, oPublishControl + " selection=" + oSelection + " filter=" + oFilter);
        }
    }
}

namespace OpenWorld.Framework.Tracing
{
    public static class RequestTrace
    {
        // One line a request: the call, the BDE (the manager's class name less "Manager"), the bus component, the request.
        public static void Write(string sCall, object oManager, string sBusComponent, string sRequest)
        {
            string sBdeName = oManager.GetType().Name;
            sBdeName = sBdeName.Substring(0, sBdeName.Length - "Manager".Length);
            System.Console.WriteLine((sCall + " " + sBdeName + " bus=" + sBusComponent + " " + sRequest).TrimEnd());
        }
    }
}
