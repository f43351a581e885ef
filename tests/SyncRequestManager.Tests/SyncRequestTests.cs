// The jobs of SyncRequestManager as a caller joins them: General.Initalize over the tests' own data source
// (syncreq_test in odbc.ini, rows put in by the tests), then SyncRequests.SendDataCopyRequest, read through
// what comes back and the request line that the OpenWorld stand-in prints.
using System;
using System.Collections;
using System.Data.Odbc;
using System.IO;
using SyncRequestManager;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SyncRequestManager.Tests
{
    /// <summary>
    /// Every test works on the one ODBC data source and on the static state of General, which is
    /// why parallel runs are turned off for the assembly. xUnit builds a new instance for each
    /// test, so the constructor below resets the rows before every test.
    /// </summary>
    public class SyncRequestTests
    {
        /// <summary>
        /// The tests' own connection, used only to set up rows. General opens its own connection
        /// from the dsn, user and pwd arguments, which Arguments points at the same data source by
        /// default.
        /// </summary>
        private const string sConnString = "DSN=syncreq_test;UID=syncreq;PWD=syncreq;";
        /// <summary>
        /// Passed as logpath. The tests read the log BDERequestLog_, then the dsn argument, then
        /// .log from this folder, for example BDERequestLog_syncreq_test.log.
        /// </summary>
        private static readonly string sLogPath = Path.Combine(Path.GetTempPath(), "syncreq_tests");

        public SyncRequestTests()
        {
            // Truncate then refill all four tables. Table 212 is ServiceOrder with FILTERFLAG 79
            // and BATCHSIZE 25, and table 230 is Calendar with flag 0 and 40. S3BCDETAILS gives
            // their destinations BSS_SO and BSS_CAL, and tsparameters gives the calendar window of
            // 30 days back and 90 ahead. The ServiceOrder_V3 mapping row with a blank field counts
            // among the five rows but adds no attribute to the BStudio selection.
            Execute("TRUNCATE tstables, S3BCDETAILS, tsERPBDEDBMAPLN, tsparameters",
                "INSERT INTO tstables (BDENAMEBOLBOR, BDENAMEBSTUDIO, FILTERFLAG, TABLEID, BATCHSIZE) VALUES "
                    + "('ServiceOrder', 'ServiceOrder_V3', 79, 212, 25), ('Calendar', 'Calendar_v3', 0, 230, 40)",
                "INSERT INTO S3BCDETAILS (TABLEID, BCNAME) VALUES (212, 'BSS_SO'), (230, 'BSS_CAL')",
                "INSERT INTO tsERPBDEDBMAPLN (BDENAME, BDEXMLTAGNAME, BDESELECTIONFIELDS) VALUES "
                    + "('ServiceOrder_V3', 'ServiceOrder_V3', 'orderNumber'), ('ServiceOrder_V3', 'ServiceOrder_V3', ' '), "
                    + "('ServiceOrder_V3', 'ServiceOrderLine', 'lineNumber'), ('ServiceOrder', 'ServiceOrder', 'orderNumber'), "
                    + "('ServiceOrder', 'ServiceOrderLine', 'lineNumber')",
                "INSERT INTO tsparameters (BSSCALFROM, BSSCALTO) VALUES (30, 90)");
        }

        /// <summary>
        /// Runs the statements in order on one connection, which using closes even when one throws.
        /// A failing statement stops the rest and fails the test.
        /// </summary>
        private static void Execute(params string[] aSQL)
        {
            using (OdbcConnection oConnection = new OdbcConnection(sConnString))
            {
                oConnection.Open();
                foreach (string sSQL in aSQL)
                {
                    new OdbcCommand(sSQL, oConnection).ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Builds the argument table that General.Initalize reads. tableid stays 212 whatever table
        /// a test sends for; the request's batch size follows this key rather than the table sent
        /// (see BatchSizeIs50WhereTstablesHasNoRowForTheArgumentTableId).
        /// </summary>
        private static Hashtable Arguments(string sBDEType, string sDsn = "syncreq_test")
        {
            Hashtable oArgs = new Hashtable();
            oArgs["logpath"] = sLogPath;
            oArgs["dbtype"] = "1";
            oArgs["dsn"] = sDsn;
            oArgs["user"] = "syncreq";
            oArgs["pwd"] = "syncreq";
            oArgs["BDEType"] = sBDEType;
            oArgs["erpbuscomponent"] = "erpbus";
            // Shows up as uniontimeout=30 in the BStudio request line.
            oArgs["destinationtimeout"] = "30";
            oArgs["tableid"] = "212";
            oArgs["implimentationtype"] = "1";
            return oArgs;
        }

        // Initalize as the caller does, then send; returns the request line that the stand-in printed.
        private static string Send(Hashtable oArgs, string sTableID, SyncMethods oMethod, out string sInformation, out string sError)
        {
            sInformation = "";
            sError = "";
            // Initialising on every send reloads the tables into General.oDataSet. Rows a test
            // changes with Execute before calling Send are therefore what the request is built
            // from.
            Assert.True(General.Initalize(oArgs, ref sError), sError);
            TextWriter oConsole = Console.Out;
            StringWriter oOutput = new StringWriter();
            Console.SetOut(oOutput);
            try
            {
                // This is asserted true even in TableWithNoMappingFailsWithTheReasonAndLogsIt,
                // where sError is set. The tests therefore read failure from sError, not from this
                // result.
                Assert.True(new SyncRequests().SendDataCopyRequest(sTableID, oMethod, ref sInformation, ref sError));
            }
            finally
            {
                Console.SetOut(oConsole);
            }
            // Trim drops the newline of WriteLine. The result is empty when no request was
            // printed.
            return oOutput.ToString().Trim();
        }

        private static string Send(string sBDEType, string sTableID, SyncMethods oMethod)
        {
            // Shortcut over the default arguments that also fails the test on any error text,
            // leaving only the line to check.
            string sInformation;
            string sError;
            string sLine = Send(Arguments(sBDEType), sTableID, oMethod, out sInformation, out sError);
            Assert.Equal("", sError);
            return sLine;
        }

        [Fact]
        public void InitalizeLoadsTheFourTables()
        {
            string sError = "";

            Assert.True(General.Initalize(Arguments("BSTUDIO"), ref sError), sError);

            // One row for each row of tsERPBDEDBMAPLN, the blank-field row included.
            Assert.Equal(5, General.oDataSet.Tables["BDESelectionAttributes"].Rows.Count);
            Assert.Equal("BSS_SO", General.oDataSet.Tables["ClientBCDetails"].Select("tableid = 212")[0]["BCNAME"]);
            Assert.Equal("ServiceOrder_V3", General.oDataSet.Tables["tstables"].Select("tableid = 212")[0]["BDENAMEBSTUDIO"]);
            // Assert.Equal compares as object here, so this passes only if the column comes back
            // as a boxed int holding 90.
            Assert.Equal(90, General.oDataSet.Tables["tsparameters"].Rows[0]["BSSCALTO"]);
        }

        [Fact]
        public void InitalizeFailsWithTheDriversMessageForAnUnknownDataSource()
        {
            string sError = "";

            // An unknown DSN makes Initalize return false, with the ODBC driver manager's message
            // in sError.
            Assert.False(General.Initalize(Arguments("BSTUDIO", "syncreq_nosuch"), ref sError));

            Assert.Contains("Data source name not found", sError);
        }

        [Fact]
        public void InitalizeWithoutDsnFailsAndLogsTheMissingArgument()
        {
            // With no dsn argument, the log name has nothing between the underscore and .log.
            // Deleting the file first means the assert sees only what this call wrote.
            string sLogFile = sLogPath + "\\BDERequestLog_.log";
            File.Delete(sLogFile);
            Hashtable oArgs = Arguments("BSTUDIO");
            oArgs.Remove("dsn");
            string sError = "";

            Assert.False(General.Initalize(oArgs, ref sError));

            // The log text is matched exactly as written, so rewording that message breaks this
            // test.
            Assert.Contains("Error in GetArgementValue() at Getting Argument Value for dsn ", File.ReadAllText(sLogFile));
        }

        [Theory]
        [InlineData(SyncMethods.SUBSCRIBE_LIST, "SubscribeList", "False", "Publish List")]
        [InlineData(SyncMethods.SUBSCRIBE_EVENT, "SubscribeEvent", "True", "Publish Changes")]
        [InlineData(SyncMethods.UNSUBSCRIBE, "UnSubscribeEvent", "True", "UnPublish Changes")]
        public void BStudioSendsTheRequestForTheTable(SyncMethods oMethod, string sCall, string sUnion, string sLabel)
        {
            string sInformation;
            string sError;

            string sLine = Send(Arguments("BSTUDIO"), "212", oMethod, out sInformation, out sError);

            // The list request goes without union; the event and unsubscribe requests go with it.
            // Batch size 25 comes from tstables row 212 and destination BSS_SO from S3BCDETAILS.
            // Each selection field carries its XML tag as prefix. StartsWith leaves out the
            // filter, which differs by method.
            Assert.StartsWith(sCall + " ServiceOrder_V3 bus=erpbus consumer=Consumer destination=BSS_SO batchsize=25 uniontimeout=30 union="
                + sUnion + " selection=ServiceOrder_V3.orderNumber,ServiceOrderLine.lineNumber filter=", sLine);
            Assert.Equal(sLabel + " Request sent successfully for ServiceOrder_V3", sInformation);
            Assert.Equal("", sError);
        }

        [Theory]
        [InlineData(SyncMethods.SUBSCRIBE_LIST, "PublishList ServiceOrder bus=erpbus destination=BSS_SO batchsize=25 consumer=consumer "
            + "selection=orderNumber,lineNumber filter=(orderStatus ne closed and orderStatus ne costed)", "Publish List")]
        [InlineData(SyncMethods.SUBSCRIBE_EVENT, "PublishChanges ServiceOrder bus=erpbus destination=BSS_SO selection=orderNumber,lineNumber",
            "Publish Changes")]
        [InlineData(SyncMethods.UNSUBSCRIBE, "UnpublishChanges ServiceOrder bus=erpbus destination=BSS_SO", "UnPublish Changes")]
        public void BolborSendsTheRequestForTheTable(SyncMethods oMethod, string sRequest, string sLabel)
        {
            string sInformation;
            string sError;

            string sLine = Send(Arguments("BOLBOR"), "212", oMethod, out sInformation, out sError);

            // The whole line is compared, because each method fills a different control area. The
            // list carries batch size, consumer, unprefixed selection and the filter of flag 79.
            // Changes carry destination and selection, and unpublish carries only the destination.
            Assert.Equal(sRequest, sLine);
            Assert.Equal(sLabel + " Request sent successfully for ServiceOrder", sInformation);
            Assert.Equal("", sError);
        }

        [Theory]
        [InlineData("BSTUDIO", 95, SyncMethods.SUBSCRIBE_LIST, "ServiceOrder_V3.orderStatus ne closed")]
        [InlineData("BSTUDIO", 79, SyncMethods.SUBSCRIBE_LIST, "(ServiceOrder_V3.orderStatus ne closed and ServiceOrder_V3.orderStatus ne costed)")]
        [InlineData("BSTUDIO", 71, SyncMethods.SUBSCRIBE_LIST, "((ServiceOrder_V3.orderStatus ne closed and ServiceOrder_V3.orderStatus ne costed) "
            + "and ServiceOrder_V3.orderStatus ne completed)")]
        [InlineData("BSTUDIO", 0, SyncMethods.SUBSCRIBE_LIST, "")]
        [InlineData("BSTUDIO", 79, SyncMethods.SUBSCRIBE_EVENT, "")]
        [InlineData("BOLBOR", 95, SyncMethods.SUBSCRIBE_LIST, "orderStatus ne closed")]
        [InlineData("BOLBOR", 71, SyncMethods.SUBSCRIBE_LIST, "((orderStatus ne closed and orderStatus ne costed) and orderStatus ne completed)")]
        [InlineData("BOLBOR", 0, SyncMethods.SUBSCRIBE_LIST, "")]
        public void ServiceOrderFilterFollowsTheFilterFlagOfTable212(string sBDEType, int iFilterFlag, SyncMethods oMethod, string sFilter)
        {
            // Flag 95 gives one condition, 79 gives two joined by and, 71 gives three nested to
            // the left, and 0 gives none. Only the list request gets a filter, so an event request
            // with 79 ends with an empty filter. The update must come before Send, which
            // reinitialises and so picks up the new flag.
            Execute("UPDATE tstables SET FILTERFLAG = " + iFilterFlag + " WHERE TABLEID = 212");

            // With no filter the line ends in filter= with nothing after it, since the trace line
            // and Send both trim.
            Assert.EndsWith(" filter=" + sFilter, Send(sBDEType, "212", oMethod));
        }

        [Fact]
        public void CalendarFilterIsTheDateWindowOfTsparameters()
        {
            // Table 230's filter is the tsparameters window, 30 days before today to 90 after,
            // written yyyy-MM-dd. On day D the line ends with ge D-30 and le D+90.
            string sFrom = DateTime.Today.AddDays(-30).ToString("yyyy-MM-dd");
            string sTo = DateTime.Today.AddDays(90).ToString("yyyy-MM-dd");

            Assert.EndsWith(" filter=(WorkingTime.timePeriodDate ge " + sFrom + " and WorkingTime.timePeriodDate le " + sTo + ")",
                Send("BSTUDIO", "230", SyncMethods.SUBSCRIBE_LIST));
        }

        [Theory]
        [InlineData("BSTUDIO", "Employee_v2", "(Employee_v2.serviceEmployeeCode ne null and (Employee_v2.lastDateOfEmployment ge TODAY "
            + "or Employee_v2.lastDateOfEmployment eq null))")]
        [InlineData("BSTUDIO", "Item_v3", "(Item_v3.serviceItemGroup ne null or (Item_v3.itemType eq cost or Item_v3.itemType eq service))")]
        [InlineData("BSTUDIO", "Reason_v2", "(Reason_v2.reasonType eq ret.goods or ((Reason_v2.reasonType eq cancel or Reason_v2.reasonType eq "
            + "assignment.rej) or (Reason_v2.reasonType eq interrupt or Reason_v2.reasonType eq service.inspect)))")]
        [InlineData("BSTUDIO", "Department_v2", "Department_v2.serviceDepartmentType ne null")]
        [InlineData("BOLBOR", "Employee", "(serviceEmployeeCode ne empty and (lastDateOfEmployment ge TODAY or lastDateOfEmployment eq empty))")]
        [InlineData("BOLBOR", "Item", "serviceItemGroup ne empty")]
        [InlineData("BOLBOR", "Department", "serviceDepartmentType ne empty")]
        [InlineData("BOLBOR", "Reason", "(reasonType eq cancel or reasonType eq assignment.rej or reasonType eq interrupt "
            + "or reasonType eq service.inspect or reasonType eq ret.goods)")]
        [InlineData("BOLBOR", "BusinessPartner", "soldToBusinessPartnerLanguage ne empty")]
        public void FixedFilterOfTheBde(string sBDEType, string sBDEName, string sFilter)
        {
            // Table 230 keeps flag 0 but is renamed to each BDE in turn, so these filters come
            // from the name. Both name columns are set so the row works for either BDEType.
            Execute("UPDATE tstables SET BDENAMEBSTUDIO = '" + sBDEName + "', BDENAMEBOLBOR = '" + sBDEName + "' WHERE TABLEID = 230");

            // A missing value reads null on the BStudio side and empty on the BOLBOR side. TODAY
            // in the expected text becomes today's date before comparing.
            Assert.EndsWith(" filter=" + sFilter.Replace("TODAY", DateTime.Today.ToString("yyyy-MM-dd")), Send(sBDEType, "230", SyncMethods.SUBSCRIBE_LIST));
        }

        [Theory]
        [InlineData("BSTUDIO", "212", "0", "ServiceOrder_V3")]
        [InlineData("BSTUDIO", "210", "1", "SerializedServiceItem_V2")]
        [InlineData("BSTUDIO", "210", "0", "SerializedServiceItem")]
        [InlineData("BSTUDIO", "237", "0", "ServicePositions")]
        public void BdeNameFollowsBdeTypeAndImplementationType(string sBDEType, string sTableID, string sImplementationType, string sBDEName)
        {
            // These rows exist only for this test, since the constructor truncates tstables first.
            // Under BSTUDIO, 212 with type 0 keeps ServiceOrder_V3 and 210 with type 1 gives
            // SerializedServiceItem_V2. However, 210 with type 0 and 237 give their BDENAMEBOLBOR
            // values.
            Execute("INSERT INTO tstables (BDENAMEBOLBOR, BDENAMEBSTUDIO, TABLEID) VALUES "
                + "('SerializedServiceItem', 'SerializedServiceItem_V2', 210), ('ServicePositions', 'ServiceTask_V2', 237)");
            Hashtable oArgs = Arguments(sBDEType);
            oArgs["implimentationtype"] = sImplementationType;
            string sInformation;
            string sError;

            Send(oArgs, sTableID, SyncMethods.SUBSCRIBE_LIST, out sInformation, out sError);

            Assert.Equal("Publish List Request sent successfully for " + sBDEName, sInformation);
        }

        [Fact]
        public void ServiceActivityTemplateSendsOtherTagsAsResourceLine()
        {
            Execute("UPDATE tstables SET BDENAMEBSTUDIO = 'ServiceActivityTemplate_V2' WHERE TABLEID = 230",
                "INSERT INTO tsERPBDEDBMAPLN (BDENAME, BDEXMLTAGNAME, BDESELECTIONFIELDS) VALUES "
                    + "('ServiceActivityTemplate_V2', 'ServiceActivityTemplate_V2', 'activityCode'), ('ServiceActivityTemplate_V2', 'ServiceLine', 'itemCode')");

            // ServiceActivityTemplate_V2 sends its ServiceLine field under the tag ResourceLine.
            // The spaces in the expected text match the whole selection value.
            Assert.Contains(" selection=ServiceActivityTemplate_V2.activityCode,ResourceLine.itemCode ", Send("BSTUDIO", "230", SyncMethods.SUBSCRIBE_LIST));
        }

        [Fact]
        public void BatchSizeIs50WhereTstablesHasNoRowForTheArgumentTableId()
        {
            Hashtable oArgs = Arguments("BSTUDIO");
            oArgs["tableid"] = "999";
            string sInformation;
            string sError;

            // The request is for table 212, whose batch size is 25. The tableid argument names
            // 999, which has no tstables row, so the line shows the fallback of 50.
            Assert.Contains(" batchsize=50 ", Send(oArgs, "212", SyncMethods.SUBSCRIBE_LIST, out sInformation, out sError));
        }

        [Theory]
        [InlineData("BSTUDIO", SyncMethods.SUBSCRIBE_LIST, "Publish List", "unexpected error occured.", "Initializing the Manager")]
        [InlineData("BOLBOR", SyncMethods.UNSUBSCRIBE, "UnPublish Changes", "unexpected BDE Error occured.", "manager Init()")]
        public void TableWithNoMappingFailsWithTheReasonAndLogsIt(string sBDEType, SyncMethods oMethod, string sLabel, string sReason, string sStep)
        {
            // Table 999 has no rows, so nothing is printed and no information is set. The error is
            // the label, an empty BDE name, a newline and a reason that differs by BDEType, and
            // the log names the failing step. The log is deleted first so only this call's lines
            // are read.
            string sLogFile = sLogPath + "\\BDERequestLog_syncreq_test.log";
            File.Delete(sLogFile);
            string sInformation;
            string sError;

            Assert.Equal("", Send(Arguments(sBDEType), "999", oMethod, out sInformation, out sError));

            Assert.Equal("", sInformation);
            Assert.Equal(sLabel + " Request Failed for " + Environment.NewLine + sReason, sError);
            Assert.Contains("Error in SyncBDE() at " + sStep + " ", File.ReadAllText(sLogFile));
        }
    }
}
