// Stand-in for the Infor OpenWorld adapter, BOLBOR side, and for the request, filter and return types that
// the ERP's tooling generates for the business objects (global namespace, as General.cs uses SelectionType).
// A request is not sent to the ERP: PublishList, PublishChanges and UnpublishChanges each write one line with
// all that the request carries (see RequestTrace) and answer with no message.
using System;
using System.Collections.Generic;
using OpenWorld.Framework.Tracing;

namespace OpenWorld.Adapter.Boi
{
    public class BoiException : Exception
    {
    }

    public class BusinessObjectManager
    {
        private string sBusComponent = "";

        public void initialize(string sBusComponentName)
        {
            sBusComponent = sBusComponentName;
        }

        public PublishListReturn PublishList(PublishListRequestType oRequest)
        {
            RequestTrace.Write("PublishList", this, sBusComponent, oRequest.ToString());
            return new PublishListReturn();
        }

        public PublishChangesReturn PublishChanges(PublishChangesRequestType oRequest)
        {
            RequestTrace.Write("PublishChanges", this, sBusComponent, oRequest.ToString());
            return new PublishChangesReturn();
        }

        public UnpublishChangesReturn UnpublishChanges(UnpublishChangesRequestType oRequest)
        {
            RequestTrace.Write("UnpublishChanges", this, sBusComponent, oRequest.ToString());
            return new UnpublishChangesReturn();
        }
    }
}

public class SelectionType
{
    private List<string> oAttributes = new List<string>();

    public void addSelectionAttribute(string sAttribute)
    {
        oAttributes.Add(sAttribute);
    }

    public override string ToString()
    {
        return string.Join(",", oAttributes);
    }
}

public class EmptyValueType
{
}

public class ComparisonExpressionType
{
    private List<string> oAttributeNames = new List<string>();
    private string sOperator = "";
    private List<string> oValues = new List<string>();

    public void addAttributeName(string sAttributeName)
    {
        oAttributeNames.Add(sAttributeName);
    }

    public void setComparisonOperator(string sComparisonOperator)
    {
        sOperator = sComparisonOperator;
    }

    public void addInstanceValue(string sValue)
    {
        oValues.Add(sValue);
    }

    public void addEmptyValueType(EmptyValueType oEmptyValue)
    {
        oValues.Add("empty");
    }

    public override string ToString()
    {
        return string.Join(",", oAttributeNames) + " " + sOperator + " " + string.Join(",", oValues);
    }
}

public class LogicalExpressionType
{
    private string sOperator = "";
    private List<object> oOperands = new List<object>();

    public void setLogicalOperator(string sLogicalOperator)
    {
        sOperator = sLogicalOperator;
    }

    public void addComparisonExpressionType(ComparisonExpressionType oComparison)
    {
        oOperands.Add(oComparison);
    }

    public void addLogicalExpressionType(LogicalExpressionType oLogical)
    {
        oOperands.Add(oLogical);
    }

    public override string ToString()
    {
        return "(" + string.Join(" " + sOperator + " ", oOperands) + ")";
    }
}

public class FilterType
{
    private object oExpression;

    public void setComparisonExpressionType(ComparisonExpressionType oComparison)
    {
        oExpression = oComparison;
    }

    public void setLogicalExpressionType(LogicalExpressionType oLogical)
    {
        oExpression = oLogical;
    }

    public override string ToString()
    {
        return oExpression == null ? "" : oExpression.ToString();
    }
}

public class PublishChangesRequestControlArea
{
    protected string sDestination = "";
    protected SelectionType oSelection;

    public void setDestination(string sDestinationName)
    {
        sDestination = sDestinationName;
    }

    public void setSelectionType(SelectionType oSelectionType)
    {
        oSelection = oSelectionType;
    }

    public override string ToString()
    {
        return "destination=" + sDestination + " selection=" + oSelection;
    }
}

public class PublishListRequestControlArea : PublishChangesRequestControlArea
{
    private string sBatchSize = "";
    private string sConsumer = "";
    private FilterType oFilter;

    public void setEventBatchSize(string sEventBatchSize)
    {
        sBatchSize = sEventBatchSize;
    }

    public void setEventConsumer(string sEventConsumer)
    {
        sConsumer = sEventConsumer;
    }

    public void setFilterType(FilterType oFilterType)
    {
        oFilter = oFilterType;
    }

    public override string ToString()
    {
        return "destination=" + sDestination + " batchsize=" + sBatchSize + " consumer=" + sConsumer
            + " selection=" + oSelection + " filter=" + oFilter;
    }
}

public class PublishListRequestType
{
    private PublishListRequestControlArea oControlArea;

    public void setPublishListRequestControlArea(PublishListRequestControlArea oArea)
    {
        oControlArea = oArea;
    }

    public override string ToString()
    {
        return oControlArea == null ? "" : oControlArea.ToString();
    }
}

public class PublishChangesRequestType
{
    private PublishChangesRequestControlArea oControlArea;

    public void setPublishChangesRequestControlArea(PublishChangesRequestControlArea oArea)
    {
        oControlArea = oArea;
    }

    public override string ToString()
    {
        return oControlArea == null ? "" : oControlArea.ToString();
    }
}

public class UnpublishChangesRequestControlArea
{
    private string sDestination = "";

    public void setDestination(string sDestinationName)
    {
        sDestination = sDestinationName;
    }

    public override string ToString()
    {
        return "destination=" + sDestination;
    }
}

public class UnpublishChangesRequestType
{
    private UnpublishChangesRequestControlArea oControlArea;

    public void setUnpublishChangesRequestControlArea(UnpublishChangesRequestControlArea oArea)
    {
        oControlArea = oArea;
    }

    public override string ToString()
    {
        return oControlArea == null ? "" : oControlArea.ToString();
    }
}

public class MessageType
{
    private string sMessageText = "";

    public string getMessageText()
    {
        return sMessageText;
    }
}

// The answer of a PublishList, PublishChanges or UnpublishChanges call; the stand-in's answers carry no message.
public class PublishListReturn
{
    private MessageType oMessageType = null;

    public bool hasMessageType()
    {
        return oMessageType != null;
    }

    public MessageType getMessageType()
    {
        return oMessageType;
    }
}

public class PublishChangesReturn : PublishListReturn
{
}

public class UnpublishChangesReturn : PublishListReturn
{
}
