// PLACEHOLDER: to be replaced
namespace KonsultApp
{
    public class SMS
    {
        public static string gettoken(settings jsettings) { return "error"; }
        public static decimal CheckBalance(settings jsettings) { return 0; }
    }
}
