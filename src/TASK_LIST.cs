/*
 * Entity row of a task list with string-only columns, linked by fk_restult_id to the first
 * VM_RESULTS row that SaveVmResultAllCommand saves.
 */
using System;

namespace CloudForensicServicce
{
    public partial class TASK_LIST
    {
        public int TsID { get; set; }
        public string ImageName { get; set; }
        public string PIDSession { get; set; }
        public string PName { get; set; }
        public string Sesion { get; set; }
        public string MemUsage { get; set; }
        public Nullable<int> fk_restult_id { get; set; }
    
        public virtual VM_RESULTS VM_RESULTS { get; set; }
    }
}
