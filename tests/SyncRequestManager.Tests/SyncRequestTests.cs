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
    public class SyncRequestTests
    {
        private const string sConnString = "DSN=syncreq_test;UID=syncreq;PWD=syncreq;";
        private static readonly string sLogPath = Path.Combine(Path.GetTempPath(), "syncreq_tests");

        public SyncRequestTests()
        {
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
            oArgs["destinationtimeout"] = "30";
            oArgs["tableid"] = "212";
            oArgs["implimentationtype"] = "1";
            return oArgs;
        }

        [Fact]
        public void InitalizeLoadsTheFourTables()
        {
            string sError = "";

            Assert.True(General.Initalize(Arguments("BSTUDIO"), ref sError), sError);

            Assert.Equal(5, General.oDataSet.Tables["BDESelectionAttributes"].Rows.Count);
            Assert.Equal("BSS_SO", General.oDataSet.Tables["ClientBCDetails"].Select("tableid = 212")[0]["BCNAME"]);
            Assert.Equal("ServiceOrder_V3", General.oDataSet.Tables["tstables"].Select("tableid = 212")[0]["BDENAMEBSTUDIO"]);
            Assert.Equal(90, General.oDataSet.Tables["tsparameters"].Rows[0]["BSSCALTO"]);
        }
    }
}
