/*
 * Flat entity combining command results with the command's FriendlyName, the machine id, its host
 * id and user names.
 */
using System;

namespace CloudForensicServicce
{
    public partial class V_VM_RESULTS
    {
        public string USERNAME { get; set; }
        public string FULL_NAME { get; set; }
        public int MACHINEID { get; set; }
        public string FriendlyName { get; set; }
        public string RESULT { get; set; }
        public System.DateTime RESULT_DATE { get; set; }
        public int HOST_ID { get; set; }
    }
}
