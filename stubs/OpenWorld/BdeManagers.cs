// Stand-in for the proxy managers that the ERP's BStudio tooling generates, one for each business data entity,
// each in the namespace of its BDE. All behaviour is in BdeManager.
using OpenWorld.Adapter.FrmWkImpl;

namespace Address_v3 { public class Address_v3Manager : BdeManager { } }
namespace Calendar_v3 { public class Calendar_v3Manager : BdeManager { } }
namespace Employee_v2 { public class Employee_v2Manager : BdeManager { } }
namespace InitialServiceSetup_V2 { public class InitialServiceSetup_V2Manager : BdeManager { } }
namespace InstallationCluster_V3 { public class InstallationCluster_V3Manager : BdeManager { } }
namespace InstallationGroup_V2 { public class InstallationGroup_V2Manager : BdeManager { } }
namespace Item_v3 { public class Item_v3Manager : BdeManager { } }
namespace MaintenancePlan_V3 { public class MaintenancePlan_V3Manager : BdeManager { } }
namespace Problem_V2 { public class Problem_V2Manager : BdeManager { } }
namespace ResponseTime_V2 { public class ResponseTime_V2Manager : BdeManager { } }
namespace SerializedServiceItem { public class SerializedServiceItemManager : BdeManager { } }
namespace SerializedServiceItem_V2 { public class SerializedServiceItem_V2Manager : BdeManager { } }
namespace ServiceActivityTemplate_V2 { public class ServiceActivityTemplate_V2Manager : BdeManager { } }
namespace ServiceArea_V2 { public class ServiceArea_V2Manager : BdeManager { } }
namespace ServiceCar_V2 { public class ServiceCar_V2Manager : BdeManager { } }
namespace ServiceContract_V3 { public class ServiceContract_V3Manager : BdeManager { } }
namespace ServiceKit_V2 { public class ServiceKit_V2Manager : BdeManager { } }
namespace ServiceMeasurementType_V2 { public class ServiceMeasurementType_V2Manager : BdeManager { } }
namespace ServiceMeasurementUnit_V2 { public class ServiceMeasurementUnit_V2Manager : BdeManager { } }
namespace ServiceOrder_V3 { public class ServiceOrder_V3Manager : BdeManager { } }
namespace ServicePriorityTimeScale_V2 { public class ServicePriorityTimeScale_V2Manager : BdeManager { } }
namespace ServiceTask_V2 { public class ServiceTask_V2Manager : BdeManager { } }
namespace ServiceType_V2 { public class ServiceType_V2Manager : BdeManager { } }
namespace Solution_V2 { public class Solution_V2Manager : BdeManager { } }
namespace Priority_v2 { public class Priority_v2Manager : BdeManager { } }
namespace UOM_v2 { public class UOM_v2Manager : BdeManager { } }
namespace CostComponent_v2 { public class CostComponent_v2Manager : BdeManager { } }
namespace GeneralTask_v2 { public class GeneralTask_v2Manager : BdeManager { } }
namespace Warehouse_v2 { public class Warehouse_v2Manager : BdeManager { } }
namespace WageType_v2 { public class WageType_v2Manager : BdeManager { } }
namespace Currency_v2 { public class Currency_v2Manager : BdeManager { } }
namespace Contact_v3 { public class Contact_v3Manager : BdeManager { } }
namespace Skill_v2 { public class Skill_v2Manager : BdeManager { } }
namespace AvailabilityType_v2 { public class AvailabilityType_V2Manager : BdeManager { } }
namespace Reason_v2 { public class Reason_v2Manager : BdeManager { } }
namespace Department_v2 { public class Department_v2Manager : BdeManager { } }
namespace ServiceMeasurementValues { public class ServiceMeasurementValuesManager : BdeManager { } }
namespace ServicePositions { public class ServicePositionsManager : BdeManager { } }
