/*
 * Entity for one event log entry sent by a client, with event fields as strings and nullable
 * times.
 */
using System;

namespace CloudForensicServicce
{
    public partial class USERS_MACHINES
    {
        public int LOG_ID { get; set; }
        public string MachineName { get; set; }
        public string Site { get; set; }
        public string Source { get; set; }
        public string Message { get; set; }
        public string Category { get; set; }
        public string EntryType { get; set; }
        public string EventID { get; set; }
        public string ReplacementStrings { get; set; }
        public Nullable<System.DateTime> TimeGenerated { get; set; }
        public Nullable<System.DateTime> TimeWritten { get; set; }
        /// <summary>
        /// Set by SaveVmResult and SaveVmResultAllCommand to their new ACTIVITY_LOG id;
        /// SaveSystemLog keeps whatever the client sent.
        /// </summary>
        public Nullable<int> fk_log_id { get; set; }
    
        public virtual ACTIVITY_LOG ACTIVITY_LOG { get; set; }
    }
}
