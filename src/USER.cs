/*
 * Entity for a portal user, linked to a COUNTRy through FKCOUNTRY and to the incidents that name
 * it.
 */
using System;
using System.Collections.Generic;

namespace CloudForensicServicce
{
    public partial class USER
    {
        /// <summary>
        /// Starts CYBER_INCIDENTS empty so incidents can be added before saving.
        /// </summary>
        public USER()
        {
            this.CYBER_INCIDENTS = new HashSet<CYBER_INCIDENTS>();
        }
    
        public int USER_ID { get; set; }
        public string USERNAME { get; set; }
        public string FULL_NAME { get; set; }
        public string PASSWORD { get; set; }
        public int FKCOUNTRY { get; set; }
        public string GENDER { get; set; }
        public System.DateTime DOB { get; set; }
        public bool READ_TOR { get; set; }
        public System.DateTime REGISTRATION_DATE { get; set; }
        public string RESET_PASSWORD_CODE { get; set; }
        /// <summary>
        /// RESET_PASSWD_EXP is nullable, while the other dates on a user are required.
        /// </summary>
        public Nullable<System.DateTime> RESET_PASSWD_EXP { get; set; }
        public string ROLE { get; set; }
    
        public virtual COUNTRy COUNTRy { get; set; }
        public virtual ICollection<CYBER_INCIDENTS> CYBER_INCIDENTS { get; set; }
    }
}
