/*
 * Enumerations for configuration choices, with some numeric values set explicitly.
 */
using System.Xml.XPath;

namespace SyncRequestManager
{
    public enum IMPLEMENTATIONTYPE { BOLBOR, BSTUDIO }
    public enum DBType { SQLSERVER = 1, ORACLE = 2 }
    public enum SyncMethods
    {
        UNSUBSCRIBE,
        SUBSCRIBE_LIST,
        SUBSCRIBE_EVENT,
        /// <summary>
        /// The earlier members take 0, 1 and 2, so 3 is skipped.
        /// </summary>
        LIST = 4
    }
}
