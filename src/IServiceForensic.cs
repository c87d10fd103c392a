/*
 * WCF service contract for the operations clients call, implemented by Service1, with
 * CompositeType as the data contract of the two template operations. Clients fetch commands with
 * GetForensicCommand, send results through SaveVmResult or SaveVmResultAllCommand, and mark syncs
 * with LastSync or LastHostSync.
 */
using System.Runtime.Serialization;
using System.ServiceModel;

namespace CloudForensicServicce
{
    [ServiceContract]
    public interface IServiceForensic
    {
        [OperationContract]
        string GetData(int value);

        [OperationContract]
        CompositeType GetDataUsingDataContract(CompositeType composite);

        [OperationContract]
        System.Collections.Generic.List<Commands> GetForensicCommand(string VM);
        /// <summary>
        /// Returns false instead of faulting when the serial is unknown or any save fails.
        /// </summary>
        [OperationContract]
        bool SaveVmResult(System.Collections.Generic.List<VM_RESULTS> results,string VMSerial,System.Collections.Generic.List<USERS_MACHINES> Logs);

        [OperationContract]
        void LastSync(string VM);

        [OperationContract]
        void LastHostSync(HOST host,HOST_USEAGE hostusage);

        [OperationContract]
        void SaveSystemLog(USERS_MACHINES machines);

        /// <summary>
        /// Stores results, task rows, system information and one log entry in a single transaction,
        /// reporting success as a bool.
        /// </summary>
        [OperationContract]
        bool SaveVmResultAllCommand(System.Collections.Generic.List<VM_RESULTS> results, 
            System.Collections.Generic.List<TASK_LIST> tasKList,
            System.Collections.Generic.List<SystemInformation> systemInformation,
            USERS_MACHINES Log);
    }


    [DataContract]
    public class CompositeType
    {
        bool boolValue = true;
        string stringValue = "Hello ";

        [DataMember]
        public bool BoolValue
        {
            get { return boolValue; }
            set { boolValue = value; }
        }

        [DataMember]
        public string StringValue
        {
            get { return stringValue; }
            set { stringValue = value; }
        }
    }
}
