/*
 * Two property holders for runtime configuration with no behaviour of their own. settings carries
 * database, FTP and SMS credentials, an SMS token with a DateTime beside it, and the signed-in
 * user's names, rights and campuses. appsettings carries a smaller subset with a single campus.
 * Nothing here checks or fills these values, so the code that writes and reads them decides their
 * format.
 */
using System;
using KonsultApp;
using System.Windows.Forms;

namespace KonsultApp
{
    public class settings
    {
            public string url { get; set; }
            public string dbun { get; set; }
            public string dbpw { get; set; }
            public string macadr { get; set; }
            public string db { get; set; }
            public string smskey { get; set; }
            public string smspwd { get; set; }
            public string smstoken { get; set; }
            /// <summary>
            /// Stays DateTime.MinValue until assigned, since a DateTime property cannot be null.
            /// </summary>
            public DateTime smstokenvalid { get; set; }
            public string ftpfolder { get; set; }
            public string ftpun { get; set; }
            public string ftppwd { get; set; }
            public string crights { get; set; }
            public string cref { get; set; }
            public string username { get; set; }
            public string uname { get; set; }
            public string urights { get; set; }
            public string adminpwd { get; set; }
            public string campuses { get; set; }
            public bool lecturer { get; set; }
    }
    public class appsettings
    {
        public string url { get; set; }
        public string dbun { get; set; }
        public string dbpw { get; set; }
        public string db { get; set; }
        public string ftpfolder { get; set; }
        public string ftpun { get; set; }
        public string ftppwd { get; set; }
        public string cref { get; set; }
        public string username { get; set; }
        public string urights { get; set; }
        public string campus { get; set; }
    }


}
