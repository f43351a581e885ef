// Stand-in for the Infor OpenWorld adapter: the objects that the BStudio toolkit hands out.
// They keep what the caller sets and render it for the request line (see RequestTrace).
using System.Collections.Generic;
using OpenWorld.Adapter.Bde;

namespace OpenWorld.Adapter.BdeImpl
{
    public class BdeSelection : IBdeSelection
    {
        private List<string> oAttributes = new List<string>();

        public void AddSelection(string sAttribute)
        {
            oAttributes.Add(sAttribute);
        }

        public override string ToString()
        {
            return string.Join(",", oAttributes);
        }
    }

    public class PublishControl : IPublishControl
    {
        private string sConsumer;
        private string sDestination = "";
        private int iBatchSize;
        private int iUnionTimeout;
        private bool bUnion;

        public PublishControl(string sConsumerName)
        {
            sConsumer = sConsumerName;
        }

        public void SetDestination(string sDestinationName)
        {
            sDestination = sDestinationName;
        }

        public void SetEventBatchSize(int iSize)
        {
            iBatchSize = iSize;
        }

        public void SetUnionTimeout(int iTimeout)
        {
            iUnionTimeout = iTimeout;
        }

        public void SetUnion()
        {
            bUnion = true;
        }

        public override string ToString()
        {
            return "consumer=" + sConsumer + " destination=" + sDestination + " batchsize=" + iBatchSize
                + " uniontimeout=" + iUnionTimeout + " union=" + bUnion;
        }
    }

    public class BdeFilter : IBdeFilter
    {
        private IBdeFilterExpression oExpression;

        public IBdeFilterExpression CreateComparisonEqual(string sAttribute, string sValue)
        {
            return new BdeFilterExpression(sAttribute + " eq " + (sValue ?? "null"));
        }

        public IBdeFilterExpression CreateComparisonNotEqual(string sAttribute, string sValue)
        {
            return new BdeFilterExpression(sAttribute + " ne " + (sValue ?? "null"));
        }

        public IBdeFilterExpression CreateComparisonGreaterOrEqual(string sAttribute, string sValue)
        {
            return new BdeFilterExpression(sAttribute + " ge " + (sValue ?? "null"));
        }

        public IBdeFilterExpression CreateComparisonLessOrEqual(string sAttribute, string sValue)
        {
            return new BdeFilterExpression(sAttribute + " le " + (sValue ?? "null"));
        }

        public IBdeFilterExpression CreateLogicalAnd(IBdeFilterExpression oLeft, IBdeFilterExpression oRight)
        {
            return new BdeFilterExpression("(" + oLeft + " and " + oRight + ")");
        }

        public IBdeFilterExpression CreateLogicalOr(IBdeFilterExpression oLeft, IBdeFilterExpression oRight)
        {
            return new BdeFilterExpression("(" + oLeft + " or " + oRight + ")");
        }

        public void SetExpression(IBdeFilterExpression oFilterExpression)
        {
            oExpression = oFilterExpression;
        }

        public override string ToString()
        {
            return oExpression == null ? "" : oExpression.ToString();
        }
    }

    public class BdeFilterExpression : IBdeFilterExpression
    {
        private string sText;

        public BdeFilterExpression(string sExpressionText)
        {
            sText = sExpressionText;
        }

        public override string ToString()
        {
            return sText;
        }
    }
}
