/*
 * Asks a server bus component to start or stop sending one table's business data to a client bus
 * component. SendDataCopyRequest resolves the BDE name and destination from a table ID, then picks
 * a path by the BDEType argument. SyncBStudioBDE builds a selection and publish control around a
 * typed BdeManager. SyncBOLBORBDE fills request and control-area objects for a typed
 * BusinessObjectManager. Both paths pick a concrete manager by upper-cased BDE name, attach any
 * filter the name needs, and make the list, event or unsubscribe call through a matching name
 * switch. Batch size, service order filter flags and calendar ranges are read from tables in
 * General.oDataSet.
 */
using System;
using System.Linq;
using System.Data;
using OpenWorld.Adapter.Boi;
using OpenWorld.Adapter.Bde;
using OpenWorld.Adapter;
using OpenWorld.Framework.Tracing;
using OpenWorld.Adapter.FrmWkImpl;
using OpenWorld.Adapter.BdeImpl;
using Address_v3;
using Calendar_v3;
using Employee_v2;
using InitialServiceSetup_V2;
using InstallationCluster_V3;
using InstallationGroup_V2;
using Item_v3;
using MaintenancePlan_V3;
using Problem_V2;
using ResponseTime_V2;
using SerializedServiceItem;
using SerializedServiceItem_V2;
using ServiceActivityTemplate_V2;
using ServiceArea_V2;
using ServiceCar_V2;
using ServiceContract_V3;
using ServiceKit_V2;
using ServiceMeasurementType_V2;
using ServiceMeasurementUnit_V2;
using ServiceOrder_V3;
using ServicePriorityTimeScale_V2;
using ServiceTask_V2;
using ServiceType_V2;
using Solution_V2;
using Priority_v2;
using UOM_v2;
using CostComponent_v2;
using GeneralTask_v2;
using Warehouse_v2;
using WageType_v2;
using Currency_v2;
using Contact_v3;
using Skill_v2;
using AvailabilityType_v2;
using Reason_v2;
using Department_v2;
using ServiceMeasurementValues;
using ServicePositions;

namespace SyncRequestManager
{
    /// <summary>
    /// Holds no state besides the log path field. Every manager, filter, selection and request
    /// object is built from scratch on each call, so nothing carries over from one table's request
    /// to the next.
    /// </summary>
    public class SyncRequests
    {
        /// <summary>
        /// Set on every SendDataCopyRequest call from the logpath and dsn arguments. For example,
        /// logpath "logs" and dsn "main" give "logs\BDERequestLog_main.log".
        /// </summary>
        public string g_sLogPath = "";

        /// <summary>
        /// Entry point for one table. It returns false only when something in this method throws,
        /// such as a lookup in General, and the failing step is folded into sError. A sync that
        /// fails still returns true, with sInformation cleared and sError holding the method label,
        /// the BDE name and the sync path's detail on a second line. Callers must inspect sError,
        /// not the return value, to detect a rejected request.
        /// </summary>
        public bool SendDataCopyRequest(string sTableID, SyncMethods oSyncmethod, ref string sInformation, ref string sError)
        {
            string sClientBC;
            string sBDEName;
            // Records the step reached so the catch message can say where it failed. It is
            // overwritten before each call that can throw.
            string strfun = "SendDataCopyRequest begin";

            try
            {
                strfun = "Getting bde name";
                // Both lookups use the same table ID. The BDE name drives every later switch, and
                // the client bus component becomes the publish destination.
                sBDEName = General.GetBDENameFromTableID(sTableID);
                strfun = "Getting client BC";
                sClientBC = General.GetClientBusComponent(sTableID);
                strfun = "Getting Selection";

                strfun = "Calling SyncBDE() method";

               
                  // Recomputed before the sync runs, so a change in the logpath or dsn arguments
                  // between calls shows up on the next request.
                  g_sLogPath = General.GetArgumentValue("logpath") + "\\BDERequestLog_" + General.GetArgumentValue("dsn") + ".log";
                           
                bool bsync;
                // The chosen sync path fills this. It stays empty when that path succeeds without
                // a message.
                string sErrorMsg="";

                // The comparison is exact and case-sensitive. Any other BDEType value takes the
                // BStudio path, whose BDE names carry version suffixes such as _V2 or _V3, while
                // most BOLBOR names have none.
                if (General.GetArgumentValue("BDEType") == "BOLBOR")
                {
                    // Both paths get the same three inputs and report through a bool plus an out
                    // message. Neither path lets an exception escape to here, because each catches
                    // everything itself.
                    bsync = this.SyncBOLBORBDE(oSyncmethod, sBDEName, sClientBC, out sErrorMsg);
                }
                else
                    bsync = this.SyncBStudioBDE(oSyncmethod, sBDEName, sClientBC, out sErrorMsg);
                
                

                // bsync is the only success signal. The sync paths turn their exceptions and
                // server messages into false plus text instead of throwing.
                if (bsync)
                {
                    sError = "";
                    // GetMethodLabel supplies the text in front. For example, label L and BDE name
                    // Item_v3 give "L Request sent successfully for Item_v3".
                    sInformation = General.GetMethodLabel(oSyncmethod) + " Request sent successfully for " + sBDEName;
                    strfun = "Request sent successfully for " + sBDEName;

                }
                else
                {
                    // The summary line has the same shape as the success text. The sync path's own
                    // message is appended below it on a new line.
                    sError = General.GetMethodLabel(oSyncmethod) + " Request Failed for " + sBDEName;
                    sError = sError + System.Environment.NewLine + sErrorMsg;
                    sInformation = "";
                    strfun = "Request sent successfully for " + sBDEName;
                }
                return true;  // always return true, also when the request failed
            }
            catch (Exception ex)
            {
                // The step text tells which lookup or call threw. sInformation is left as the
                // caller passed it.
                sError = "Error in SendDataCopyRequest() " + strfun + ex.Message;
                return false;
            }
           
        }

        /// <summary>
        /// Runs the BStudio request for one BDE in a fixed order. First the toolkit, then the
        /// manager with any filter it carries, then Initialize against the erpbuscomponent
        /// argument. Next come the selection attributes, the publish control and SetSelection, and
        /// finally the typed call through ExecuteSyncMethod. It returns that call's result, or
        /// false with a user-facing sErrorMsg for any exception. The full error text goes to the
        /// log in the finally block.
        /// </summary>
        private bool SyncBStudioBDE(SyncMethods oSyncmethod, string sBDEName, string sClientBC, out string sErrorMsg)
        {
            IBdeSelection selectionObj;
            IPublishControl publishCtrl;
            BdeToolkit toolkitObj;

            BdeManager BdeManagerObj = null;
            bool bRetVal = false;
            // Set only inside a catch. The finally block logs only when this is non-null, so a
            // successful run writes nothing to the log.
            Exception ex = null;
            string strfun = "";

            sErrorMsg = "";

            try
            {
                strfun = "Getting Default Toolkit";
                // The same toolkit instance creates both the selection and the publish control
                // below.
                toolkitObj = BdeToolkit.GetDefaultToolkit();

                strfun = "Getting the BDEManager for BDEName " + sBDEName;
                // The manager kept is the one returned by the second GetBDEManager call. For an
                // unknown BDE name both calls return null and BdeManagerObj stays null. The
                // Initialize call below then throws a NullReferenceException, which ends in the
                // general catch as "unexpected error occured.".
                if(GetBDEManager(sBDEName,oSyncmethod) != null)
                    BdeManagerObj = GetBDEManager(sBDEName,oSyncmethod);

                strfun = "Initializing the Manager";
                // Initialize is called before the selection is set and before the typed call. The
                // BOLBOR path initializes its manager with the same erpbuscomponent argument.
                BdeManagerObj.Initialize(General.GetArgumentValue("erpbuscomponent"));

                // Created empty, then filled in place by General.AddAttributesToSelectionObject,
                // which takes it by ref and uses the BDE name to choose the attributes.
                selectionObj = toolkitObj.CreateBdeSelection();

                strfun = "Adding Selection Attributes to BDESelection for BDE " + sBDEName;
                General.AddAttributesToSelectionObject(sBDEName, ref selectionObj);

                strfun = "Creating the PublishControl";

                // The control carries the delivery settings: destination, event batch size, union
                // timeout and, for event-based methods, the union flag.
                publishCtrl = toolkitObj.CreatePublishControl("Consumer");
                publishCtrl.SetDestination(sClientBC);
                // GetBatchSize falls back to 50 when the tstables row for the tableid argument
                // cannot be read.
                publishCtrl.SetEventBatchSize(GetBatchSize());
                // int.Parse throws on a non-numeric destinationtimeout argument (FormatException)
                // or a null one (ArgumentNullException). Either lands in the general catch before
                // any request is sent.
                publishCtrl.SetUnionTimeout(int.Parse(General.GetArgumentValue("destinationtimeout")));

                // SetUnion is applied only for SUBSCRIBE_EVENT and UNSUBSCRIBE. List requests go
                // out without it, although the union timeout is set for every method.
                if (oSyncmethod == SyncMethods.SUBSCRIBE_EVENT || oSyncmethod == SyncMethods.UNSUBSCRIBE)
                    publishCtrl.SetUnion();

               
                strfun = "Setting the Selection to Manager";
                // The selection is attached after Initialize. The manager's filter, if any, was
                // already set when GetBDEManager created it, so only the selection is added here.
                BdeManagerObj.SetSelection(selectionObj);

                strfun = "Calling the ExecuteSyncMethod() method for BDE " + sBDEName;
                // ExecuteSyncMethod has a single return of true, so a false result from this
                // method always comes from one of the catches below.
                bRetVal = ExecuteSyncMethod(sBDEName, BdeManagerObj, oSyncmethod, publishCtrl);

                return bRetVal;
            }
            catch (BdeCommunicationException ex1)
            {
                // The user message gives a fixed hint; the communication exception's own text
                // reaches only the log through ex.
                sErrorMsg = "BDE communication Error occured. check if the server bus component is running properly.";
                ex = ex1;
                return bRetVal;
            }
            catch (BdeResultException ex2)
            {
                string sExceptionMsg = "";
                bool bfirstMsg = true;
                // The result exception carries a message whose detail list is walked below, one
                // entry at a time.
                IBdeMessage bdeMsg = ex2.GetBdeMessage();
                IBdeMessageIterator bdeErrMsg = bdeMsg.GetMessageDetails().GetMessages();
                // This default text is kept only when the detail list has no entries.
                sErrorMsg = "Unexpected BDE Error occured. For more details refer OW log";

                // Example: details A (with corrective action fa) and B give sErrorMsg "A\nfa" and
                // sExceptionMsg "A\nfaB". The user sees the first entry and its action; the log
                // gets every entry joined together.
                while (bdeErrMsg.HasMoreElements())
                {
                    IBdeMessage bdeMsgObj = bdeErrMsg.NextElement();
                    // Only the first entry, with its corrective action if it has one, replaces the
                    // user-facing text. Later entries go to the log text only.
                    if(bfirstMsg)
                        sErrorMsg = bdeMsgObj.GetMessageText();

                    sExceptionMsg = sExceptionMsg + bdeMsgObj.GetMessageText();
                    if (bdeMsgObj.HasMessageCorrectiveAction())
                    {
                        sExceptionMsg = sExceptionMsg + "\n" + bdeMsgObj.GetMessageCorrectiveAction();
                        if (bfirstMsg)
                            sErrorMsg = sErrorMsg + "\n" + bdeMsgObj.GetMessageCorrectiveAction();
                    }

                    // Cleared after the first pass, so later entries never overwrite sErrorMsg.
                    bfirstMsg = false; 

                }

                // Wrapping the combined text in a new Exception lets the finally block log all the
                // detail messages through the same ex.Message path as the other catches.
                ex = new Exception(sExceptionMsg);
                return bRetVal;
            }
            catch (BdeException ex3)
            {
                // Catches the remaining BDE exceptions that the two handlers above do not match.
                // The user sees a generic message, and the exception text goes to the log.
                sErrorMsg = "Unexpected BDE Error occured.";
                ex = ex3;
                return bRetVal;
            }
            catch (Exception ex4)
            {
                // Also receives the NullReferenceException from a null manager and the parse
                // errors from the destinationtimeout argument.
                sErrorMsg = "unexpected error occured.";
                ex = ex4;
                return bRetVal;
            }
            finally
            {
                // Runs after every return above. The log line names the step reached in strfun;
                // for an unknown BDE name it reads "Initializing the Manager".
                if (ex != null)
                    General.WriteToLogFile("Error in SyncBDE() at " + strfun + " " + ex.Message);
            }

            
        }

