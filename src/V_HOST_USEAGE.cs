/*
 * Flat entity combining host columns, a usage sample and country details, exposed as the
 * V_HOST_USEAGE set on CFTDatabase.
 */
using System;

namespace CloudForensicServicce
{
    public partial class V_HOST_USEAGE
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
        public System.DateTime LAST_UPDATE { get; set; }
        public int FK_COUNTRY { get; set; }
        /// <summary>
        /// CPU_USAGE is a double like HOST_USEAGE.CPU, kept apart from the host's CPU string above.
        /// </summary>
        public double CPU_USAGE { get; set; }
        public double MEMEORY { get; set; }
        /// <summary>
        /// USEAGE_DATE is the server time LastHostSync stamps on each sample.
        /// </summary>
        public System.DateTime USEAGE_DATE { get; set; }
        public int COUNTRY_ID { get; set; }
        public string COUNTRY { get; set; }
        public string code { get; set; }
        public string latitude { get; set; }
        public string longitude { get; set; }


    }
}
