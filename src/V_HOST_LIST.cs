/*
 * Flat entity listing hosts with their country and user, keeping HOST's string size fields as
 * LastHostSync stores them.
 */
using System;

namespace CloudForensicServicce
{
    public partial class V_HOST_LIST
    {
        public int HOST_ID { get; set; }
        public int FK_USER { get; set; }
        public System.DateTime REG_DATE { get; set; }
        public string SYSTEM { get; set; }
        public string OS { get; set; }
        public string CPU { get; set; }
        public string RAM { get; set; }
        public string STORAGE { get; set; }
        public string ICON { get; set; }
        public string CORE { get; set; }
        public int FK_COUNTRY { get; set; }
        public string STORAGE_USED { get; set; }
        /// <summary>
        /// Serial is the field LastHostSync matches hosts on.
        /// </summary>
        public string Serial { get; set; }
        public int COUNTRY_ID { get; set; }
        public string COUNTRY { get; set; }
        public string USERNAME { get; set; }
        public string FULL_NAME { get; set; }
        public int USER_ID { get; set; }
        /// <summary>
        /// LAST_UPDATED is text, while LAST_UPDATE is the DateTime that LastHostSync sets.
        /// </summary>
        public string LAST_UPDATED { get; set; }
        public System.DateTime LAST_UPDATE { get; set; }
    }
}
