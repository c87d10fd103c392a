/*
 * Data contract that carries one forensic command row to service clients, copied field by field
 * from ForensicCommand in GetForensicCommand.
 */
using System.Runtime.Serialization;
using System.ServiceModel;

namespace CloudForensicServicce
{
    [DataContract]
    public class Commands
    {

        [DataMember]
        public int CommandID { get; set; }
        [DataMember]
        public string Command { get; set; }
        [DataMember]
        public string Arguments { get; set; }
        [DataMember]
        public string FriendlyName { get; set; }

    }
}
