/*
 * Flat entity of MailBox fields where Ago, a string, takes the place of EmailDate.
 */
using System;

namespace CloudForensicServicce
{
    public partial class V_MAILBOX
    {
        public int MailID { get; set; }
        public string EmailFrom { get; set; }
        public string EmailTo { get; set; }
        public string Subject { get; set; }
        public string Message { get; set; }
        public string Attachment { get; set; }
        public Nullable<bool> IsRead { get; set; }
        public string Ago { get; set; }
    }
}
