/*
 * Entity row of system information whose values are all strings; SaveVmResultAllCommand points
 * fk_restult_id at the first result saved in its call.
 */
using System;

namespace CloudForensicServicce
{
    public partial class SystemInformation
    {
        public int SIID { get; set; }
        public string HandleCount { get; set; }
        public string SName { get; set; }
        public string PriorityNum { get; set; }
        public string ProcessId { get; set; }
        public string ThreadCount { get; set; }
        public string WorkingSetSize { get; set; }
        public Nullable<int> fk_restult_id { get; set; }
    
        public virtual VM_RESULTS VM_RESULTS { get; set; }
    }
}