        /// <summary>
        /// Maps an upper-cased BStudio BDE name to a new typed manager, so matching ignores case:
        /// Item_v3 and ITEM_V3 both hit the ITEM_V3 case. Calendar, employee, item, reason and
        /// department managers get GetFilterForBDE's filter whenever it returns one. The service
        /// order manager gets it only for SUBSCRIBE_LIST or LIST. Returns null for an unrecognized
        /// name, and also when anything throws, after logging the step. Each case must name the
        /// type that ExecuteSyncMethod casts to for the same name.
        /// </summary>
        private BdeManager GetBDEManager(string sBDEName , SyncMethods oSyncMethod)
        {
            BdeManager BDEManagerObj;
            IBdeFilter bdefilter;
            string strfun = "";
            BDEManagerObj = null;
            try
            {
                strfun = "Instantiating Manager for BDE " + sBDEName;
                // A null sBDEName throws here. The error is logged and the method returns a null
                // manager.
                switch (sBDEName.ToUpper())
                {
                    case "ADDRESS_V3":
                        BDEManagerObj = new Address_v3Manager();
                        break;
                    // Calendar managers carry the working-time date range built from the
                    // tsparameters day counts.
                    case "CALENDAR_V3":
                        {
                            BDEManagerObj = new Calendar_v3Manager();
                            // A null filter means the manager is used unfiltered, not that the
                            // lookup failed. A failing lookup is logged inside GetFilterForBDE.
                            bdefilter = GetFilterForBDE(sBDEName);
                            if (bdefilter != null)
                                BDEManagerObj.SetFilter(bdefilter);
                        }
                        break;
                    // Employee managers are restricted to employees with a service employee code
                    // who are still employed or have no end date.
                    case "EMPLOYEE_V2":
                        {
                            BDEManagerObj = new Employee_v2Manager();
                            bdefilter = GetFilterForBDE(sBDEName);
                            if (bdefilter != null)
                                BDEManagerObj.SetFilter(bdefilter);
                        }
                        break;
                    case "INITIALSERVICESETUP_V2":
                        BDEManagerObj = new InitialServiceSetup_V2Manager();
                        break;
                    case "INSTALLATIONCLUSTER_V3":
                        BDEManagerObj = new InstallationCluster_V3Manager();
                        break;
                    case "INSTALLATIONGROUP_V2":
                        BDEManagerObj = new InstallationGroup_V2Manager();
                        break;
                    // Item managers admit items with a service item group, or items of type cost
                    // or service.
                    case "ITEM_V3":
                        {
                            BDEManagerObj = new Item_v3Manager();
                            bdefilter = GetFilterForBDE(sBDEName);
                            if (bdefilter != null)
                                BDEManagerObj.SetFilter(bdefilter);
                        }
                        break;
                    case "MAINTENANCEPLAN_V3":
                        BDEManagerObj = new MaintenancePlan_V3Manager();
                        break;
                    case "PROBLEM_V2":
                        BDEManagerObj = new Problem_V2Manager();
                        break;
                    case "RESPONSETIME_V2":
                        BDEManagerObj = new ResponseTime_V2Manager();
                        break;
                    // SERIALIZEDSERVICEITEM without a suffix and SERIALIZEDSERVICEITEM_V2 are
                    // separate entries with separate manager types. The name configured for the
                    // table decides which one is used.
                    case "SERIALIZEDSERVICEITEM":
                        BDEManagerObj = new SerializedServiceItemManager();
                        break;
                    case "SERIALIZEDSERVICEITEM_V2":
                        BDEManagerObj = new SerializedServiceItem_V2Manager();
                        break;
                    case "SERVICEACTIVITYTEMPLATE_V2":
                        BDEManagerObj = new ServiceActivityTemplate_V2Manager();
                        break;
                    case "SERVICEAREA_V2":
                        BDEManagerObj = new ServiceArea_V2Manager();
                        break;
                    case "SERVICECAR_V2":
                        BDEManagerObj = new ServiceCar_V2Manager();
                        break;
                    case "SERVICECONTRACT_V3":
                        BDEManagerObj = new ServiceContract_V3Manager();
                        break;
                    case "SERVICEKIT_V2":
                        BDEManagerObj = new ServiceKit_V2Manager();
                        break;
                    case "SERVICEMEASUREMENTTYPE_V2":
                        BDEManagerObj = new ServiceMeasurementType_V2Manager();
                        break;
                    case "SERVICEMEASUREMENTUNIT_V2":
                        BDEManagerObj = new ServiceMeasurementUnit_V2Manager();
                        break;
                    // The service order filter depends on the filterflag of the tstables row with
                    // tableid 212 and on the requested method.
                    case "SERVICEORDER_V3":
                        {
                            BDEManagerObj = new ServiceOrder_V3Manager();
                            // Event subscriptions and unsubscribes for service orders get no
                            // filter. The status restrictions apply only to list-style requests.
                            if (oSyncMethod == SyncMethods.SUBSCRIBE_LIST || oSyncMethod == SyncMethods.LIST)
                            {
                                 bdefilter = GetFilterForBDE(sBDEName);
                                 if(bdefilter != null)
                                    BDEManagerObj.SetFilter(bdefilter);
                            }

                        }
                        break;
                    case "SERVICEPRIORITYTIMESCALE_V2":
                        BDEManagerObj = new ServicePriorityTimeScale_V2Manager();
                        break;
                    case "SERVICETASK_V2":
                        BDEManagerObj = new ServiceTask_V2Manager();
                        break;
                    case "SERVICETYPE_V2":
                        BDEManagerObj = new ServiceType_V2Manager();
                        break;
                    case "SOLUTION_V2":
                        BDEManagerObj = new Solution_V2Manager();
                        break;
                    case "PRIORITY_V2":
                        BDEManagerObj = new Priority_v2Manager();
                        break;
                    case "UOM_V2":
                        BDEManagerObj = new UOM_v2Manager();
                        break;
                    case "COSTCOMPONENT_V2":
                        BDEManagerObj = new CostComponent_v2Manager();
                        break;
                    case "GENERALTASK_V2":
                        BDEManagerObj = new GeneralTask_v2Manager();
                        break;
                    case "WAREHOUSE_V2":
                        BDEManagerObj = new Warehouse_v2Manager();
                        break;
                    case "WAGETYPE_V2":
                        BDEManagerObj = new WageType_v2Manager();
                        break;
                    case "CURRENCY_V2":
                        BDEManagerObj = new Currency_v2Manager();
                        break;
                    case "CONTACT_V3":
                        BDEManagerObj = new Contact_v3Manager();
                        break;
                    case "SKILL_V2":
                        BDEManagerObj = new Skill_v2Manager();
                        break;
                    case "AVAILABILITYTYPE_V2":
                        // This manager type is spelled with a capital V
                        // (AvailabilityType_V2Manager), unlike its namespace. ExecuteSyncMethod
                        // casts to the same spelling.
                        BDEManagerObj = new AvailabilityType_V2Manager();
                        break;
                    // Reason managers are limited to five reason types by the filter.
                    case "REASON_V2":
                        {
                            BDEManagerObj = new Reason_v2Manager();
                            bdefilter = GetFilterForBDE(sBDEName);
                            if (bdefilter != null)
                                BDEManagerObj.SetFilter(bdefilter);
                        }
                        break;
                    // Department managers are limited to departments that have a service
                    // department type.
                    case "DEPARTMENT_V2":
                        {
                            BDEManagerObj = new Department_v2Manager();
                            bdefilter = GetFilterForBDE(sBDEName);
                            if (bdefilter != null)
                                BDEManagerObj.SetFilter(bdefilter);
                        }
                        break;
                    case "SERVICEMEASUREMENTVALUES":
                        BDEManagerObj = new ServiceMeasurementValuesManager();
                        break;
                    case "SERVICEPOSITIONS":
                        BDEManagerObj = new ServicePositionsManager();
                        break;
                    // An unknown name leaves BDEManagerObj null. SyncBStudioBDE then fails at
                    // Initialize.
                    default:
                        break;
                }
                return BDEManagerObj;
            }
            catch (Exception ex)
            {
                // GetFilterForBDE logs its own expression errors. This catch also sees what
                // escapes it, such as a failure in the toolkit or filter creation that runs before
                // its try block.
                General.WriteToLogFile("Error in GetBDEManager() at "+strfun + " " + ex.Message);
                return null;
            }    

            
        }


        /// <summary>
        /// BOLBOR counterpart of GetBDEManager. Names carry no version suffix except UOM_V1 and
        /// CURRENCY_V1, and BUSINESSPARTNER and SERIALIZEDITEM appear only here. No filter is
        /// attached to the manager; SyncBOLBORBDE puts GetFilterForBOLBORBDE's filter into the list
        /// request instead. Exceptions are swallowed without logging and return null, as do unknown
        /// names.
        /// </summary>
        private BusinessObjectManager GetBDEManagerBOLBOR(string sBDEName)
        {
            BusinessObjectManager BDEManagerObj;
            string strfun = "";
            BDEManagerObj = null;
            try
            {
                strfun = "Instantiating Manager for BDE " + sBDEName;
                // Upper-casing makes the match ignore case. A null name throws here and the method
                // returns null.
                switch (sBDEName.ToUpper())
                {
                    case "ADDRESS":
                        BDEManagerObj = new AddressManager();
                        break;
                    case "EMPLOYEE":
                        BDEManagerObj = new EmployeeManager();
                        break;
                    case "INITIALSERVICESETUP":
                        BDEManagerObj = new InitialServiceSetupManager();
                        break;
                    case "INSTALLATIONCLUSTER":
                        BDEManagerObj = new InstallationClusterManager();
                        break;
                    case "INSTALLATIONGROUP":
                        BDEManagerObj = new InstallationGroupManager();
                        break;
                    case "ITEM":
                        BDEManagerObj = new ItemManager();
                        break;
                    case "MAINTENANCEPLAN":
                        BDEManagerObj = new MaintenancePlanManager();
                        break;
                    case "PROBLEM":
                        BDEManagerObj = new ProblemManager();
                        break;
                    case "RESPONSETIME":
                        BDEManagerObj = new ResponseTimeManager();
                        break;
                    case "SERVICEACTIVITYTEMPLATE":
                        BDEManagerObj = new ServiceActivityTemplateManager();
                        break;
                    case "SERVICEAREA":
                        BDEManagerObj = new ServiceAreaManager();
                        break;
                    case "SERVICECAR":
                        BDEManagerObj = new ServiceCarManager();
                        break;
                    case "SERVICECONTRACT":
                        BDEManagerObj = new ServiceContractManager();
                        break;
                    case "SERVICEKIT":
                        BDEManagerObj = new ServiceKitManager();
                        break;
                    case "SERVICEMEASUREMENTTYPE":
                        BDEManagerObj = new ServiceMeasurementTypeManager();
                        break;
                    case "SERVICEMEASUREMENTUNIT":
                        BDEManagerObj = new ServiceMeasurementUnitManager();
                        break;
                    // The service order status filter for this path lives in the list request, not
                    // on the manager.
                    case "SERVICEORDER":
                        BDEManagerObj = new ServiceOrderManager();
                        break;
                    case "SERVICEPRIORITYTIMESCALE":
                        BDEManagerObj = new ServicePriorityTimeScaleManager();
                        break;
                    case "SERVICETASK":
                        BDEManagerObj = new ServiceTaskManager();
                        break;
                    case "SERVICETYPE":
                        BDEManagerObj = new ServiceTypeManager();
                        break;
                    case "SOLUTION":
                        BDEManagerObj = new SolutionManager();
                        break;
                    case "DEPARTMENT":
                        BDEManagerObj = new DepartmentManager();
                        break;
                    // Business partners have a list filter in GetFilterForBOLBORBDE but no
                    // counterpart in the BStudio manager switch.
                    case "BUSINESSPARTNER":
                        BDEManagerObj = new BusinessPartnerManager();
                        break;
                    case "GENERALTASK":
                        BDEManagerObj = new GeneralTaskManager();
                        break;
                    case "REASON":
                        BDEManagerObj = new ReasonManager();
                        break;
                    case "WAGETYPE":
                        BDEManagerObj = new WageTypeManager();
                        break;
                    case "PRIORITY":
                        BDEManagerObj = new PriorityManager();
                        break;
                    // The _V1 suffix is part of the name to match, so a plain UOM name finds no
                    // manager.
                    case "UOM_V1":
                        BDEManagerObj = new UOM_v1Manager();
                        break;
                    case "WAREHOUSE":
                        BDEManagerObj = new WarehouseManager();
                        break;
                    case "CONTACT":
                        BDEManagerObj = new ContactManager();
                        break;
                    case "CURRENCY_V1":
                        BDEManagerObj = new Currency_v1Manager();
                        break;
                    case "COSTCOMPONENT":
                        BDEManagerObj = new CostComponentManager();
                        break;
                    case "SKILL":
                        BDEManagerObj = new SkillManager();
                        break;
                    case "AVAILABILITYTYPE":
                        BDEManagerObj = new AvailabilityTypeManager();
                        break;
                    // This name differs from the BStudio SERIALIZEDSERVICEITEM entries, so the
                    // table's BDE name must fit the path selected by BDEType.
                    case "SERIALIZEDITEM":
                        BDEManagerObj = new SerializedItemManager();
                        break;
                    default:
                        break;
                }
                return BDEManagerObj;
            }
            catch (Exception)
            {
                // Nothing is logged here. The null shows up later as a failure at initialize in
                // SyncBOLBORBDE.
                return null;
            }


        }

