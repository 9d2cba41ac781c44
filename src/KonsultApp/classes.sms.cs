/*
 * Shapes of an SMS send request and its reply. SMSMessages bundles one sendOptions with a list of
 * SMSPortalMessage. SMSresult holds the total cost, the remaining balance, a per-network SMScost
 * breakdown and an SMSerrors report. The classes only carry values; no code here sends or parses
 * them.
 */
using System.Collections.Generic;
using KonsultApp;

namespace KonsultApp
{
    class sendOptions
    {
        public bool TestMode { get; set; }
    }

    class SMSPortalMessage
    {
        public string content { get; set; }
        public string destination { get; set; }
        public string sid { get; set; }
        public string callname { get; set; }
    }

    class SMSMessages
    {
        public sendOptions SendOptions { get; set; }
        public List<SMSPortalMessage> Messages { get; set; }
    }

    class SMScost
    {
        public int quantity { get; set; }
        public decimal cost { get; set; }
        public string network { get; set; }
    }

    class SMSerrors
    {
        public int noNetwork { get; set; }
        public int duplicates { get; set; }
        public int optedOuts { get; set; }
        /// <summary>
        /// Null until filled; the three counts above are plain ints that default to zero when
        /// absent.
        /// </summary>
        public List<string> faults { get; set; }
    }

    class SMSresult
    {
        public decimal cost { get; set; }
        public decimal remainingBalance { get; set; }
        public decimal eventId { get; set; }
        public string sample { get; set; }
        public List<SMScost> costBreakdown { get; set; }
        public string messages { get; set; }
        public string parts { get; set; }
        public SMSerrors errorReport { get; set; }
    }
}
