using System;
using System.Net;
using System.Text;
using Newtonsoft.Json;

namespace KonsultApp
{
    /// <summary>
    /// Calls the SMS gateway at the smsURL setting with the account key and password kept in
    /// jsettings: Authentication gives the token, Balance the credits left.
    /// </summary>
    public class SMS
    {
        public static string gettoken(settings jsettings) //token or text starting with "error"
        {
            try
            {
                using (WebClient wc = new WebClient())
                {
                    wc.Headers[HttpRequestHeader.Authorization] = "Basic " +
                        Convert.ToBase64String(Encoding.UTF8.GetBytes(jsettings.smskey + ":" + jsettings.smspwd));
                    return common.gettoken(wc.DownloadString(Properties.Settings.Default.smsURL + "Authentication"));
                }
            }
            catch (Exception ex)
            {
                return "error: " + ex.Message;
            }
        }

        public static decimal CheckBalance(settings jsettings) //credits left, 0 if the gateway refuses
        {
            try
            {
                using (WebClient wc = new WebClient())
                {
                    wc.Headers[HttpRequestHeader.Authorization] = "Bearer " + jsettings.smstoken;
                    string lread = wc.DownloadString(Properties.Settings.Default.smsURL + "Balance");
                    return JsonConvert.DeserializeAnonymousType(lread, new { balance = 0m }).balance;
                }
            }
            catch (Exception ex)
            {
                return 0;
            }
        }
    }
}
