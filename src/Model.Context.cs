/*
 * Entity Framework 6 context over the CFT database, which every Service1 operation opens in a
 * using block and disposes after its saves. Its sets cover the entity classes and the flat V_
 * classes, which combine columns of several entities.
 */
using System.Data.Entity;
using System.Data.Entity.Infrastructure;

namespace CloudForensicServicce
{
    public partial class CFTDatabase : DbContext
    {
        /// <summary>
        /// Reads the connection string named CFTDatabase from the application configuration.
        /// </summary>
        public CFTDatabase()
            : base("name=CFTDatabase")
        {
        }
    
        /// <summary>
        /// Throws, so the context only runs with the mapping from the designer model named in that
        /// connection string and never with a Code First model built from these classes.
        /// </summary>
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            throw new UnintentionalCodeFirstException();
        }
    
        public virtual DbSet<ACTIVITY_LOG> ACTIVITY_LOG { get; set; }
        public virtual DbSet<COUNTRy> COUNTRIES { get; set; }
        public virtual DbSet<CYBER_INCIDENTS> CYBER_INCIDENTS { get; set; }
        public virtual DbSet<ForensicCommand> ForensicCommands { get; set; }
        public virtual DbSet<HOST> HOSTs { get; set; }
        public virtual DbSet<HOST_USEAGE> HOST_USEAGE { get; set; }
        public virtual DbSet<MACHINE> MACHINES { get; set; }
        public virtual DbSet<MailBox> MailBoxes { get; set; }
        public virtual DbSet<SystemInformation> SystemInformations { get; set; }
        public virtual DbSet<TASK_LIST> TASK_LIST { get; set; }
        public virtual DbSet<USER> USERS { get; set; }
        public virtual DbSet<USERS_MACHINES> USERS_MACHINES { get; set; }
        public virtual DbSet<VM_RESULTS> VM_RESULTS { get; set; }
        public virtual DbSet<V_ACTIVITY_LOG> V_ACTIVITY_LOG { get; set; }
        public virtual DbSet<V_CYBER_INCIDENTS> V_CYBER_INCIDENTS { get; set; }
        public virtual DbSet<V_HOST_LIST> V_HOST_LIST { get; set; }
        public virtual DbSet<V_HOST_USEAGE> V_HOST_USEAGE { get; set; }
        public virtual DbSet<V_MAILBOX> V_MAILBOX { get; set; }
        public virtual DbSet<V_USERS> V_USERS { get; set; }
        public virtual DbSet<V_VM_RESULTS> V_VM_RESULTS { get; set; }
        public virtual DbSet<V_VMS_LIST> V_VMS_LIST { get; set; }
    }
}