        /// <summary>
        /// Casts the manager back to its concrete type by the same upper-cased name GetBDEManager
        /// used. It then calls SubscribeList, SubscribeEvent or UnSubscribeEvent with the prepared
        /// publish control. Any other method value, such as LIST, matches no inner case and sends
        /// nothing. Always returns true: server and cast failures surface only as exceptions, which
        /// SyncBStudioBDE's catches translate. A case that names a different type than
        /// GetBDEManager created throws InvalidCastException.
        /// </summary>
        private bool ExecuteSyncMethod(string sBDEName,BdeManager oManager,SyncMethods oSyncmethod,IPublishControl oPublishCtrl)
        {
            switch (sBDEName.ToUpper())
            {
                // The filter and selection are not passed here because both are already set on the
                // manager. The call supplies only the delivery settings held in the publish
                // control.
                case "ADDRESS_V3":

                    switch (oSyncmethod)
                    {
                        // A list subscription uses the control without the union flag, because
                        // SyncBStudioBDE sets SetUnion only for event and unsubscribe requests.
                        case SyncMethods.SUBSCRIBE_LIST:
                            ((Address_v3Manager)oManager).SubscribeList(oPublishCtrl);
                            break;

                        // Event subscriptions receive the control with the union flag set.
                        case SyncMethods.SUBSCRIBE_EVENT:
                            ((Address_v3Manager)oManager).SubscribeEvent(oPublishCtrl);
                            break;

                        // Unsubscribing reuses the same control shape, union flag included, with
                        // the same destination the subscription used.
                        case SyncMethods.UNSUBSCRIBE:
                            ((Address_v3Manager)oManager).UnSubscribeEvent(oPublishCtrl);
                            break;
                            
                    }
                    break;
                // The calendar manager already carries the working-time date range from
                // GetFilterForBDE when the tsparameters table yielded one.
                case "CALENDAR_V3":

                    switch (oSyncmethod)
                    {
                        case SyncMethods.SUBSCRIBE_LIST:
                            ((Calendar_v3Manager)oManager).SubscribeList(oPublishCtrl);
                            break;

                        case SyncMethods.SUBSCRIBE_EVENT:
                            ((Calendar_v3Manager)oManager).SubscribeEvent(oPublishCtrl);
                            break;

                        case SyncMethods.UNSUBSCRIBE:
                            ((Calendar_v3Manager)oManager).UnSubscribeEvent(oPublishCtrl);
                            break;

                    }
                    break;
                // The employee manager's end-date filter was built from today's local date when
                // GetBDEManager created it, so the cut-off depends on the day this runs.
                case "EMPLOYEE_V2":

                    switch (oSyncmethod)
                    {
                        case SyncMethods.SUBSCRIBE_LIST:
                            ((Employee_v2Manager)oManager).SubscribeList(oPublishCtrl);
                            break;

                        case SyncMethods.SUBSCRIBE_EVENT:
                            ((Employee_v2Manager)oManager).SubscribeEvent(oPublishCtrl);
                            break;

                        case SyncMethods.UNSUBSCRIBE:
                            ((Employee_v2Manager)oManager).UnSubscribeEvent(oPublishCtrl);
                            break;

                    }
                    break;
                case "INITIALSERVICESETUP_V2":

                    switch (oSyncmethod)
                    {
                        case SyncMethods.SUBSCRIBE_LIST:
                            ((InitialServiceSetup_V2Manager)oManager).SubscribeList(oPublishCtrl);
                            break;

                        case SyncMethods.SUBSCRIBE_EVENT:
                            ((InitialServiceSetup_V2Manager)oManager).SubscribeEvent(oPublishCtrl);
                            break;

                        case SyncMethods.UNSUBSCRIBE:
                            ((InitialServiceSetup_V2Manager)oManager).UnSubscribeEvent(oPublishCtrl);
                            break;

                    }
                    break;
                case "INSTALLATIONCLUSTER_V3":

                    switch (oSyncmethod)
                    {
                        case SyncMethods.SUBSCRIBE_LIST:
                            ((InstallationCluster_V3Manager)oManager).SubscribeList(oPublishCtrl);
                            break;

                        case SyncMethods.SUBSCRIBE_EVENT:
                            ((InstallationCluster_V3Manager)oManager).SubscribeEvent(oPublishCtrl);
                            break;

                        case SyncMethods.UNSUBSCRIBE:
                            ((InstallationCluster_V3Manager)oManager).UnSubscribeEvent(oPublishCtrl);
                            break;

                    }
                    break;
                case "INSTALLATIONGROUP_V2":

                    switch (oSyncmethod)
                    {
                        case SyncMethods.SUBSCRIBE_LIST:
                            ((InstallationGroup_V2Manager)oManager).SubscribeList(oPublishCtrl);
                            break;

                        case SyncMethods.SUBSCRIBE_EVENT:
                            ((InstallationGroup_V2Manager)oManager).SubscribeEvent(oPublishCtrl);
                            break;

                        case SyncMethods.UNSUBSCRIBE:
                            ((InstallationGroup_V2Manager)oManager).UnSubscribeEvent(oPublishCtrl);
                            break;

                    }
                    break;
                // The item manager carries the group-or-type filter from GetFilterForBDE.
                case "ITEM_V3":

                    switch (oSyncmethod)
                    {
                        case SyncMethods.SUBSCRIBE_LIST:
                            ((Item_v3Manager)oManager).SubscribeList(oPublishCtrl);
                            break;

                        case SyncMethods.SUBSCRIBE_EVENT:
                            ((Item_v3Manager)oManager).SubscribeEvent(oPublishCtrl);
                            break;

                        case SyncMethods.UNSUBSCRIBE:
                            ((Item_v3Manager)oManager).UnSubscribeEvent(oPublishCtrl);
                            break;

                    }
                    break;
                case "MAINTENANCEPLAN_V3":

                    switch (oSyncmethod)
                    {
                        case SyncMethods.SUBSCRIBE_LIST:
                            ((MaintenancePlan_V3Manager)oManager).SubscribeList(oPublishCtrl);
                            break;

                        case SyncMethods.SUBSCRIBE_EVENT:
                            ((MaintenancePlan_V3Manager)oManager).SubscribeEvent(oPublishCtrl);
                            break;

                        case SyncMethods.UNSUBSCRIBE:
                            ((MaintenancePlan_V3Manager)oManager).UnSubscribeEvent(oPublishCtrl);
                            break;

                    }
                    break;
                case "PROBLEM_V2":

                    switch (oSyncmethod)
                    {
                        case SyncMethods.SUBSCRIBE_LIST:
                            ((Problem_V2Manager)oManager).SubscribeList(oPublishCtrl);
                            break;

                        case SyncMethods.SUBSCRIBE_EVENT:
                            ((Problem_V2Manager)oManager).SubscribeEvent(oPublishCtrl);
                            break;

                        case SyncMethods.UNSUBSCRIBE:
                            ((Problem_V2Manager)oManager).UnSubscribeEvent(oPublishCtrl);
                            break;

                    }
                    break;
                case "RESPONSETIME_V2":

                    switch (oSyncmethod)
                    {
                        case SyncMethods.SUBSCRIBE_LIST:
                            ((ResponseTime_V2Manager)oManager).SubscribeList(oPublishCtrl);
                            break;

                        case SyncMethods.SUBSCRIBE_EVENT:
                            ((ResponseTime_V2Manager)oManager).SubscribeEvent(oPublishCtrl);
                            break;

                        case SyncMethods.UNSUBSCRIBE:
                            ((ResponseTime_V2Manager)oManager).UnSubscribeEvent(oPublishCtrl);
                            break;

                    }
                    break;
                case "SERIALIZEDSERVICEITEM":

                    switch (oSyncmethod)
                    {
                        case SyncMethods.SUBSCRIBE_LIST:
                            ((SerializedServiceItemManager)oManager).SubscribeList(oPublishCtrl);
                            break;

                        case SyncMethods.SUBSCRIBE_EVENT:
                            ((SerializedServiceItemManager)oManager).SubscribeEvent(oPublishCtrl);
                            break;

                        case SyncMethods.UNSUBSCRIBE:
                            ((SerializedServiceItemManager)oManager).UnSubscribeEvent(oPublishCtrl);
                            break;

                    }
                    break;
                case "SERIALIZEDSERVICEITEM_V2":

                    switch (oSyncmethod)
                    {
                        case SyncMethods.SUBSCRIBE_LIST:
                            ((SerializedServiceItem_V2Manager)oManager).SubscribeList(oPublishCtrl);
                            break;

                        case SyncMethods.SUBSCRIBE_EVENT:
                            ((SerializedServiceItem_V2Manager)oManager).SubscribeEvent(oPublishCtrl);
                            break;

                        case SyncMethods.UNSUBSCRIBE:
                            ((SerializedServiceItem_V2Manager)oManager).UnSubscribeEvent(oPublishCtrl);
                            break;

                    }
                    break;
                case "SERVICEACTIVITYTEMPLATE_V2":

                    switch (oSyncmethod)
                    {
                        case SyncMethods.SUBSCRIBE_LIST:
                            ((ServiceActivityTemplate_V2Manager)oManager).SubscribeList(oPublishCtrl);
                            break;

                        case SyncMethods.SUBSCRIBE_EVENT:
                            ((ServiceActivityTemplate_V2Manager)oManager).SubscribeEvent(oPublishCtrl);
                            break;

                        case SyncMethods.UNSUBSCRIBE:
                            ((ServiceActivityTemplate_V2Manager)oManager).UnSubscribeEvent(oPublishCtrl);
                            break;

                    }
                    break;
                case "SERVICEAREA_V2":

                    switch (oSyncmethod)
                    {
                        case SyncMethods.SUBSCRIBE_LIST:
                            ((ServiceArea_V2Manager)oManager).SubscribeList(oPublishCtrl);
                            break;

                        case SyncMethods.SUBSCRIBE_EVENT:
                            ((ServiceArea_V2Manager)oManager).SubscribeEvent(oPublishCtrl);
                            break;

                        case SyncMethods.UNSUBSCRIBE:
                            ((ServiceArea_V2Manager)oManager).UnSubscribeEvent(oPublishCtrl);
                            break;

                    }
                    break;
                case "SERVICECAR_V2":

                    switch (oSyncmethod)
                    {
                        case SyncMethods.SUBSCRIBE_LIST:
                            ((ServiceCar_V2Manager)oManager).SubscribeList(oPublishCtrl);
                            break;

                        case SyncMethods.SUBSCRIBE_EVENT:
                            ((ServiceCar_V2Manager)oManager).SubscribeEvent(oPublishCtrl);
                            break;

                        case SyncMethods.UNSUBSCRIBE:
                            ((ServiceCar_V2Manager)oManager).UnSubscribeEvent(oPublishCtrl);
                            break;

                    }
                    break;
                case "SERVICECONTRACT_V3":

                    switch (oSyncmethod)
                    {
                        case SyncMethods.SUBSCRIBE_LIST:
                            ((ServiceContract_V3Manager)oManager).SubscribeList(oPublishCtrl);
                            break;

                        case SyncMethods.SUBSCRIBE_EVENT:
                            ((ServiceContract_V3Manager)oManager).SubscribeEvent(oPublishCtrl);
                            break;

                        case SyncMethods.UNSUBSCRIBE:
                            ((ServiceContract_V3Manager)oManager).UnSubscribeEvent(oPublishCtrl);
                            break;

                    }
                    break;
                case "SERVICEKIT_V2":

                    switch (oSyncmethod)
                    {
                        case SyncMethods.SUBSCRIBE_LIST:
                            ((ServiceKit_V2Manager)oManager).SubscribeList(oPublishCtrl);
                            break;

                        case SyncMethods.SUBSCRIBE_EVENT:
                            ((ServiceKit_V2Manager)oManager).SubscribeEvent(oPublishCtrl);
                            break;

                        case SyncMethods.UNSUBSCRIBE:
                            ((ServiceKit_V2Manager)oManager).UnSubscribeEvent(oPublishCtrl);
                            break;

                    }
                    break;
                case "SERVICEMEASUREMENTTYPE_V2":

                    switch (oSyncmethod)
                    {
                        case SyncMethods.SUBSCRIBE_LIST:
                            ((ServiceMeasurementType_V2Manager)oManager).SubscribeList(oPublishCtrl);
                            break;

                        case SyncMethods.SUBSCRIBE_EVENT:
                            ((ServiceMeasurementType_V2Manager)oManager).SubscribeEvent(oPublishCtrl);
                            break;

                        case SyncMethods.UNSUBSCRIBE:
                            ((ServiceMeasurementType_V2Manager)oManager).UnSubscribeEvent(oPublishCtrl);
                            break;

                    }
                    break;
                case "SERVICEMEASUREMENTUNIT_V2":

                    switch (oSyncmethod)
                    {
                        case SyncMethods.SUBSCRIBE_LIST:
                            ((ServiceMeasurementUnit_V2Manager)oManager).SubscribeList(oPublishCtrl);
                            break;

                        case SyncMethods.SUBSCRIBE_EVENT:
                            ((ServiceMeasurementUnit_V2Manager)oManager).SubscribeEvent(oPublishCtrl);
                            break;

                        case SyncMethods.UNSUBSCRIBE:
                            ((ServiceMeasurementUnit_V2Manager)oManager).UnSubscribeEvent(oPublishCtrl);
                            break;

                    }
                    break;
                // For SUBSCRIBE_LIST the manager carries the order status filter. The
                // SUBSCRIBE_EVENT and UNSUBSCRIBE calls in this case run on a manager built
                // without it.
                case "SERVICEORDER_V3":

                    switch (oSyncmethod)
                    {
                        case SyncMethods.SUBSCRIBE_LIST:
                            ((ServiceOrder_V3Manager)oManager).SubscribeList(oPublishCtrl);
                            break;

                        case SyncMethods.SUBSCRIBE_EVENT:
                            ((ServiceOrder_V3Manager)oManager).SubscribeEvent(oPublishCtrl);
                            break;

                        case SyncMethods.UNSUBSCRIBE:
                            ((ServiceOrder_V3Manager)oManager).UnSubscribeEvent(oPublishCtrl);
                            break;

                    }
                    break;
                case "SERVICEPRIORITYTIMESCALE_V2":

                    switch (oSyncmethod)
                    {
                        case SyncMethods.SUBSCRIBE_LIST:
                            ((ServicePriorityTimeScale_V2Manager)oManager).SubscribeList(oPublishCtrl);
                            break;

                        case SyncMethods.SUBSCRIBE_EVENT:
                            ((ServicePriorityTimeScale_V2Manager)oManager).SubscribeEvent(oPublishCtrl);
                            break;

                        case SyncMethods.UNSUBSCRIBE:
                            ((ServicePriorityTimeScale_V2Manager)oManager).UnSubscribeEvent(oPublishCtrl);
                            break;

                    }
                    break;
                case "SERVICETASK_V2":

                    switch (oSyncmethod)
                    {
                        case SyncMethods.SUBSCRIBE_LIST:
                            ((ServiceTask_V2Manager)oManager).SubscribeList(oPublishCtrl);
                            break;

                        case SyncMethods.SUBSCRIBE_EVENT:
                            ((ServiceTask_V2Manager)oManager).SubscribeEvent(oPublishCtrl);
                            break;

                        case SyncMethods.UNSUBSCRIBE:
                            ((ServiceTask_V2Manager)oManager).UnSubscribeEvent(oPublishCtrl);
                            break;

                    }
                    break;
                case "SERVICETYPE_V2":

                    switch (oSyncmethod)
                    {
                        case SyncMethods.SUBSCRIBE_LIST:
                            ((ServiceType_V2Manager)oManager).SubscribeList(oPublishCtrl);
                            break;

                        case SyncMethods.SUBSCRIBE_EVENT:
                            ((ServiceType_V2Manager)oManager).SubscribeEvent(oPublishCtrl);
                            break;

                        case SyncMethods.UNSUBSCRIBE:
                            ((ServiceType_V2Manager)oManager).UnSubscribeEvent(oPublishCtrl);
                            break;

                    }
                    break;
                case "SOLUTION_V2":

                    switch (oSyncmethod)
                    {
                        case SyncMethods.SUBSCRIBE_LIST:
                            ((Solution_V2Manager)oManager).SubscribeList(oPublishCtrl);
                            break;

                        case SyncMethods.SUBSCRIBE_EVENT:
                            ((Solution_V2Manager)oManager).SubscribeEvent(oPublishCtrl);
                            break;

                        case SyncMethods.UNSUBSCRIBE:
                            ((Solution_V2Manager)oManager).UnSubscribeEvent(oPublishCtrl);
                            break;

                    }
                    break;
                case "PRIORITY_V2":

                    switch (oSyncmethod)
                    {
                        case SyncMethods.SUBSCRIBE_LIST:
                            ((Priority_v2Manager)oManager).SubscribeList(oPublishCtrl);
                            break;

                        case SyncMethods.SUBSCRIBE_EVENT:
                            ((Priority_v2Manager)oManager).SubscribeEvent(oPublishCtrl);
                            break;

                        case SyncMethods.UNSUBSCRIBE:
                            ((Priority_v2Manager)oManager).UnSubscribeEvent(oPublishCtrl);
                            break;

                    }
                    break;
                case "UOM_V2":

                    switch (oSyncmethod)
                    {
                        case SyncMethods.SUBSCRIBE_LIST:
                            ((UOM_v2Manager)oManager).SubscribeList(oPublishCtrl);
                            break;

                        case SyncMethods.SUBSCRIBE_EVENT:
                            ((UOM_v2Manager)oManager).SubscribeEvent(oPublishCtrl);
                            break;

                        case SyncMethods.UNSUBSCRIBE:
                            ((UOM_v2Manager)oManager).UnSubscribeEvent(oPublishCtrl);
                            break;

                    }
                    break;
                case "COSTCOMPONENT_V2":

                    switch (oSyncmethod)
                    {
                        case SyncMethods.SUBSCRIBE_LIST:
                            ((CostComponent_v2Manager)oManager).SubscribeList(oPublishCtrl);
                            break;

                        case SyncMethods.SUBSCRIBE_EVENT:
                            ((CostComponent_v2Manager)oManager).SubscribeEvent(oPublishCtrl);
                            break;

                        case SyncMethods.UNSUBSCRIBE:
                            ((CostComponent_v2Manager)oManager).UnSubscribeEvent(oPublishCtrl);
                            break;

                    }
                    break;
                case "GENERALTASK_V2":

                    switch (oSyncmethod)
                    {
                        case SyncMethods.SUBSCRIBE_LIST:
                            ((GeneralTask_v2Manager)oManager).SubscribeList(oPublishCtrl);
                            break;

                        case SyncMethods.SUBSCRIBE_EVENT:
                            ((GeneralTask_v2Manager)oManager).SubscribeEvent(oPublishCtrl);
                            break;

                        case SyncMethods.UNSUBSCRIBE:
                            ((GeneralTask_v2Manager)oManager).UnSubscribeEvent(oPublishCtrl);
                            break;

                    }
                    break;
                case "WAREHOUSE_V2":

                    switch (oSyncmethod)
                    {
                        case SyncMethods.SUBSCRIBE_LIST:
                            ((Warehouse_v2Manager)oManager).SubscribeList(oPublishCtrl);
                            break;

                        case SyncMethods.SUBSCRIBE_EVENT:
                            ((Warehouse_v2Manager)oManager).SubscribeEvent(oPublishCtrl);
                            break;

                        case SyncMethods.UNSUBSCRIBE:
                            ((Warehouse_v2Manager)oManager).UnSubscribeEvent(oPublishCtrl);
                            break;

                    }
                    break;
                case "WAGETYPE_V2":

                    switch (oSyncmethod)
                    {
                        case SyncMethods.SUBSCRIBE_LIST:
                            ((WageType_v2Manager)oManager).SubscribeList(oPublishCtrl);
                            break;

                        case SyncMethods.SUBSCRIBE_EVENT:
                            ((WageType_v2Manager)oManager).SubscribeEvent(oPublishCtrl);
                            break;

                        case SyncMethods.UNSUBSCRIBE:
                            ((WageType_v2Manager)oManager).UnSubscribeEvent(oPublishCtrl);
                            break;

                    }
                    break;
                case "CURRENCY_V2":

                    switch (oSyncmethod)
                    {
                        case SyncMethods.SUBSCRIBE_LIST:
                            ((Currency_v2Manager)oManager).SubscribeList(oPublishCtrl);
                            break;

                        case SyncMethods.SUBSCRIBE_EVENT:
                            ((Currency_v2Manager)oManager).SubscribeEvent(oPublishCtrl);
                            break;

                        case SyncMethods.UNSUBSCRIBE:
                            ((Currency_v2Manager)oManager).UnSubscribeEvent(oPublishCtrl);
                            break;

                    }
                    break;
                case "CONTACT_V3":

                    switch (oSyncmethod)
                    {
                        case SyncMethods.SUBSCRIBE_LIST:
                            ((Contact_v3Manager)oManager).SubscribeList(oPublishCtrl);
                            break;

                        case SyncMethods.SUBSCRIBE_EVENT:
                            ((Contact_v3Manager)oManager).SubscribeEvent(oPublishCtrl);
                            break;

                        case SyncMethods.UNSUBSCRIBE:
                            ((Contact_v3Manager)oManager).UnSubscribeEvent(oPublishCtrl);
                            break;

                    }
                    break;
                case "SKILL_V2":

                    switch (oSyncmethod)
                    {
                        case SyncMethods.SUBSCRIBE_LIST:
                            ((Skill_v2Manager)oManager).SubscribeList(oPublishCtrl);
                            break;

                        case SyncMethods.SUBSCRIBE_EVENT:
                            ((Skill_v2Manager)oManager).SubscribeEvent(oPublishCtrl);
                            break;

                        case SyncMethods.UNSUBSCRIBE:
                            ((Skill_v2Manager)oManager).UnSubscribeEvent(oPublishCtrl);
                            break;

                    }
                    break;
                case "AVAILABILITYTYPE_V2":

                    switch (oSyncmethod)
                    {
                        case SyncMethods.SUBSCRIBE_LIST:
                            ((AvailabilityType_V2Manager)oManager).SubscribeList(oPublishCtrl);
                            break;

                        case SyncMethods.SUBSCRIBE_EVENT:
                            ((AvailabilityType_V2Manager)oManager).SubscribeEvent(oPublishCtrl);
                            break;

                        case SyncMethods.UNSUBSCRIBE:
                            ((AvailabilityType_V2Manager)oManager).UnSubscribeEvent(oPublishCtrl);
                            break;

                    }
                    break;
                // The reason manager carries the five-type filter, so list and event requests
                // cover only those reason types.
                case "REASON_V2":

                    switch (oSyncmethod)
                    {
                        case SyncMethods.SUBSCRIBE_LIST:
                            ((Reason_v2Manager)oManager).SubscribeList(oPublishCtrl);
                            break;

                        case SyncMethods.SUBSCRIBE_EVENT:
                            ((Reason_v2Manager)oManager).SubscribeEvent(oPublishCtrl);
                            break;

                        case SyncMethods.UNSUBSCRIBE:
                            ((Reason_v2Manager)oManager).UnSubscribeEvent(oPublishCtrl);
                            break;

                    }
                    break;
                // The department manager carries the not-empty service department type filter.
                case "DEPARTMENT_V2":

                    switch (oSyncmethod)
                    {
                        case SyncMethods.SUBSCRIBE_LIST:
                            ((Department_v2Manager)oManager).SubscribeList(oPublishCtrl);
                            break;

                        case SyncMethods.SUBSCRIBE_EVENT:
                            ((Department_v2Manager)oManager).SubscribeEvent(oPublishCtrl);
                            break;

                        case SyncMethods.UNSUBSCRIBE:
                            ((Department_v2Manager)oManager).UnSubscribeEvent(oPublishCtrl);
                            break;

                    }
                    break;
                case "SERVICEMEASUREMENTVALUES":

                    switch (oSyncmethod)
                    {
                        case SyncMethods.SUBSCRIBE_LIST:
                            ((ServiceMeasurementValuesManager)oManager).SubscribeList(oPublishCtrl);
                            break;

                        case SyncMethods.SUBSCRIBE_EVENT:
                            ((ServiceMeasurementValuesManager)oManager).SubscribeEvent(oPublishCtrl);
                            break;

                        case SyncMethods.UNSUBSCRIBE:
                            ((ServiceMeasurementValuesManager)oManager).UnSubscribeEvent(oPublishCtrl);
                            break;

                    }
                    break;
                // Last entry in the switch. A new BDE needs a matching case both here and in
                // GetBDEManager, or its requests either never get a manager or fail on the cast.
                case "SERVICEPOSITIONS":

                    switch (oSyncmethod)
                    {
                        case SyncMethods.SUBSCRIBE_LIST:
                            ((ServicePositionsManager)oManager).SubscribeList(oPublishCtrl);
                            break;

                        case SyncMethods.SUBSCRIBE_EVENT:
                            ((ServicePositionsManager)oManager).SubscribeEvent(oPublishCtrl);
                            break;

                        case SyncMethods.UNSUBSCRIBE:
                            ((ServicePositionsManager)oManager).UnSubscribeEvent(oPublishCtrl);
                            break;

                    }
                    break;

                // Unknown names fall through and the method still returns true. GetBDEManager
                // returned null for such names, so Initialize threw before this point.
                default:
                    break;

            }

            // No result from the manager calls is inspected. A call that fails without throwing
            // still counts as success.
            return true;
        }


