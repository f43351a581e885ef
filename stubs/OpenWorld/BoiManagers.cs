// Stand-in for the proxy managers that the ERP's tooling generates for the BOLBOR business objects
// (global namespace, like the other generated BOI classes). All behaviour is in BusinessObjectManager.
using OpenWorld.Adapter.Boi;

public class AddressManager : BusinessObjectManager { }
public class EmployeeManager : BusinessObjectManager { }
public class InitialServiceSetupManager : BusinessObjectManager { }
public class InstallationClusterManager : BusinessObjectManager { }
public class InstallationGroupManager : BusinessObjectManager { }
public class ItemManager : BusinessObjectManager { }
public class MaintenancePlanManager : BusinessObjectManager { }
public class ProblemManager : BusinessObjectManager { }
public class ResponseTimeManager : BusinessObjectManager { }
public class ServiceActivityTemplateManager : BusinessObjectManager { }
public class ServiceAreaManager : BusinessObjectManager { }
public class ServiceCarManager : BusinessObjectManager { }
public class ServiceContractManager : BusinessObjectManager { }
public class ServiceKitManager : BusinessObjectManager { }
public class ServiceMeasurementTypeManager : BusinessObjectManager { }
public class ServiceMeasurementUnitManager : BusinessObjectManager { }
public class ServiceOrderManager : BusinessObjectManager { }
public class ServicePriorityTimeScaleManager : BusinessObjectManager { }
public class ServiceTaskManager : BusinessObjectManager { }
public class ServiceTypeManager : BusinessObjectManager { }
public class SolutionManager : BusinessObjectManager { }
public class DepartmentManager : BusinessObjectManager { }
public class BusinessPartnerManager : BusinessObjectManager { }
public class GeneralTaskManager : BusinessObjectManager { }
public class ReasonManager : BusinessObjectManager { }
public class WageTypeManager : BusinessObjectManager { }
public class PriorityManager : BusinessObjectManager { }
public class UOM_v1Manager : BusinessObjectManager { }
public class WarehouseManager : BusinessObjectManager { }
public class ContactManager : BusinessObjectManager { }
public class Currency_v1Manager : BusinessObjectManager { }
public class CostComponentManager : BusinessObjectManager { }
public class SkillManager : BusinessObjectManager { }
public class AvailabilityTypeManager : BusinessObjectManager { }
public class SerializedItemManager : BusinessObjectManager { }
