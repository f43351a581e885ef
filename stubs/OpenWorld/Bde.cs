// Stand-in for the Infor OpenWorld adapter, BStudio side: the interfaces, the toolkit and the
// exceptions that SyncRequests.cs and General.cs call, written from those callers only.
// No ERP is contacted; see BdeManager.
using System;

namespace OpenWorld.Adapter.Bde
{
    public interface IBdeSelection
    {
        void AddSelection(string sAttribute);
    }

    public interface IPublishControl
    {
        void SetDestination(string sDestination);
        void SetEventBatchSize(int iBatchSize);
        void SetUnionTimeout(int iTimeout);
        void SetUnion();
    }

    public interface IBdeFilterExpression
    {
    }

    public interface IBdeFilter
    {
        IBdeFilterExpression CreateComparisonEqual(string sAttribute, string sValue);
        IBdeFilterExpression CreateComparisonNotEqual(string sAttribute, string sValue);
        IBdeFilterExpression CreateComparisonGreaterOrEqual(string sAttribute, string sValue);
        IBdeFilterExpression CreateComparisonLessOrEqual(string sAttribute, string sValue);
        IBdeFilterExpression CreateLogicalAnd(IBdeFilterExpression oLeft, IBdeFilterExpression oRight);
        IBdeFilterExpression CreateLogicalOr(IBdeFilterExpression oLeft, IBdeFilterExpression oRight);
        void SetExpression(IBdeFilterExpression oExpression);
    }

    public interface IBdeMessage
    {
        string GetMessageText();
        bool HasMessageCorrectiveAction();
        string GetMessageCorrectiveAction();
        IBdeMessageDetails GetMessageDetails();
    }

    public interface IBdeMessageDetails
    {
        IBdeMessageIterator GetMessages();
    }

    public interface IBdeMessageIterator
    {
        bool HasMoreElements();
        IBdeMessage NextElement();
    }

    public class BdeToolkit
    {
        public static BdeToolkit GetDefaultToolkit()
        {
            return new BdeToolkit();
        }

        public IBdeSelection CreateBdeSelection()
        {
            return new OpenWorld.Adapter.BdeImpl.BdeSelection();
        }

        public IPublishControl CreatePublishControl(string sConsumer)
        {
            return new OpenWorld.Adapter.BdeImpl.PublishControl(sConsumer);
        }

        public IBdeFilter CreateBdeFilter()
        {
            return new OpenWorld.Adapter.BdeImpl.BdeFilter();
        }
    }
}

namespace OpenWorld.Adapter
{
    public class BdeException : Exception
    {
    }

    public class BdeCommunicationException : BdeException
    {
    }

    public class BdeResultException : BdeException
    {
        private OpenWorld.Adapter.Bde.IBdeMessage oBdeMessage;

        public BdeResultException(OpenWorld.Adapter.Bde.IBdeMessage oMessage)
        {
            oBdeMessage = oMessage;
        }

        public OpenWorld.Adapter.Bde.IBdeMessage GetBdeMessage()
        {
            return oBdeMessage;
        }
    }
}
