/*
 * Talks to a ServiceStack JSON service through one shared JsonServiceClient that GetClient
 * creates, authenticates and revalidates before every public operation. AddItem sends PUT,
 * DeleteItem DELETE and GetItem GET to "api/json/reply/" plus the type name, with a query string
 * BuildGet makes from the item's non-null fields. When the service can't be reached they return
 * the input item, a blank DeleteObject or an empty list instead of throwing.
 */
using RenlaLio.ApplicationObjects;
using KonsultApp.BusinessObjects.DTO;
using KonsultApp.DataAccess;
using ServiceStack.OrmLite;
using ServiceStack.ServiceClient.Web;
using ServiceStack.Text;
using System;
using System.Collections.Generic;
using System.Linq;

namespace KonsultApp
{
    public static class WebserviceHelper
    {
        public static string WSUsername { get; set; }
        public static string WSPassword { get; set; }
        public static string WSURL { get; set; }
        /// <summary>
        /// Shared by every method; null means there is no authenticated client and GetClient will
        /// build one.
        /// </summary>
        private static JsonServiceClient client = null;

        /// <summary>
        /// An existing client is probed with an unfiltered User request and kept if any user comes
        /// back; otherwise a new client is built from the webSrvURL setting and authenticated with
        /// MainForm.xuser and MainForm.xpwd. Any failure leaves client null and returns false, and
        /// since every public call starts here, each one pays for the probe.
        /// </summary>
        public static bool GetClient()
        {
            if (client != null)
            {
                var user = GetUser(new User());

                if (user.Count > 0)
                    return true;
            }

            client = new JsonServiceClient(KonsultApp.Properties.Settings.Default.webSrvURL);

            try
            {
                client.Post<User>("api/json/reply/auth/credentials", new User { Username = MainForm.xuser, Password = MainForm.xpwd });
            }
            catch (WebServiceException ex)
            {
                string r = "";

                if (ex.StatusCode == 403)
                    r = "Authentication failed";
                else
                    r = ex.Message;

                client = null;
                return false;
            }
            catch (Exception ex)
            {
                client = null;
                return false;
            }

            return true;
        }

        public static void DisconnectClient()
        {
            // Only drops the reference; the next GetClient authenticates afresh.
            if (client != null)
            {
                client = null;
            }
        }

        /// <summary>
        /// Offline, the item comes back unchanged with no new key; errors from the PUT itself
        /// propagate.
        /// </summary>
        public static T AddItem<T>(T item) where T : new()
        {
            if (GetClient() == false)
                return item;

            // Returns The added item

            return client.Put<T>("api/json/reply/" + typeof(T).Name, item);
        }

        public static DeleteObject DeleteItem<T>(T item) where T : new()
        {
            DeleteObject itemDelete = new DeleteObject();

            if (GetClient() == false)
            {
                // Webservice not availavle, Cannot delete now, will delete on next sync
                return itemDelete;
            }

            string s = typeof(T).Name + "?" + BuildGet(item);

            itemDelete = client.Delete<DeleteObject>("api/json/reply/" + s);

            return itemDelete;
        }

        /// <summary>
        /// Offline gives an empty list, the same as a query that matched nothing; errors from the
        /// GET propagate.
        /// </summary>
        public static List<T> GetItem<T>(T item) where T : new()  // For fetching of data from web server (synchronising data)
        {
            if (GetClient() == false)
                return new List<T>();

            string request = typeof(T).Name + "?" + BuildGet(item);
            return client.Get<List<T>>("api/json/reply/" + request);
        }

        /// <summary>
        /// Any failure, including a call while client is null, is logged and gives an empty list.
        /// </summary>
        public static List<T> GetUser<T>(T item) where T : new()
        {
            List<T> items;

            try
            {
                string request = typeof(T).Name + "?" + BuildGet(item);
                items = client.Get<List<T>>("api/json/reply/" + request);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(string.Format("Error getting user: {0}", ex.Message));
                items = new List<T>();
            }
            return items;
        }

        /// <summary>
        /// Joins one "Name=value" pair per non-null field with &amp;, using property names rather
        /// than column aliases and escaping each value; a Client with Id 5 and ClientName "A B"
        /// gives "Id=5&amp;ClientName=A%20B". Values enter as string.Format arguments, so braces in
        /// them aren't parsed, and dates take the current culture's text form. It also sets
        /// OrmLite's process-wide dialect to SQL Server.
        /// </summary>
        private static string BuildGet<T>(T request)
        {
            List<object> args = new List<object>();
            string qry = "";

            // check for request variables in GET
            OrmLiteConfig.DialectProvider = SqlServerDialect.Provider;
            foreach (var field in ModelDefinition<T>.Definition.FieldDefinitions)
            {
                if (field.GetValue(request) != null)
                {
                    args.Add(Uri.EscapeDataString(field.GetValue(request).ToString()));
                    if (qry.Length > 0) qry += "&";
                    qry += field.Name + "={" + (args.Count() - 1) + "}";
                }
            }

            return string.Format(qry, args.ToArray());
        }

    }
}
