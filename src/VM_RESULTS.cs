/*
 * Entity for one command result on a machine, tying a MACHINE, a ForensicCommand and an optional
 * ACTIVITY_LOG together, with task and system rows hanging off it.
 */
using System;
using System.Collections.Generic;

namespace CloudForensicServicce
{
    public partial class VM_RESULTS
    {
        public VM_RESULTS()
        {
            this.SystemInformations = new HashSet<SystemInformation>();
            this.TASK_LIST = new HashSet<TASK_LIST>();
        }
    
        public int RESULT_ID { get; set; }
        public int FK_MACHINE { get; set; }
        public int FK_COMMAND { get; set; }
        public string RESULT { get; set; }
        public System.DateTime RESULT_DATE { get; set; }
        /// <summary>
        /// Nullable, but both result operations in Service1 set it to the log entry they create.
        /// </summary>
        public Nullable<int> fk_log_id { get; set; }
    
        public virtual ACTIVITY_LOG ACTIVITY_LOG { get; set; }
        public virtual ForensicCommand ForensicCommand { get; set; }
        public virtual MACHINE MACHINE { get; set; }
        public virtual ICollection<SystemInformation> SystemInformations { get; set; }
        public virtual ICollection<TASK_LIST> TASK_LIST { get; set; }
    }
}
