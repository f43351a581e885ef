/*
 * Loads configuration tables through ODBC into a shared in-memory DataSet at startup, then answers
 * lookups from that cached copy. Initalize must run first: it stores the argument table, log path
 * and implementation type that GetArgumentValue, WriteToLogFile and the lookup methods read, and
 * it fills the four named tables. The connection is closed after the last fill, so later lookups
 * query only oDataSet. The methods catch their own exceptions and return an empty string, false or
 * nothing instead of throwing.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.Collections;
using System.IO;
using System.Net.Sockets;
using OpenWorld.Adapter.Bde;

namespace SyncRequestManager
{
	 public static class General
	{
		 private static OdbcConnection oDBConnection;
		 private static string sLogPath = "";
		private static Hashtable oCollArgs;
		 private static string  sConnString = "" ;
		private static DBType oDBType;
		private static OdbcDataAdapter oAdapter ;
		 private static string sSQL = "";
		 public static DataSet oDataSet;
		 public static IMPLEMENTATIONTYPE iImplimentationType;

		 /// <summary>
		 /// Returns true when every query has filled; otherwise it copies the exception message to
		 /// sErrorMsg and logs sProc, which names the last step reached. The log path is read first
		 /// so that later failures can be logged. A missing "dbtype" argument comes back as "" from
		 /// GetArgumentValue, which makes int.Parse throw, so the method returns false.
		 /// </summary>
		 public static bool Initalize(Hashtable oArgs, ref string sErrorMsg)
		{
			string sProc = "";
			try
			{
				oCollArgs = oArgs;
				sProc = "Getting Argument Value for LogPath";
				sLogPath = GetArgumentValue("logpath");
				sProc = "Getting Argument Value for dbtype";
				oDBType = (DBType)int.Parse(GetArgumentValue("dbtype"));
				sProc = "Getting Argument Values for DSN, User and Password";        
				sConnString = "DSN="+GetArgumentValue("dsn")+ ";UID="+GetArgumentValue("user") +";PWD="+GetArgumentValue("pwd") +";";
				// The comparison is case-sensitive: any other value, including a missing argument
				// (""), selects BSTUDIO.
				if(GetArgumentValue("BDEType") == "BOLBOR")
				{
					iImplimentationType = IMPLEMENTATIONTYPE.BOLBOR;

				}
				else
				{
					iImplimentationType = IMPLEMENTATIONTYPE.BSTUDIO;
				}

				sProc = "Opening DB Connection for DSN " + GetArgumentValue("dsn");
				oDBConnection = new OdbcConnection(sConnString);
				oDBConnection.Open();
				oDataSet = new DataSet();
				sSQL = "SELECT * from tsERPBDEDBMAPLN;";
				sProc = "Executing SQL " + sSQL;
				oAdapter = new OdbcDataAdapter(sSQL, oDBConnection);
				// The mapping renames the default "Table" result to the name the lookup methods
				// select from, such as "BDESelectionAttributes" here.
				oAdapter.TableMappings.Add("Table","BDESelectionAttributes");
				sProc = "Filling Data Set for SQL "  + sSQL;
				oAdapter.Fill(oDataSet);
				oAdapter = null;

				sSQL = "SELECT * FROM S3BCDETAILS;";
				sProc = "Executing SQL " + sSQL;
				oAdapter = new OdbcDataAdapter(sSQL, oDBConnection);
				oAdapter.TableMappings.Add("Table","ClientBCDetails");
				sProc = "Filling Data Set for SQL "  + sSQL;
				oAdapter.Fill(oDataSet);
				oAdapter = null;
            
				sSQL = "SELECT tstables.ERPTABLEIDBOLBOR, tstables.BDENAMEBOLBOR, tstables.ERPTABLEIDBSTUDIO, tstables.BDENAMEBSTUDIO, tstables.TABLENAME, tstables.LUTM, tstables.FILTERFLAG, tstables.TABLEID, tstables.PRODUCTID, tstables.BATCHSIZE, tstables.PCFLAG, tstables.GROUPED, tstables.LASTPL, tstables.BDETYPE FROM tstables;";
				sProc = "Executing SQL " + sSQL;
				oAdapter = new OdbcDataAdapter(sSQL, oDBConnection);
				oAdapter.TableMappings.Add("Table","tstables");
				sProc = "Filling Data Set for SQL "  + sSQL;
				oAdapter.Fill(oDataSet);
				oAdapter = null;

				sSQL = "SELECT * FROM tsparameters;";
				sProc = "Executing SQL " + sSQL;
				oAdapter = new OdbcDataAdapter(sSQL, oDBConnection);
				oAdapter.TableMappings.Add("Table","tsparameters");
				sProc = "Filling Data Set for SQL "  + sSQL;
				oAdapter.Fill(oDataSet);
				oAdapter = null;
				sProc = "Closing oDBConnection ";
				// After this, all lookups read only the cached oDataSet tables.
				oDBConnection.Close();
				return true;
			}
			catch(Exception ex)
			{
				sErrorMsg = ex.Message;
				General.WriteToLogFile("Error in Intialize() at " + sProc + " " + ex.Message);
				return false;
			}
		}

		 /// <summary>
		 /// A missing key makes the indexer yield null, so ToString throws; the exception is logged
		 /// and "" is returned. Callers therefore cannot tell an absent argument from an empty one.
		 /// </summary>
		 public static string GetArgumentValue(String sArgName)
		{
			string sProc="";
			try
			{
				sProc = "Getting Argument Value for " + sArgName;
				return oCollArgs[sArgName].ToString();
			}
			catch(Exception ex)
			{
				General.WriteToLogFile("Error in GetArgementValue() at " + sProc + " " + ex.Message);
				return "";
			}            
		}
        
		public static void WriteToLogFile(String sMsg)
		{
			try
			{
				StreamWriter oLog;
				String sFile;
				// For example, a logpath of C:\Logs and a dsn of Sales give
				// C:\Logs\BDERequestLog_Sales.log. The file is opened for append and closed for
				// each message. Before Initalize, oCollArgs is null, so the indexer throws and the
				// message is silently dropped.
				sFile = sLogPath + "\\BDERequestLog_" + oCollArgs["dsn"]  + ".log";
				oLog = new StreamWriter(sFile, true);
				oLog.WriteLine(DateTime.Now + " " + sMsg);
				oLog.Close();
			}
			catch(Exception)
			{
			}
		}

		 public static string GetClientBusComponent(string sTableID)
		{
			string sProc = "";
         
			try
			{
				
				sProc = "Getting Client Bus Component for TableID " + sTableID ;
				// The id is placed inside single quotes in the filter expression. Only the first
				// matching row's BCNAME is used, and no match gives "".
				DataRow[] oRow = oDataSet.Tables["ClientBCDetails"].Select("tableid = '" + sTableID + "'");
				if(oRow.Length > 0)
				{
					return oRow[0]["BCNAME"].ToString();
				}
				else
				{
					sProc = "Getting Client Bus Component Failied for TableID " + sTableID;
					return "";
				}			
				
			}
			catch(Exception ex)
			{
				General.WriteToLogFile("Error in GetClientBusComponent() at " + sProc + " " + ex.Message);
				return "";
			}
		}

		public static string GetBDENameFromTableID(string sTableid)
		{
			DataRow[] oRow;
			string sProc = "";
            
			try
			{
				sProc = "Getting BDEName for tableid " + sTableid;
				oRow = oDataSet.Tables["tstables"].Select("tableid = '" + sTableid + "'");
				
				if(oRow.Length > 0)
				{
                 
					sProc = "Returning BDEName for tableid" + sTableid;
					// In BOLBOR mode the BOLBOR column is always used. In BSTUDIO mode, table ids
					// 210 and 237 still use it when the "implimentationtype" argument is "0". For
					// example, id "210" with that argument missing compares "" to "0" and falls
					// through to BDENameBStudio.
					if(iImplimentationType == IMPLEMENTATIONTYPE.BOLBOR)
					{
						return oRow[0]["BDENameBOLBOR"].ToString();
					}
					if( (sTableid.Equals("210") || sTableid.Equals("237")) && (GetArgumentValue("implimentationtype").Equals("0")))
					{
						return oRow[0]["BDENameBOLBOR"].ToString();
					}
					return oRow[0]["BDENameBStudio"].ToString();
				}
				else
				{
					sProc = "No values found for the table id " + sTableid;
					return "";
				}
			}
			catch(Exception ex)
			{
				General.WriteToLogFile("Error in GetBDENameFromTableID() at " + sProc + " " + ex.Message);
				return "";
			}
		}

        public static void AddAttributesToSelectionObject(string sBDEname, ref IBdeSelection oSelection)
		{
			DataRow[] oRow;

			string sProc = "";
			string sXMLTag = "";
			string sSelectAttribute = "";

			try
			{
				sProc = "Adding Attributes to Selection Object for BDE " + sBDEname;
				oRow = oDataSet.Tables["BDESelectionAttributes"].Select("BDEName = '" + sBDEname + "'");
				foreach(DataRow oDataRow in oRow)
				{
					sXMLTag = oDataRow["BDEXMLTagName"].ToString();
					// For this BDE, every tag other than the BDE's own name becomes ResourceLine,
					// so a row tagged Line with field Qty adds "ResourceLine.Qty".
					if(sBDEname.Equals("ServiceActivityTemplate_V2"))
					{
						if(sXMLTag != "ServiceActivityTemplate_V2")
						{
							sXMLTag = "ResourceLine";
						}
					}
					sSelectAttribute = oDataRow["BDESelectionFields"].ToString();
					// Blank or whitespace-only field rows are skipped. Each remaining row adds one
					// "tag.field" selection.
					if(sSelectAttribute.Trim().Length > 0)
					{
						oSelection.AddSelection(sXMLTag + "." + sSelectAttribute);
					}
				}
				
			}
			catch(Exception ex)
			{
				General.WriteToLogFile("Error in AddAttributesToSelectionObject() at " + sProc + " " + ex.Message);
			}

		}
        
		/// <summary>
		/// Maps the three subscription methods to display labels. Any other value gives "".
		/// </summary>
		public static string GetMethodLabel(SyncMethods oMethod)
		{
			String sProc = "";
			try
			{
				sProc = "Getting Method Label";

				switch(oMethod)
				{
					case SyncMethods.SUBSCRIBE_LIST :
						return "Publish List";
					case SyncMethods.SUBSCRIBE_EVENT:
						return "Publish Changes";
					case SyncMethods.UNSUBSCRIBE:
						return "UnPublish Changes";
					default:
						return "";
				}
			}
			catch(Exception ex)
			{
				General.WriteToLogFile("Error in GetMethodLabel() at " + sProc + " " + ex.Message);
				return "";
			}
		}

		/// <summary>
		/// Reads the same BDESelectionAttributes rows but adds the bare field names, with no XML
		/// tag prefix. Errors are logged under the name AddAttributesToSelectionObject.
		/// </summary>
		public static void AddAttributesToSelectionObjectBOLBOR(string sBDEname, ref SelectionType oSelection)
		{
			DataRow[] oRow;

			string sProc = "";
			string sSelectAttribute = "";

			try
			{
				sProc = "Adding Attributes to Selection Object for BDE " + sBDEname;
				oRow = oDataSet.Tables["BDESelectionAttributes"].Select("BDEName = '" + sBDEname + "'");
				foreach(DataRow oDataRow in oRow)
				{
					sSelectAttribute = oDataRow["BDESelectionFields"].ToString();
					if(sSelectAttribute.Trim().Length > 0)
					{
						oSelection.addSelectionAttribute(sSelectAttribute);
					}
				}				
			}
			catch(Exception ex)
			{
				General.WriteToLogFile("Error in AddAttributesToSelectionObject() at " + sProc + " " + ex.Message);
			}

		}
		

	}


}