        /// <summary>
        /// Builds an IBdeFilter for the BStudio names that need one and returns null for all
        /// others. Expressions are created by the filter object and combined pairwise with
        /// CreateLogicalAnd and CreateLogicalOr. The final expression must be passed to
        /// SetExpression before the filter is returned. Item, department, reason and service order
        /// flag 95 return directly; the other cases leave their result in bdeFiltereExp11 for the
        /// common tail. Toolkit and filter creation run before the try block, so their failures
        /// reach GetBDEManager's catch instead of this one.
        /// </summary>
        private IBdeFilter GetFilterForBDE(string sBDEName)
        {
            BdeToolkit toolkitObj;
            IBdeFilter bdeFilter;
            IBdeFilterExpression bdeFiltereExp = null;
            IBdeFilterExpression bdeFiltereExp2 = null;
            IBdeFilterExpression bdeFiltereExp3 = null;
            IBdeFilterExpression bdeFiltereExp4 = null;
            IBdeFilterExpression bdeFiltereExp5 = null;
            IBdeFilterExpression bdeFiltereExp6 = null;
            IBdeFilterExpression bdeFiltereExp8 = null;
            IBdeFilterExpression bdeFiltereExp9 = null;
            IBdeFilterExpression bdeFiltereExp10 = null;
            IBdeFilterExpression bdeFiltereExp11 = null;
            string sDateFrom="";
            string sDateTo="";
            string strfun = "";
            // Stays 0 if GetBssSOFilter cannot read the flag. 0 matches none of the flag values
            // below, so no service order filter is built.
            int nFilterValue = 0;

            toolkitObj = BdeToolkit.GetDefaultToolkit();
            // One filter object both creates all expressions and receives the final one through
            // SetExpression.
            bdeFilter = toolkitObj.CreateBdeFilter();

            try
            {
                strfun = "Getting Filter for BDE " + sBDEName;
                switch (sBDEName.ToUpper())
                {
                    case "CALENDAR_V3":
                        {

                            // The dates come back as yyyy-MM-dd strings relative to today. Either
                            // one keeps its initial value when its column is null, when the
                            // tsparameters table has no rows, or when reading it fails.
                            GetBssCalFilter(ref sDateFrom,ref sDateTo);

                            // Both bounds are inclusive. With BSSCalFrom 30 and BSSCalTo 7,
                            // working-time entries from 30 days before today through 7 days after
                            // today pass.
                            bdeFiltereExp = bdeFilter.CreateComparisonGreaterOrEqual("WorkingTime.timePeriodDate", sDateFrom);
                            bdeFiltereExp2 = bdeFilter.CreateComparisonLessOrEqual("WorkingTime.timePeriodDate", sDateTo);

                            // The AND result lands in bdeFiltereExp11 and is set by the common
                            // tail after the switch.
                            bdeFiltereExp11 = bdeFilter.CreateLogicalAnd(bdeFiltereExp, bdeFiltereExp2);
                            
                        }
                        break;
                    case "SERVICEORDER_V3":
                        {
                            // Reads filterflag from the tstables row whose tableid is 212.
                            GetBssSOFilter(ref nFilterValue);

                            // Flag values 95, 79 and 71 exclude a growing set of order statuses.
                            // Flag 95 excludes closed orders only and returns at once, since there
                            // is nothing to combine.
                            if (nFilterValue == 95)
                            {
                                bdeFiltereExp = bdeFilter.CreateComparisonNotEqual("ServiceOrder_V3.orderStatus", "closed");

                                bdeFilter.SetExpression(bdeFiltereExp);

                                return bdeFilter;
                            }
                            else if (nFilterValue == 79)
                            {
                                bdeFiltereExp = bdeFilter.CreateComparisonNotEqual("ServiceOrder_V3.orderStatus", "closed");
                                bdeFiltereExp2 = bdeFilter.CreateComparisonNotEqual("ServiceOrder_V3.orderStatus", "costed");

                                // Flag 79 requires both comparisons, so closed and costed orders
                                // are left out.
                                bdeFiltereExp11 = bdeFilter.CreateLogicalAnd(bdeFiltereExp, bdeFiltereExp2);
                            }
                            else if (nFilterValue == 71)
                            {

                                bdeFiltereExp = bdeFilter.CreateComparisonNotEqual("ServiceOrder_V3.orderStatus", "closed");
                                bdeFiltereExp2 = bdeFilter.CreateComparisonNotEqual("ServiceOrder_V3.orderStatus", "costed");
                                bdeFiltereExp3 = bdeFilter.CreateComparisonNotEqual("ServiceOrder_V3.orderStatus", "completed");

                                // Flag 71 nests two ANDs: (not closed AND not costed) AND not
                                // completed, leaving out three statuses.
                                bdeFiltereExp8 = bdeFilter.CreateLogicalAnd(bdeFiltereExp, bdeFiltereExp2);
                                bdeFiltereExp11 = bdeFilter.CreateLogicalAnd(bdeFiltereExp8, bdeFiltereExp3);

                            }
                            // Any other flag value leaves bdeFiltereExp11 null, so the tail
                            // returns null and GetBDEManager attaches no filter.
                            break;
                        }
                    case "EMPLOYEE_V2":
                        {
                            // The cast to string on null selects the string overload of the
                            // comparison builder, which a bare null could not resolve. The null
                            // operand tests for an empty service employee code.
                            bdeFiltereExp = bdeFilter.CreateComparisonNotEqual("Employee_v2.serviceEmployeeCode", (string)null);
                            // Today is formatted yyyy-MM-dd from the local clock. An employee
                            // whose last date of employment is today or later passes this test.
                            bdeFiltereExp2 = bdeFilter.CreateComparisonGreaterOrEqual("Employee_v2.lastDateOfEmployment", System.DateTime.Now.ToString("yyyy-MM-dd"));
                            bdeFiltereExp3 = bdeFilter.CreateComparisonEqual("Employee_v2.lastDateOfEmployment" , (string)null);

                            // The OR lets employees with no last date of employment pass alongside
                            // those whose last date is today or later.
                            bdeFiltereExp9 = bdeFilter.CreateLogicalOr(bdeFiltereExp2, bdeFiltereExp3);

                            // Combined result: has a service employee code AND (last date today or
                            // later OR no last date).
                            bdeFiltereExp11 = bdeFilter.CreateLogicalAnd(bdeFiltereExp, bdeFiltereExp9);
                            break;
                            
                        }
                    case "ITEM_V3":
                        {
                            // The top level is an OR. An item passes if it has a service item
                            // group, or if its type is cost or service even without a group. The
                            // BOLBOR variant tests only the service item group.
                            bdeFiltereExp = bdeFilter.CreateComparisonNotEqual("Item_v3.serviceItemGroup", (string)null);
                            bdeFiltereExp2 = bdeFilter.CreateComparisonEqual("Item_v3.itemType", "cost");
                            bdeFiltereExp3 = bdeFilter.CreateComparisonEqual("Item_v3.itemType", "service");

                            bdeFiltereExp9 = bdeFilter.CreateLogicalOr(bdeFiltereExp2, bdeFiltereExp3);
                            bdeFiltereExp10 = bdeFilter.CreateLogicalOr(bdeFiltereExp, bdeFiltereExp9);

                            // This case sets its own expression and returns, bypassing the
                            // bdeFiltereExp11 tail.
                            bdeFilter.SetExpression(bdeFiltereExp10);
                            return bdeFilter;
                        }
                    case "DEPARTMENT_V2":
                        {
                            // A single test: departments with an empty service department type are
                            // excluded.
                            bdeFiltereExp = bdeFilter.CreateComparisonNotEqual("Department_v2.serviceDepartmentType", (string)null);

                            bdeFilter.SetExpression(bdeFiltereExp);
                            return bdeFilter;
                            
                        }
                    case "REASON_V2":
                        {
                            // Five equality tests on reasonType, grouped as ((cancel OR
                            // assignment.rej) OR (interrupt OR service.inspect)) OR ret.goods. The
                            // grouping does not change which reasons pass: any one match is
                            // enough.
                            bdeFiltereExp = bdeFilter.CreateComparisonEqual("Reason_v2.reasonType", "cancel");
                            bdeFiltereExp2 = bdeFilter.CreateComparisonEqual("Reason_v2.reasonType", "assignment.rej");
                            bdeFiltereExp3 = bdeFilter.CreateComparisonEqual("Reason_v2.reasonType", "interrupt");
                            bdeFiltereExp4 = bdeFilter.CreateComparisonEqual("Reason_v2.reasonType", "service.inspect");
                            bdeFiltereExp5 = bdeFilter.CreateComparisonEqual("Reason_v2.reasonType", "ret.goods");

                            bdeFiltereExp9 = bdeFilter.CreateLogicalOr(bdeFiltereExp, bdeFiltereExp2);
                            bdeFiltereExp10 = bdeFilter.CreateLogicalOr(bdeFiltereExp3, bdeFiltereExp4);
                            bdeFiltereExp11 = bdeFilter.CreateLogicalOr(bdeFiltereExp9, bdeFiltereExp10);

                            // The fifth test is joined last. bdeFiltereExp6 becomes the root, so
                            // bdeFiltereExp11 here is only an intermediate node.
                            bdeFiltereExp6 = bdeFilter.CreateLogicalOr(bdeFiltereExp5, bdeFiltereExp11);
                            bdeFilter.SetExpression(bdeFiltereExp6);
                            return bdeFilter;
                            
                        }
                    // Names without a case reach the tail with bdeFiltereExp11 null and get no
                    // filter.
                    default:
                        break;
                }

                // Only calendar, employee, and service order flags 79 and 71 arrive here with an
                // expression. Everything else returns null.
                if (bdeFiltereExp11 != null)
                {
                    bdeFilter.SetExpression(bdeFiltereExp11);
                    return bdeFilter;
                }
                else
                    return null;
            }
            catch (Exception ex)
            {

                // Covers failures while creating or combining expressions. Returning null means
                // the manager runs without a filter rather than failing the request.
                General.WriteToLogFile("Error in GetFilterForBDE at " + strfun + " " + ex.Message);
                return null;
            }


        }

