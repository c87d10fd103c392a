/*
 * Flat entity combining incident fields with user and machine columns, exposed as the
 * V_CYBER_INCIDENTS set on CFTDatabase.
 */
using System;

namespace CloudForensicServicce
{
    public partial class V_CYBER_INCIDENTS
    {
        /// <summary>
        /// USER_ID and MACHINEID are required ints here, while fk_user and fk_vm below stay
        /// nullable as on CYBER_INCIDENTS.
        /// </summary>
        public int USER_ID { get; set; }
        public string USERNAME { get; set; }
        public string FULL_NAME { get; set; }
        public int MACHINEID { get; set; }
        public System.DateTime REG_DATE { get; set; }
        public string OS { get; set; }
        public string CPU { get; set; }
        public string RAM { get; set; }
        public string STORAGE { get; set; }
        public string VMSerial { get; set; }
        public string CORE { get; set; }
        /// <summary>
        /// Fields from here to fk_vm mirror CYBER_INCIDENTS, keeping times as strings and
        /// ReportTime as a nullable DateTime.
        /// </summary>
        public int IncidentID { get; set; }
        public string DetectTime { get; set; }
        public string StartTime { get; set; }
        public string EndTime { get; set; }
        public Nullable<System.DateTime> ReportTime { get; set; }
        public string Description { get; set; }
        public string Assessment { get; set; }
        public string AttackType { get; set; }
        public string AttackPatternsVectors { get; set; }
        public string PatchesAndFixes { get; set; }
        public string Frequency { get; set; }
        public string Actor { get; set; }
        public string Indticator { get; set; }
        public string vulnerability { get; set; }
        public string Source { get; set; }
        public Nullable<int> fk_user { get; set; }
        public Nullable<int> fk_vm { get; set; }
        /// <summary>
        /// FK_HOST is nullable, as on MACHINE.
        /// </summary>
        public Nullable<int> FK_HOST { get; set; }
    }
}
