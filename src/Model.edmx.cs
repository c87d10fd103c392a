/*
 * Entity classes for the CFT tables, each with scalar columns, foreign key ids and virtual
 * navigation properties for related rows. Constructors of classes that have collections fill them
 * with empty HashSets, so a new instance can take children before it is saved. Service1 creates
 * ACTIVITY_LOG, HOST_USEAGE and VM_RESULTS rows through these types and updates HOST and MACHINE
 * rows.
 */
using System;
using System.Collections.Generic;

namespace CloudForensicServicce
{
    public partial class ACTIVITY_LOG
    {
        /// <summary>
        /// Starts both child collections empty rather than null, so adding a related row to a new
        /// instance needs no null check.
        /// </summary>
        public ACTIVITY_LOG()
        {
            this.USERS_MACHINES = new HashSet<USERS_MACHINES>();
            this.VM_RESULTS = new HashSet<VM_RESULTS>();
        }
    
        public int LOG_ID { get; set; }
        public string LOG_INFO { get; set; }
        public System.DateTime LOG_START { get; set; }
        /// <summary>
        /// Nullable, so a log can stand without a machine; LastHostSync writes its entries with
        /// FK_VM unset.
        /// </summary>
        public Nullable<int> FK_VM { get; set; }
        /// <summary>
        /// Service1 writes "SYNC Alert" for sync events and "Report" when results are stored.
        /// </summary>
        public string LOG_TYPE { get; set; }
    
        public virtual MACHINE MACHINE { get; set; }
        public virtual ICollection<USERS_MACHINES> USERS_MACHINES { get; set; }
        public virtual ICollection<VM_RESULTS> VM_RESULTS { get; set; }
    }
}
namespace CloudForensicServicce
{
    public partial class COUNTRy
    {
        public COUNTRy()
        {
            this.HOSTs = new HashSet<HOST>();
            this.USERS = new HashSet<USER>();
        }
    
        /// <summary>
        /// COUNTRY_ID is what HOST.FK_COUNTRY and USER.FKCOUNTRY point to, which fills the two
        /// collections below.
        /// </summary>
        public int COUNTRY_ID { get; set; }
        public string code { get; set; }
        public string latitude { get; set; }
        public string longitude { get; set; }
        public string COUNTRY1 { get; set; }
    
        public virtual ICollection<HOST> HOSTs { get; set; }
        public virtual ICollection<USER> USERS { get; set; }
    }
}
namespace CloudForensicServicce
{
    public partial class CYBER_INCIDENTS
    {
        public int IncidentID { get; set; }
        /// <summary>
        /// Incident times are free strings here, while ReportTime is a nullable DateTime.
        /// </summary>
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
        /// <summary>
        /// Both links are optional, so an incident may name a user, a machine, both or neither.
        /// </summary>
        public Nullable<int> fk_user { get; set; }
        public Nullable<int> fk_vm { get; set; }
    
        public virtual MACHINE MACHINE { get; set; }
        public virtual USER USER { get; set; }
    }
}
namespace CloudForensicServicce
{
    public partial class ForensicCommand
    {
        public ForensicCommand()
        {
            this.VM_RESULTS = new HashSet<VM_RESULTS>();
        }
    
        /// <summary>
        /// Same four fields as the Commands contract, which GetForensicCommand fills from this
        /// class one to one.
        /// </summary>
        public int CommandID { get; set; }
        public string Command { get; set; }
        public string Arguments { get; set; }
        public string FriendlyName { get; set; }
    
        /// <summary>
        /// Results that ran this command, linked through VM_RESULTS.FK_COMMAND.
        /// </summary>
        public virtual ICollection<VM_RESULTS> VM_RESULTS { get; set; }
    }
}
namespace CloudForensicServicce
{
    public partial class HOST
    {
        public HOST()
        {
            this.HOST_USEAGE = new HashSet<HOST_USEAGE>();
            this.MACHINES = new HashSet<MACHINE>();
        }
    
        public int HOST_ID { get; set; }
        public int FK_USER { get; set; }
        public System.DateTime REG_DATE { get; set; }
        public string SYSTEM { get; set; }
        public string OS { get; set; }
        public string CPU { get; set; }
        /// <summary>
        /// LastHostSync stores RAM and STORAGE as strings of numbers rounded to two decimals, so
        /// readers must parse them.
        /// </summary>
        public string RAM { get; set; }
        public string STORAGE { get; set; }
        public string ICON { get; set; }
        public string CORE { get; set; }
        public System.DateTime LAST_UPDATE { get; set; }
        public int FK_COUNTRY { get; set; }
        public string STORAGE_USED { get; set; }
        /// <summary>
        /// Serial is the value LastHostSync matches incoming host reports against; the first match
        /// wins.
        /// </summary>
        public string Serial { get; set; }
    
        public virtual COUNTRy COUNTRy { get; set; }
        public virtual ICollection<HOST_USEAGE> HOST_USEAGE { get; set; }
        public virtual ICollection<MACHINE> MACHINES { get; set; }
    }
}
namespace CloudForensicServicce
{
    public partial class HOST_USEAGE
    {
        public int USEAGE_ID { get; set; }
        /// <summary>
        /// CPU and MEMEORY are numeric here, unlike the string fields on HOST.
        /// </summary>
        public double CPU { get; set; }
        public double MEMEORY { get; set; }
        public int FK_HOST { get; set; }
        /// <summary>
        /// Set by LastHostSync to the server clock at save time, replacing any client value.
        /// </summary>
        public System.DateTime USEAGE_DATE { get; set; }
    
        public virtual HOST HOST { get; set; }
    }
}
namespace CloudForensicServicce
{
    public partial class MACHINE
    {
        public MACHINE()
        {
            this.ACTIVITY_LOG = new HashSet<ACTIVITY_LOG>();
            this.CYBER_INCIDENTS = new HashSet<CYBER_INCIDENTS>();
            this.VM_RESULTS = new HashSet<VM_RESULTS>();
        }
    
        /// <summary>
        /// Rows are found by VMSerial in LastSync and SaveVmResult, and MACHINEID is then used as
        /// FK_VM and FK_MACHINE.
        /// </summary>
        public int MACHINEID { get; set; }
        public System.DateTime REG_DATE { get; set; }
        public string OS { get; set; }
        public string CPU { get; set; }
        public string RAM { get; set; }
        public string STORAGE { get; set; }
        public string ICON { get; set; }
        public string CORE { get; set; }
        public System.DateTime LAST_UPDATE { get; set; }
        /// <summary>
        /// Nullable, so a machine may exist without a host.
        /// </summary>
        public Nullable<int> FK_HOST { get; set; }
        public string VMSerial { get; set; }
    
        public virtual ICollection<ACTIVITY_LOG> ACTIVITY_LOG { get; set; }
        public virtual ICollection<CYBER_INCIDENTS> CYBER_INCIDENTS { get; set; }
        public virtual HOST HOST { get; set; }
        public virtual ICollection<VM_RESULTS> VM_RESULTS { get; set; }
    }
}
namespace CloudForensicServicce
{
    public partial class MailBox
    {
        /// <summary>
        /// MailBox has no navigation properties and relates to nothing else in this model.
        /// </summary>
        public int MailID { get; set; }
        public string EmailFrom { get; set; }
        public string EmailTo { get; set; }
        public string Subject { get; set; }
        public string Message { get; set; }
        public string Attachment { get; set; }
        public Nullable<bool> IsRead { get; set; }
        public Nullable<System.DateTime> EmailDate { get; set; }
    }
}
