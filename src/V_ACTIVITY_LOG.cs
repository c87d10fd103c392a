/*
 * Flat entity pairing each activity log with machine and user fields; unlike ACTIVITY_LOG, FK_VM
 * is a required int here and LAST_UPDATED is a string.
 */
using System;

namespace CloudForensicServicce
{
    public partial class V_ACTIVITY_LOG
    {
        public int LOG_ID { get; set; }
        public string LOG_INFO { get; set; }
        public System.DateTime LOG_START { get; set; }
        public int FK_VM { get; set; }
        public string LOG_TYPE { get; set; }
        public string OS { get; set; }
        public string CPU { get; set; }
        public string RAM { get; set; }
        public string STORAGE { get; set; }
        public string ICON { get; set; }
        public string USERNAME { get; set; }
        public string FULL_NAME { get; set; }
        public string LAST_UPDATED { get; set; }
        public int USER_ID { get; set; }
    }
}