        /// <summary>
        /// BOLBOR counterpart that builds a FilterType from two kinds of nodes. A
        /// ComparisonExpressionType holds an attribute name, an operator string such as ne, ge or
        /// eq, and either an instance value or an EmptyValueType. A LogicalExpressionType takes any
        /// number of child comparisons and nested logical nodes. Each case sets a single root with
        /// setComparisonExpressionType or setLogicalExpressionType. Never returns null: unknown
        /// names, unmatched service order flags and exceptions all give a new, empty FilterType.
        /// </summary>
        private FilterType GetFilterForBOLBORBDE(string sBDEName)
        {
            FilterType filterObj;
            ComparisonExpressionType comparisonexpObj = null;
            ComparisonExpressionType comparisonexpObj2 = null;
            ComparisonExpressionType comparisonexpObj3 = null;
            LogicalExpressionType logicalexpObj = null;
            LogicalExpressionType logicalexpObj2 = null;
            LogicalExpressionType logicalexpObj3 = null;
            EmptyValueType emptyvalObj;
            string strfun = "";
            int nFilterValue = 0;

            // Created outside the try block, so a failure in this constructor propagates to
            // SyncBOLBORBDE's catches.
            filterObj = new FilterType();

            try
            {
                strfun = "Getting Filter for BDE " + sBDEName;

                // Pre-created so most cases can fill them directly. The service order branches
                // replace them with fresh instances.
                comparisonexpObj = new ComparisonExpressionType();
                comparisonexpObj2 = new ComparisonExpressionType();
                comparisonexpObj3 = new ComparisonExpressionType();
                logicalexpObj = new LogicalExpressionType();

                logicalexpObj2 = new LogicalExpressionType();
                logicalexpObj3 = new LogicalExpressionType();

                // Names here carry no version suffix and are compared upper-cased, matching
                // GetBDEManagerBOLBOR.
                switch (sBDEName.ToUpper())
                {
                    case "SERVICEORDER":
                        {
                            // Uses the same tableid 212 flag lookup as the BStudio path, so both
                            // paths give the same status exclusions for a given flag.
                            GetBssSOFilter(ref nFilterValue);
                            if (nFilterValue == 95)
                            {
                                comparisonexpObj = new ComparisonExpressionType();

                                comparisonexpObj.addAttributeName("orderStatus");
                                comparisonexpObj.setComparisonOperator("ne");
                                comparisonexpObj.addInstanceValue("closed");

                                // Flag 95 needs a single comparison as the root, with no logical
                                // node.
                                filterObj.setComparisonExpressionType(comparisonexpObj);

                                return filterObj;
                            }
                            else if (nFilterValue == 79)
                            {
                                comparisonexpObj = new ComparisonExpressionType();
                                comparisonexpObj2 = new ComparisonExpressionType();

                                logicalexpObj = new LogicalExpressionType();
                                // Flag 79 uses one AND node holding both comparisons side by side,
                                // unlike the pairwise combination on the BStudio path.
                                logicalexpObj.setLogicalOperator("and");


                                comparisonexpObj.addAttributeName("orderStatus");
                                comparisonexpObj.setComparisonOperator("ne");
                                comparisonexpObj.addInstanceValue("closed");
                                logicalexpObj.addComparisonExpressionType(comparisonexpObj);

                                comparisonexpObj2.addAttributeName("orderStatus");
                                comparisonexpObj2.setComparisonOperator("ne");
                                comparisonexpObj2.addInstanceValue("costed");
                                logicalexpObj.addComparisonExpressionType(comparisonexpObj2);

                                filterObj.setLogicalExpressionType(logicalexpObj);

                                return filterObj;

                            }
                            else if (nFilterValue == 71)
                            {
                                comparisonexpObj = new ComparisonExpressionType();
                                comparisonexpObj2 = new ComparisonExpressionType();
                                comparisonexpObj3 = new ComparisonExpressionType();

                                logicalexpObj2 = new LogicalExpressionType();
                                logicalexpObj = new LogicalExpressionType();

                                // Flag 71: the inner AND holds not closed and not costed. The
                                // outer AND below holds that inner node plus not completed.
                                logicalexpObj2.setLogicalOperator("and");

                                comparisonexpObj.addAttributeName("orderStatus");
                                comparisonexpObj.setComparisonOperator("ne");
                                comparisonexpObj.addInstanceValue("closed");
                                logicalexpObj2.addComparisonExpressionType(comparisonexpObj);

                                comparisonexpObj2.addAttributeName("orderStatus");
                                comparisonexpObj2.setComparisonOperator("ne");
                                comparisonexpObj2.addInstanceValue("costed");
                                logicalexpObj2.addComparisonExpressionType(comparisonexpObj2);

                                logicalexpObj.setLogicalOperator("and");
                                // The nested node is added before the third comparison. The outer
                                // AND requires both of its children to hold.
                                logicalexpObj.addLogicalExpressionType(logicalexpObj2);

                                comparisonexpObj3.addAttributeName("orderStatus");
                                comparisonexpObj3.setComparisonOperator("ne");
                                comparisonexpObj3.addInstanceValue("completed");
                                logicalexpObj.addComparisonExpressionType(comparisonexpObj3);

                                filterObj.setLogicalExpressionType(logicalexpObj);

                                return filterObj;

                            }
                            // Other flag values, including 0 after a failed lookup, break out to
                            // the empty filter after the switch.
                            break;
                        }
                    case "EMPLOYEE":
                        {
                            comparisonexpObj.addAttributeName("serviceEmployeeCode");
                            comparisonexpObj.setComparisonOperator("ne");
                            // An EmptyValueType operand takes the place of the BStudio path's null
                            // string, so ne with it excludes an empty service employee code.
                            emptyvalObj = new EmptyValueType();
                            comparisonexpObj.addEmptyValueType(emptyvalObj);

                            comparisonexpObj2.addAttributeName("lastDateOfEmployment");
                            comparisonexpObj2.setComparisonOperator("ge");
                            // Same local yyyy-MM-dd cut-off as the BStudio employee filter.
                            comparisonexpObj2.addInstanceValue(System.DateTime.Now.ToString("yyyy-MM-dd"));

                            comparisonexpObj3.addAttributeName("lastDateOfEmployment");
                            comparisonexpObj3.setComparisonOperator("eq");
                            emptyvalObj = new EmptyValueType();
                            comparisonexpObj3.addEmptyValueType(emptyvalObj);

                            // or(last date >= today, last date empty) is built first, then nested
                            // under and(code not empty, ...), the same logic as the BStudio
                            // filter.
                            logicalexpObj3.setLogicalOperator("or");
                            logicalexpObj3.addComparisonExpressionType(comparisonexpObj2);
                            logicalexpObj3.addComparisonExpressionType(comparisonexpObj3);

                            logicalexpObj.setLogicalOperator("and");
                            logicalexpObj.addComparisonExpressionType(comparisonexpObj);
                            logicalexpObj.addLogicalExpressionType(logicalexpObj3);

                            filterObj.setLogicalExpressionType(logicalexpObj);
                            
                            return filterObj;
                            
                        }

                    case "ITEM":
                        {
                            // Only the service item group test is applied. Items of type cost or
                            // service without a group pass on the BStudio path but not here.
                            comparisonexpObj.addAttributeName("serviceItemGroup");
                            comparisonexpObj.setComparisonOperator("ne");
                            emptyvalObj = new EmptyValueType();
                            comparisonexpObj.addEmptyValueType(emptyvalObj);

                            filterObj.setComparisonExpressionType(comparisonexpObj);
                            return filterObj;


                        }

                    case "DEPARTMENT":
                        {
                            // Same single not-empty test on serviceDepartmentType as the BStudio
                            // department filter.
                            comparisonexpObj.addAttributeName("serviceDepartmentType");
                            comparisonexpObj.setComparisonOperator("ne");
                            emptyvalObj = new EmptyValueType();
                            comparisonexpObj.addEmptyValueType(emptyvalObj);

                            filterObj.setComparisonExpressionType(comparisonexpObj);
                            return filterObj;
                        }
                    case "REASON":
                        {
                            ComparisonExpressionType comparisonexpObj4;
                            ComparisonExpressionType comparisonexpObj5;
                            ComparisonExpressionType comparisonexpObj6;
                            ComparisonExpressionType comparisonexpObj7;
                            ComparisonExpressionType comparisonexpObj8;
                            LogicalExpressionType logicalexpObj4;

                            comparisonexpObj4 = new ComparisonExpressionType();
                            comparisonexpObj5 = new ComparisonExpressionType();
                            comparisonexpObj6 = new ComparisonExpressionType();
                            comparisonexpObj7 = new ComparisonExpressionType();
                            comparisonexpObj8 = new ComparisonExpressionType();

                            logicalexpObj4 = new LogicalExpressionType();

                            // A single OR node with five children: a reason passes if its type
                            // equals any one of them. The set of types is the same as on the
                            // BStudio path.
                            logicalexpObj4.setLogicalOperator("or");

                            comparisonexpObj4.addAttributeName("reasonType");
                            comparisonexpObj4.setComparisonOperator("eq");
                            comparisonexpObj4.addInstanceValue("cancel");
                            logicalexpObj4.addComparisonExpressionType(comparisonexpObj4);

                            comparisonexpObj5.addAttributeName("reasonType");
                            comparisonexpObj5.setComparisonOperator("eq");
                            comparisonexpObj5.addInstanceValue("assignment.rej");
                            logicalexpObj4.addComparisonExpressionType(comparisonexpObj5);

                            comparisonexpObj6.addAttributeName("reasonType");
                            comparisonexpObj6.setComparisonOperator("eq");
                            comparisonexpObj6.addInstanceValue("interrupt");
                            logicalexpObj4.addComparisonExpressionType(comparisonexpObj6);

                            comparisonexpObj7.addAttributeName("reasonType");
                            comparisonexpObj7.setComparisonOperator("eq");
                            comparisonexpObj7.addInstanceValue("service.inspect");
                            logicalexpObj4.addComparisonExpressionType(comparisonexpObj7);

                            comparisonexpObj8.addAttributeName("reasonType");
                            comparisonexpObj8.setComparisonOperator("eq");
                            comparisonexpObj8.addInstanceValue("ret.goods");
                            logicalexpObj4.addComparisonExpressionType(comparisonexpObj8);

                            filterObj.setLogicalExpressionType(logicalexpObj4);

                            return filterObj;
                        }
                    case "BUSINESSPARTNER":
                        {
                            // Business partners with an empty soldToBusinessPartnerLanguage are
                            // excluded from list requests.
                            comparisonexpObj.addAttributeName("soldToBusinessPartnerLanguage");
                            comparisonexpObj.setComparisonOperator("ne");
                            emptyvalObj = new EmptyValueType();
                            comparisonexpObj.addEmptyValueType(emptyvalObj);

                            filterObj.setComparisonExpressionType(comparisonexpObj);
                            return filterObj;
                        }
                    default:
                        {
                            // The default returns a fresh empty filter, so the list request always
                            // receives a filter object.
                            return new FilterType();
                        }
                }
                // Reached only from the service order case when the flag matches none of its three
                // values.
                return new FilterType();
            }
            catch (Exception ex)
            {

                // The error is logged and the request still goes out with an empty filter instead
                // of failing.
                General.WriteToLogFile("Error in GetFilterForBOLBORBDE at " + strfun + " " + ex.Message);
                return new FilterType();
            }


        }

        /// <summary>
        /// Reads the filterflag column of the tstables row with tableid 212 into filterValue.
        /// General.oDataSet must already hold a tstables table. A missing table, no matching row or
        /// a non-numeric flag is logged and leaves filterValue as the caller passed it, which is 0
        /// from both callers.
        /// </summary>
        private void GetBssSOFilter(ref int filterValue)
        {
            DataRow[] drowarr;
            string strfun = "";
            try
            {

                strfun = "Getting filterflag Value for ServiceOrders";
                // DataTable.Select takes a filter expression, and the number is concatenated to
                // give "tableid = 212". With no match the array is empty, and indexing [0] throws
                // IndexOutOfRangeException into the catch.
                drowarr = General.oDataSet.Tables["tstables"].Select("tableid = " + 212);
                // A DBNull cell becomes an empty string through ToString, which int.Parse rejects.
                filterValue =int.Parse(drowarr[0]["filterflag"].ToString());
                
            }
            catch (Exception ex)
            {
                General.WriteToLogFile("Error in GetBssSOFilter() at " + strfun + " " + ex.Message);
            }
        }

        /// <summary>
        /// Reads batchsize from the tstables row whose tableid equals the tableid argument. It
        /// falls back to 50 on any failure: a missing table, no matching row, a null cell, or an
        /// argument that makes the Select expression invalid.
        /// </summary>
        private int GetBatchSize()
        {
            DataRow[] drowarr;
            int batchSize = 0;
            string strfun = "";

            try
            {

                strfun = "Getting filterflag Value for ServiceOrders";
                // The argument text is inserted unquoted, so Select evaluates it as an expression;
                // for example, argument 212 gives "tableid = 212".
                drowarr = General.oDataSet.Tables["tstables"].Select("tableid = " + General.GetArgumentValue("tableid"));
                batchSize = int.Parse(drowarr[0]["batchsize"].ToString());

            }
            catch (Exception ex)
            {
                // 50 is returned whenever the lookup fails, so callers always get a batch size.
                batchSize = 50;
                General.WriteToLogFile("Error in GetBssSOFilter() at " + strfun + " " + ex.Message);
            }

            return batchSize;
        }

        /// <summary>
        /// Turns the BSSCalFrom and BSSCalTo day counts in the first tsparameters row into a
        /// yyyy-MM-dd range around today: From counts back, To counts ahead. A null column leaves
        /// its ref value untouched. A parse or lookup failure is logged and leaves untouched any
        /// value not yet set. From is computed before To, so a bad BSSCalTo still leaves a valid
        /// start date.
        /// </summary>
        private void GetBssCalFilter(ref string dateFrom, ref string dateTo)
        {
            string strfun = "";
            try
            {

                // With no rows, no dates are set and the caller keeps its initial values for both
                // bounds.
                if (General.oDataSet.Tables["tsparameters"].Rows.Count > 0)
                {
                    strfun = "Getting Calendar From and To Dates";
                    if (!Convert.IsDBNull(General.oDataSet.Tables["tsparameters"].Rows[0]["BSSCalFrom"]))
                    {
                        // The stored count is read as text and parsed, so a non-integer value
                        // throws into the catch before dateFrom changes.
                        int cal_From = int.Parse(General.oDataSet.Tables["tsparameters"].Rows[0]["BSSCalFrom"].ToString());
                        DateTime tfrom = System.DateTime.Today;
                        // Multiplying by -1 moves backwards: 14 gives today minus 14 days, while a
                        // negative setting moves the start into the future.
                        dateFrom = tfrom.AddDays(cal_From * (-1)).ToString("yyyy-MM-dd");
                    }

                    if (!Convert.IsDBNull(General.oDataSet.Tables["tsparameters"].Rows[0]["BSSCalTo"]))
                    {
                        int cal_To = int.Parse(General.oDataSet.Tables["tsparameters"].Rows[0]["BSSCalTo"].ToString());
                        DateTime tto = System.DateTime.Today;
                        // The count is added as is: 7 gives today plus 7 days. DateTime.Today is
                        // the local date with no time part, so the bounds fall on whole days.
                        dateTo = tto.AddDays(cal_To).ToString("yyyy-MM-dd");
                    }
                }
                else
                    strfun = "No Calendar Filter";
            }
            catch (Exception ex)
            {
                General.WriteToLogFile("Error in GetBssCalFilter at " + strfun + " " + ex.Message);
            }
        }


        /// <summary>
        /// BOLBOR path. It gets a typed BusinessObjectManager and a FilterType, initializes the
        /// manager with the erpbuscomponent argument, fills only the request for the chosen method,
        /// and then calls ExecuteSyncMethodForBOLBOR. All three request objects and their control
        /// areas are created up front, so the dispatcher receives non-null requests although it
        /// reads only one. Returns the dispatcher's result with its message text in sErrorMsg, or
        /// false with a generic message when anything throws; the exception is logged in finally.
        /// </summary>
        private bool SyncBOLBORBDE(SyncMethods oSyncmethod, string sBDEName, string sClientBC, out string sErrorMsg)
        {
            BusinessObjectManager BdeManagerObj;
            PublishListRequestControlArea pubReqCtrlAr ;
            PublishListRequestType pubListRequestType = null;
            PublishChangesRequestType pubChangesRequestType = null;
            PublishChangesRequestControlArea pubchangeReqCtrlAr;
            UnpublishChangesRequestType unPubChangesReq = null;
            UnpublishChangesRequestControlArea unPubChangesReqCtrlAr;
            sErrorMsg = "";
            SelectionType selectionObj;
            FilterType filterObj;
            Exception ex = null;
            // Changed only twice. The entry text covers object creation and the manager and filter
            // lookups, "manager Init()" covers initialize and request building, and "ControlArea
            // SET" covers the dispatch.
            string strfun = "enter Function call SyncBOLBORBDE()";

            bool bRetVal = false;

            try
            {

                
                // The request objects are allocated for every method. A method other than the
                // three handled leaves them all unfilled.
                pubReqCtrlAr = new PublishListRequestControlArea();
                pubListRequestType = new PublishListRequestType();
                pubchangeReqCtrlAr = new PublishChangesRequestControlArea();
                pubChangesRequestType = new PublishChangesRequestType();
                unPubChangesReq = new UnpublishChangesRequestType();
                unPubChangesReqCtrlAr = new UnpublishChangesRequestControlArea();
                selectionObj = new SelectionType();
                // Returns null for unknown names without logging. The initialize call then throws
                // NullReferenceException into the general catch.
                BdeManagerObj = GetBDEManagerBOLBOR(sBDEName);

                // Built for every method but attached only to the list request, so event and
                // unsubscribe requests go out unfiltered.
                filterObj = GetFilterForBOLBORBDE(sBDEName);

                strfun = "manager Init()";
                BdeManagerObj.initialize(General.GetArgumentValue("erpbuscomponent"));


                // A list request carries destination, batch size, consumer name, filter and
                // selection in its control area, which is then wrapped in the request type.
                if (oSyncmethod == SyncMethods.SUBSCRIBE_LIST)
                {
                    pubReqCtrlAr.setDestination(sClientBC);
                    // The batch size is passed as text here, while the BStudio publish control
                    // takes the integer.
                    pubReqCtrlAr.setEventBatchSize(GetBatchSize().ToString());
                    // The consumer name is lowercase here, while the BStudio path creates its
                    // publish control with "Consumer".
                    pubReqCtrlAr.setEventConsumer("consumer");
                    pubReqCtrlAr.setFilterType(filterObj);

                    // The selection is filled in place by General for the BOLBOR BDE name before
                    // being attached to the control area.
                    General.AddAttributesToSelectionObjectBOLBOR(sBDEName, ref selectionObj);
                    pubReqCtrlAr.setSelectionType(selectionObj);
                    pubListRequestType.setPublishListRequestControlArea(pubReqCtrlAr);
                }
                else if (oSyncmethod == SyncMethods.SUBSCRIBE_EVENT)
                {
                    // A change subscription carries only destination and selection: no batch size,
                    // consumer or filter is set.
                    pubchangeReqCtrlAr.setDestination(sClientBC);
                    General.AddAttributesToSelectionObjectBOLBOR(sBDEName, ref selectionObj);
                    pubchangeReqCtrlAr.setSelectionType(selectionObj);
                    pubChangesRequestType.setPublishChangesRequestControlArea(pubchangeReqCtrlAr);

                }
                else if (oSyncmethod == SyncMethods.UNSUBSCRIBE)
                {
                    // Unsubscribing names the destination only; no selection or filter is sent.
                    unPubChangesReqCtrlAr.setDestination(sClientBC);
                    unPubChangesReq.setUnpublishChangesRequestControlArea(unPubChangesReqCtrlAr);
                }

              
                strfun = "ControlArea SET";

                // sErrorMsg was assigned at the top of the method, which C# requires of an out
                // parameter before it is passed by ref. The dispatcher overwrites it with a server
                // message on failure.
                bRetVal = ExecuteSyncMethodForBOLBOR(sBDEName, BdeManagerObj, oSyncmethod, pubListRequestType, pubChangesRequestType, unPubChangesReq, ref sErrorMsg);

                return bRetVal;
            }
            catch (BdeCommunicationException ex1)
            {
                // Same fixed hint as the BStudio path; the exception's own text reaches only the
                // log.
                sErrorMsg = "BDE communication Error occured. check if the server bus component is running properly.";
                ex = ex1;
                return bRetVal;
            }
            
            catch (BdeException ex2)
            {
                // Unlike SyncBStudioBDE, this path has no handler that unpacks BdeResultException
                // message details, so the user sees only generic text.
                sErrorMsg = "unexpected BDE Error occured. ";
                ex = ex2;
                return bRetVal;
            }
            catch (BoiException ex3)
            {
                // A BoiException gets the same communication hint as BdeCommunicationException.
                sErrorMsg = "Communication Error occured. check if the server bus component is running properly.";
                ex = ex3;
                return bRetVal;
            }
         
            catch (Exception ex5)
            {
                // Also receives the NullReferenceException from a null manager and any parse
                // failure raised while building the requests.
                sErrorMsg = "unexpected BDE Error occured.";
                ex = ex5;
                return bRetVal;
            }
            finally
            {
                // Logs only when a catch ran. The prefix reads SyncBDE() on both paths, so strfun
                // is what tells the steps apart.
                if (ex != null)
                    General.WriteToLogFile("Error in SyncBDE() at " + strfun + " " + ex.Message);
            }


        }


        /// <summary>
        /// Casts the manager by upper-cased BOLBOR name and calls PublishList, PublishChanges or
        /// UnpublishChanges with the matching request, keeping the returned object. A second switch
        /// then checks that object: if it carries a message type, the request counts as rejected,
        /// sError gets the message text and the result is false; otherwise the result is true. A
        /// method value other than the three handled leaves all returns null, skips both checks and
        /// reports true. The cast for each name must match the type GetBDEManagerBOLBOR creates.
        /// </summary>
        private bool ExecuteSyncMethodForBOLBOR(string sBDEName, BusinessObjectManager oManager, SyncMethods oSyncmethod, PublishListRequestType oPublishListReq, PublishChangesRequestType oPublishChangesReq, UnpublishChangesRequestType oUnPublishReq , ref string sError)
        {
            PublishListReturn publishListRet=null;
            PublishChangesReturn publishChngRet=null;
            UnpublishChangesReturn unPublishChngRet=null;
            MessageType msgTypeObj=null;
            // Starts true. Only a message on the returned object turns it false.
            bool bRetVal = true;
            sError = "";

            switch (sBDEName.ToUpper())
            {
                case "ADDRESS":

                    switch (oSyncmethod)
                    {
                        case SyncMethods.SUBSCRIBE_LIST:
                            // SyncBOLBORBDE filled only the request for the chosen method. The
                            // other two are passed along empty and go unused in this call.
                            publishListRet = ((AddressManager)oManager).PublishList(oPublishListReq);
                            break;

                        case SyncMethods.SUBSCRIBE_EVENT:
                            // The change request carries no filter, so every change to the
                            // selected attributes is published.
                            publishChngRet = ((AddressManager)oManager).PublishChanges(oPublishChangesReq);
                            break;

                        case SyncMethods.UNSUBSCRIBE:
                            // The returned object is checked for a message below, just like the
                            // publish returns.
                            unPublishChngRet = ((AddressManager)oManager).UnpublishChanges(oUnPublishReq);
                            break;

                    }
                    break;
                // The employee list request carries the code-and-end-date filter built from
                // today's date.
                case "EMPLOYEE":

                    switch (oSyncmethod)
                    {
                        case SyncMethods.SUBSCRIBE_LIST:
                            publishListRet = ((EmployeeManager)oManager).PublishList(oPublishListReq);
                            break;

                        case SyncMethods.SUBSCRIBE_EVENT:
                            publishChngRet = ((EmployeeManager)oManager).PublishChanges(oPublishChangesReq);
                            break;

                        case SyncMethods.UNSUBSCRIBE:
                            unPublishChngRet = ((EmployeeManager)oManager).UnpublishChanges(oUnPublishReq);
                            break;

                    }
                    break;
                
                case "INSTALLATIONCLUSTER":

                    switch (oSyncmethod)
                    {
                        case SyncMethods.SUBSCRIBE_LIST:
                            publishListRet = ((InstallationClusterManager)oManager).PublishList(oPublishListReq);
                            break;

                        case SyncMethods.SUBSCRIBE_EVENT:
                            publishChngRet = ((InstallationClusterManager)oManager).PublishChanges(oPublishChangesReq);
                            break;

                        case SyncMethods.UNSUBSCRIBE:
                            unPublishChngRet = ((InstallationClusterManager)oManager).UnpublishChanges(oUnPublishReq);
                            break;

                    }
                    break;
                case "INSTALLATIONGROUP":

                    switch (oSyncmethod)
                    {
                        case SyncMethods.SUBSCRIBE_LIST:
                            publishListRet = ((InstallationGroupManager)oManager).PublishList(oPublishListReq);
                            break;

                        case SyncMethods.SUBSCRIBE_EVENT:
                            publishChngRet = ((InstallationGroupManager)oManager).PublishChanges(oPublishChangesReq);
                            break;

                        case SyncMethods.UNSUBSCRIBE:
                            unPublishChngRet = ((InstallationGroupManager)oManager).UnpublishChanges(oUnPublishReq);
                            break;

                    }
                    break;
                // The item list request carries only the service item group test.
                case "ITEM":

                    switch (oSyncmethod)
                    {
                        case SyncMethods.SUBSCRIBE_LIST:
                            publishListRet = ((ItemManager)oManager).PublishList(oPublishListReq);
                            break;

                        case SyncMethods.SUBSCRIBE_EVENT:
                            publishChngRet = ((ItemManager)oManager).PublishChanges(oPublishChangesReq);
                            break;

                        case SyncMethods.UNSUBSCRIBE:
                            unPublishChngRet = ((ItemManager)oManager).UnpublishChanges(oUnPublishReq);
                            break;

                    }
                    break;
                case "MAINTENANCEPLAN":

                    switch (oSyncmethod)
                    {
                        case SyncMethods.SUBSCRIBE_LIST:
                            publishListRet = ((MaintenancePlanManager)oManager).PublishList(oPublishListReq);
                            break;

                        case SyncMethods.SUBSCRIBE_EVENT:
                            publishChngRet = ((MaintenancePlanManager)oManager).PublishChanges(oPublishChangesReq);
                            break;

                        case SyncMethods.UNSUBSCRIBE:
                            unPublishChngRet = ((MaintenancePlanManager)oManager).UnpublishChanges(oUnPublishReq);
                            break;

                    }
                    break;
                case "PROBLEM":

                    switch (oSyncmethod)
                    {
                        case SyncMethods.SUBSCRIBE_LIST:
                            publishListRet = ((ProblemManager)oManager).PublishList(oPublishListReq);
                            break;

                        case SyncMethods.SUBSCRIBE_EVENT:
                            publishChngRet = ((ProblemManager)oManager).PublishChanges(oPublishChangesReq);
                            break;

                        case SyncMethods.UNSUBSCRIBE:
                            unPublishChngRet = ((ProblemManager)oManager).UnpublishChanges(oUnPublishReq);
                            break;

                    }
                    break;
                case "RESPONSETIME":

                    switch (oSyncmethod)
                    {
                        case SyncMethods.SUBSCRIBE_LIST:
                            publishListRet = ((ResponseTimeManager)oManager).PublishList(oPublishListReq);
                            break;

                        case SyncMethods.SUBSCRIBE_EVENT:
                            publishChngRet = ((ResponseTimeManager)oManager).PublishChanges(oPublishChangesReq);
                            break;

                        case SyncMethods.UNSUBSCRIBE:
                            unPublishChngRet = ((ResponseTimeManager)oManager).UnpublishChanges(oUnPublishReq);
                            break;

                    }
                    break;
                case "SERVICEACTIVITYTEMPLATE":

                    switch (oSyncmethod)
                    {
                        case SyncMethods.SUBSCRIBE_LIST:
                            publishListRet = ((ServiceActivityTemplateManager)oManager).PublishList(oPublishListReq);
                            break;

                        case SyncMethods.SUBSCRIBE_EVENT:
                            publishChngRet = ((ServiceActivityTemplateManager)oManager).PublishChanges(oPublishChangesReq);
                            break;

                        case SyncMethods.UNSUBSCRIBE:
                            unPublishChngRet = ((ServiceActivityTemplateManager)oManager).UnpublishChanges(oUnPublishReq);
                            break;

                    }
                    break;
                case "SERVICEAREA":

                    switch (oSyncmethod)
                    {
                        case SyncMethods.SUBSCRIBE_LIST:
                            publishListRet = ((ServiceAreaManager)oManager).PublishList(oPublishListReq);
                            break;

                        case SyncMethods.SUBSCRIBE_EVENT:
                            publishChngRet = ((ServiceAreaManager)oManager).PublishChanges(oPublishChangesReq);
                            break;

                        case SyncMethods.UNSUBSCRIBE:
                            unPublishChngRet = ((ServiceAreaManager)oManager).UnpublishChanges(oUnPublishReq);
                            break;

                    }
                    break;
                case "SERVICECAR":

                    switch (oSyncmethod)
                    {
                        case SyncMethods.SUBSCRIBE_LIST:
                            publishListRet = ((ServiceCarManager)oManager).PublishList(oPublishListReq);
                            break;

                        case SyncMethods.SUBSCRIBE_EVENT:
                            publishChngRet = ((ServiceCarManager)oManager).PublishChanges(oPublishChangesReq);
                            break;

                        case SyncMethods.UNSUBSCRIBE:
                            unPublishChngRet = ((ServiceCarManager)oManager).UnpublishChanges(oUnPublishReq);
                            break;

                    }
                    break;
                case "SERVICECONTRACT":

                    switch (oSyncmethod)
                    {
                        case SyncMethods.SUBSCRIBE_LIST:
                            publishListRet = ((ServiceContractManager)oManager).PublishList(oPublishListReq);
                            break;

                        case SyncMethods.SUBSCRIBE_EVENT:
                            publishChngRet = ((ServiceContractManager)oManager).PublishChanges(oPublishChangesReq);
                            break;

                        case SyncMethods.UNSUBSCRIBE:
                            unPublishChngRet = ((ServiceContractManager)oManager).UnpublishChanges(oUnPublishReq);
                            break;

                    }
                    break;
                case "SERVICEKIT":

                    switch (oSyncmethod)
                    {
                        case SyncMethods.SUBSCRIBE_LIST:
                            publishListRet = ((ServiceKitManager)oManager).PublishList(oPublishListReq);
                            break;

                        case SyncMethods.SUBSCRIBE_EVENT:
                            publishChngRet = ((ServiceKitManager)oManager).PublishChanges(oPublishChangesReq);
                            break;

                        case SyncMethods.UNSUBSCRIBE:
                            unPublishChngRet = ((ServiceKitManager)oManager).UnpublishChanges(oUnPublishReq);
                            break;

                    }
                    break;
                case "SERVICEMEASUREMENTTYPE":

                    switch (oSyncmethod)
                    {
                        case SyncMethods.SUBSCRIBE_LIST:
                            publishListRet = ((ServiceMeasurementTypeManager)oManager).PublishList(oPublishListReq);
                            break;

                        case SyncMethods.SUBSCRIBE_EVENT:
                            publishChngRet = ((ServiceMeasurementTypeManager)oManager).PublishChanges(oPublishChangesReq);
                            break;

                        case SyncMethods.UNSUBSCRIBE:
                            unPublishChngRet = ((ServiceMeasurementTypeManager)oManager).UnpublishChanges(oUnPublishReq);
                            break;

                    }
                    break;
                case "SERVICEMEASUREMENTUNIT":

                    switch (oSyncmethod)
                    {
                        case SyncMethods.SUBSCRIBE_LIST:
                            publishListRet = ((ServiceMeasurementUnitManager)oManager).PublishList(oPublishListReq);
                            break;

                        case SyncMethods.SUBSCRIBE_EVENT:
                            publishChngRet = ((ServiceMeasurementUnitManager)oManager).PublishChanges(oPublishChangesReq);
                            break;

                        case SyncMethods.UNSUBSCRIBE:
                            unPublishChngRet = ((ServiceMeasurementUnitManager)oManager).UnpublishChanges(oUnPublishReq);
                            break;

                    }
                    break;
                // Only the list request carries the status filter derived from the service order
                // flag. PublishChanges and UnpublishChanges here run unfiltered.
                case "SERVICEORDER":

                    switch (oSyncmethod)
                    {
                        case SyncMethods.SUBSCRIBE_LIST:
                            publishListRet = ((ServiceOrderManager)oManager).PublishList(oPublishListReq);
                            break;

                        case SyncMethods.SUBSCRIBE_EVENT:
                            publishChngRet = ((ServiceOrderManager)oManager).PublishChanges(oPublishChangesReq);
                            break;

                        case SyncMethods.UNSUBSCRIBE:
                            unPublishChngRet = ((ServiceOrderManager)oManager).UnpublishChanges(oUnPublishReq);
                            break;

                    }
                    break;
                case "SERVICEPRIORITYTIMESCALE":

                    switch (oSyncmethod)
                    {
                        case SyncMethods.SUBSCRIBE_LIST:
                            publishListRet = ((ServicePriorityTimeScaleManager)oManager).PublishList(oPublishListReq);
                            break;

                        case SyncMethods.SUBSCRIBE_EVENT:
                            publishChngRet = ((ServicePriorityTimeScaleManager)oManager).PublishChanges(oPublishChangesReq);
                            break;

                        case SyncMethods.UNSUBSCRIBE:
                            unPublishChngRet = ((ServicePriorityTimeScaleManager)oManager).UnpublishChanges(oUnPublishReq);
                            break;

                    }
                    break;
                case "SERVICETASK":

                    switch (oSyncmethod)
                    {
                        case SyncMethods.SUBSCRIBE_LIST:
                            publishListRet = ((ServiceTaskManager)oManager).PublishList(oPublishListReq);
                            break;

                        case SyncMethods.SUBSCRIBE_EVENT:
                            publishChngRet = ((ServiceTaskManager)oManager).PublishChanges(oPublishChangesReq);
                            break;

                        case SyncMethods.UNSUBSCRIBE:
                            unPublishChngRet = ((ServiceTaskManager)oManager).UnpublishChanges(oUnPublishReq);
                            break;

                    }
                    break;
                case "SERVICETYPE":

                    switch (oSyncmethod)
                    {
                        case SyncMethods.SUBSCRIBE_LIST:
                            publishListRet = ((ServiceTypeManager)oManager).PublishList(oPublishListReq);
                            break;

                        case SyncMethods.SUBSCRIBE_EVENT:
                            publishChngRet = ((ServiceTypeManager)oManager).PublishChanges(oPublishChangesReq);
                            break;

                        case SyncMethods.UNSUBSCRIBE:
                            unPublishChngRet = ((ServiceTypeManager)oManager).UnpublishChanges(oUnPublishReq);
                            break;

                    }
                    break;
                case "SOLUTION":

                    switch (oSyncmethod)
                    {
                        case SyncMethods.SUBSCRIBE_LIST:
                            publishListRet = ((SolutionManager)oManager).PublishList(oPublishListReq);
                            break;

                        case SyncMethods.SUBSCRIBE_EVENT:
                            publishChngRet = ((SolutionManager)oManager).PublishChanges(oPublishChangesReq);
                            break;

                        case SyncMethods.UNSUBSCRIBE:
                            unPublishChngRet = ((SolutionManager)oManager).UnpublishChanges(oUnPublishReq);
                            break;

                    }
                    break;
                case "INITIALSERVICESETUP":

                    switch (oSyncmethod)
                    {
                        case SyncMethods.SUBSCRIBE_LIST:
                            publishListRet = ((InitialServiceSetupManager)oManager).PublishList(oPublishListReq);
                            break;

                        case SyncMethods.SUBSCRIBE_EVENT:
                            publishChngRet = ((InitialServiceSetupManager)oManager).PublishChanges(oPublishChangesReq);
                            break;

                        case SyncMethods.UNSUBSCRIBE:
                            unPublishChngRet = ((InitialServiceSetupManager)oManager).UnpublishChanges(oUnPublishReq);
                            break;

                    }
                    break;
                case "DEPARTMENT":

                    switch (oSyncmethod)
                    {
                        case SyncMethods.SUBSCRIBE_LIST:
                            publishListRet = ((DepartmentManager)oManager).PublishList(oPublishListReq);
                            break;

                        case SyncMethods.SUBSCRIBE_EVENT:
                            publishChngRet = ((DepartmentManager)oManager).PublishChanges(oPublishChangesReq);
                            break;

                        case SyncMethods.UNSUBSCRIBE:
                            unPublishChngRet = ((DepartmentManager)oManager).UnpublishChanges(oUnPublishReq);
                            break;

                    }
                    break;
                // Business partners are reachable only on this path. Their list requests carry the
                // filter that excludes an empty soldToBusinessPartnerLanguage.
                case "BUSINESSPARTNER":

                    switch (oSyncmethod)
                    {
                        case SyncMethods.SUBSCRIBE_LIST:
                            publishListRet = ((BusinessPartnerManager)oManager).PublishList(oPublishListReq);
                            break;

                        case SyncMethods.SUBSCRIBE_EVENT:
                            publishChngRet = ((BusinessPartnerManager)oManager).PublishChanges(oPublishChangesReq);
                            break;

                        case SyncMethods.UNSUBSCRIBE:
                            unPublishChngRet = ((BusinessPartnerManager)oManager).UnpublishChanges(oUnPublishReq);
                            break;

                    }
                    break;
                case "GENERALTASK":

                    switch (oSyncmethod)
                    {
                        case SyncMethods.SUBSCRIBE_LIST:
                            publishListRet = ((GeneralTaskManager)oManager).PublishList(oPublishListReq);
                            break;

                        case SyncMethods.SUBSCRIBE_EVENT:
                            publishChngRet = ((GeneralTaskManager)oManager).PublishChanges(oPublishChangesReq);
                            break;

                        case SyncMethods.UNSUBSCRIBE:
                            unPublishChngRet = ((GeneralTaskManager)oManager).UnpublishChanges(oUnPublishReq);
                            break;

                    }
                    break;
                // The reason list request carries the five-type OR filter.
                case "REASON":

                    switch (oSyncmethod)
                    {
                        case SyncMethods.SUBSCRIBE_LIST:
                            publishListRet = ((ReasonManager)oManager).PublishList(oPublishListReq);
                            break;

                        case SyncMethods.SUBSCRIBE_EVENT:
                            publishChngRet = ((ReasonManager)oManager).PublishChanges(oPublishChangesReq);
                            break;

                        case SyncMethods.UNSUBSCRIBE:
                            unPublishChngRet = ((ReasonManager)oManager).UnpublishChanges(oUnPublishReq);
                            break;

                    }
                    break;
                case "WAGETYPE":

                    switch (oSyncmethod)
                    {
                        case SyncMethods.SUBSCRIBE_LIST:
                            publishListRet = ((WageTypeManager)oManager).PublishList(oPublishListReq);
                            break;

                        case SyncMethods.SUBSCRIBE_EVENT:
                            publishChngRet = ((WageTypeManager)oManager).PublishChanges(oPublishChangesReq);
                            break;

                        case SyncMethods.UNSUBSCRIBE:
                            unPublishChngRet = ((WageTypeManager)oManager).UnpublishChanges(oUnPublishReq);
                            break;

                    }
                    break;
                case "PRIORITY":

                    switch (oSyncmethod)
                    {
                        case SyncMethods.SUBSCRIBE_LIST:
                            publishListRet = ((PriorityManager)oManager).PublishList(oPublishListReq);
                            break;

                        case SyncMethods.SUBSCRIBE_EVENT:
                            publishChngRet = ((PriorityManager)oManager).PublishChanges(oPublishChangesReq);
                            break;

                        case SyncMethods.UNSUBSCRIBE:
                            unPublishChngRet = ((PriorityManager)oManager).UnpublishChanges(oUnPublishReq);
                            break;

                    }
                    break;
                // Matched with its _V1 suffix, as in GetBDEManagerBOLBOR.
                case "UOM_V1":

                    switch (oSyncmethod)
                    {
                        case SyncMethods.SUBSCRIBE_LIST:
                            publishListRet = ((UOM_v1Manager)oManager).PublishList(oPublishListReq);
                            break;

                        case SyncMethods.SUBSCRIBE_EVENT:
                            publishChngRet = ((UOM_v1Manager)oManager).PublishChanges(oPublishChangesReq);
                            break;

                        case SyncMethods.UNSUBSCRIBE:
                            unPublishChngRet = ((UOM_v1Manager)oManager).UnpublishChanges(oUnPublishReq);
                            break;

                    }
                    break;
                case "WAREHOUSE":

                    switch (oSyncmethod)
                    {
                        case SyncMethods.SUBSCRIBE_LIST:
                            publishListRet = ((WarehouseManager)oManager).PublishList(oPublishListReq);
                            break;

                        case SyncMethods.SUBSCRIBE_EVENT:
                            publishChngRet = ((WarehouseManager)oManager).PublishChanges(oPublishChangesReq);
                            break;

                        case SyncMethods.UNSUBSCRIBE:
                            unPublishChngRet = ((WarehouseManager)oManager).UnpublishChanges(oUnPublishReq);
                            break;

                    }
                    break;
                case "CONTACT":

                    switch (oSyncmethod)
                    {
                        case SyncMethods.SUBSCRIBE_LIST:
                            publishListRet = ((ContactManager)oManager).PublishList(oPublishListReq);
                            break;

                        case SyncMethods.SUBSCRIBE_EVENT:
                            publishChngRet = ((ContactManager)oManager).PublishChanges(oPublishChangesReq);
                            break;

                        case SyncMethods.UNSUBSCRIBE:
                            unPublishChngRet = ((ContactManager)oManager).UnpublishChanges(oUnPublishReq);
                            break;

                    }
                    break;
                // Also matched with its _V1 suffix, so the table's BDE name must include it.
                case "CURRENCY_V1":

                    switch (oSyncmethod)
                    {
                        case SyncMethods.SUBSCRIBE_LIST:
                            publishListRet = ((Currency_v1Manager)oManager).PublishList(oPublishListReq);
                            break;

                        case SyncMethods.SUBSCRIBE_EVENT:
                            publishChngRet = ((Currency_v1Manager)oManager).PublishChanges(oPublishChangesReq);
                            break;

                        case SyncMethods.UNSUBSCRIBE:
                            unPublishChngRet = ((Currency_v1Manager)oManager).UnpublishChanges(oUnPublishReq);
                            break;

                    }
                    break;
                case "COSTCOMPONENT":

                    switch (oSyncmethod)
                    {
                        case SyncMethods.SUBSCRIBE_LIST:
                            publishListRet = ((CostComponentManager)oManager).PublishList(oPublishListReq);
                            break;

                        case SyncMethods.SUBSCRIBE_EVENT:
                            publishChngRet = ((CostComponentManager)oManager).PublishChanges(oPublishChangesReq);
                            break;

                        case SyncMethods.UNSUBSCRIBE:
                            unPublishChngRet = ((CostComponentManager)oManager).UnpublishChanges(oUnPublishReq);
                            break;

                    }
                    break;
                case "SKILL":

                    switch (oSyncmethod)
                    {
                        case SyncMethods.SUBSCRIBE_LIST:
                            publishListRet = ((SkillManager)oManager).PublishList(oPublishListReq);
                            break;

                        case SyncMethods.SUBSCRIBE_EVENT:
                            publishChngRet = ((SkillManager)oManager).PublishChanges(oPublishChangesReq);
                            break;

                        case SyncMethods.UNSUBSCRIBE:
                            unPublishChngRet = ((SkillManager)oManager).UnpublishChanges(oUnPublishReq);
                            break;

                    }
                    break;
                case "AVAILABILITYTYPE":

                    switch (oSyncmethod)
                    {
                        case SyncMethods.SUBSCRIBE_LIST:
                            publishListRet = ((AvailabilityTypeManager)oManager).PublishList(oPublishListReq);
                            break;

                        case SyncMethods.SUBSCRIBE_EVENT:
                            publishChngRet = ((AvailabilityTypeManager)oManager).PublishChanges(oPublishChangesReq);
                            break;

                        case SyncMethods.UNSUBSCRIBE:
                            unPublishChngRet = ((AvailabilityTypeManager)oManager).UnpublishChanges(oUnPublishReq);
                            break;

                    }
                    break;
                // Last entry in the switch. A new BOLBOR BDE needs a case here and in
                // GetBDEManagerBOLBOR, or the manager lookup returns null.
                case "SERIALIZEDITEM":

                    switch (oSyncmethod)
                    {
                        case SyncMethods.SUBSCRIBE_LIST:
                            publishListRet = ((SerializedItemManager)oManager).PublishList(oPublishListReq);
                            break;

                        case SyncMethods.SUBSCRIBE_EVENT:
                            publishChngRet = ((SerializedItemManager)oManager).PublishChanges(oPublishChangesReq);
                            break;

                        case SyncMethods.UNSUBSCRIBE:
                            unPublishChngRet = ((SerializedItemManager)oManager).UnpublishChanges(oUnPublishReq);
                            break;

                    }
                    break;
                // An unmatched name leaves the return objects null, and the check below would
                // throw NullReferenceException. SyncBOLBORBDE fails earlier in that case because
                // its manager lookup returns null.
                default:
                    break;

            }
            // Reads the object returned by the call above. A message type on it, not an exception,
            // is the failure signal.
            switch (oSyncmethod)
            {
                case SyncMethods.SUBSCRIBE_LIST:
                    // Only the single message from getMessageType is reported. For example, a
                    // return carrying text T yields sError T and false.
                    if (publishListRet.hasMessageType())
                    {
                        msgTypeObj = publishListRet.getMessageType();
                        sError = msgTypeObj.getMessageText();
                        bRetVal = false;
                    }
                    break;
                case SyncMethods.SUBSCRIBE_EVENT:
                    // Change subscriptions report rejection the same way, through a message type
                    // on the returned object.
                    if (publishChngRet.hasMessageType())
                    {
                        msgTypeObj = publishChngRet.getMessageType();
                        sError = msgTypeObj.getMessageText();
                        bRetVal = false;
                    }
                    break;
                case SyncMethods.UNSUBSCRIBE:
                    // An unsubscribe that the server rejects is reported the same way.
                    if (unPublishChngRet.hasMessageType())
                    {
                        msgTypeObj = unPublishChngRet.getMessageType();
                        sError = msgTypeObj.getMessageText();
                        bRetVal = false;
                    }
                    break;
            }

            // True unless a returned object carried a message. Exceptions from the manager calls
            // propagate to SyncBOLBORBDE's catches.
            return bRetVal;
        }
    }
}
