// Stand-in for the program's cloud web service and its SMS gateway: a small HttpListener on
// 127.0.0.1 that keeps every record in one JSON file (created from seed.json when missing).
//   POST   api/json/reply/auth/credentials  {Username, Password} -> 200 + cookie ss-id, else 401
//   GET    api/json/reply/{Type}?F=v&...     records whose fields equal every value (as text)
//   PUT    api/json/reply/{Type}             Id null or 0 inserts with the next Id, else replaces
//   DELETE api/json/reply/{Type}?Id=n        -> DeleteObject {ObjectType, ObjectID, DeleteStatus}
//   GET    sms/Authentication (Basic key:secret) -> {token, schema, expiresInMinutes}
//   GET    sms/Balance (Bearer token)            -> {balance}
// Every api call but the login needs a live ss-id cookie.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace KonsultService
{
    public class Service
    {
        const string Api = "/api/json/reply/";
        readonly HttpListener listener = new HttpListener();
        readonly string dataFile;
        readonly JObject data;
        readonly HashSet<string> sessions = new HashSet<string>();
        readonly HashSet<string> tokens = new HashSet<string>();
        readonly object gate = new object();

        public Service(int port, string dataFile)
        {
            this.dataFile = dataFile;
            if (!File.Exists(dataFile))
                File.Copy(Path.Combine(Path.GetDirectoryName(typeof(Service).Assembly.Location), "seed.json"), dataFile);
            data = Load(dataFile);
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Prefixes.Add("http://localhost:" + port + "/");
        }

        static JObject Load(string file)
        {
            using (var reader = new JsonTextReader(new StreamReader(file)) { DateParseHandling = DateParseHandling.None })
                return JObject.Load(reader);
        }

        public void Start()
        {
            listener.Start();
            listener.BeginGetContext(OnContext, null);
        }

        public void Stop()
        {
            listener.Close();
        }

        void OnContext(IAsyncResult ar)
        {
            HttpListenerContext ctx;
            try
            {
                ctx = listener.EndGetContext(ar);
                listener.BeginGetContext(OnContext, null);
            }
            catch (Exception) { return; } // stopped
            try
            {
                int status = 200;
                JToken answer;
                lock (gate) answer = Handle(ctx.Request, ctx.Response, ref status);
                byte[] body = Encoding.UTF8.GetBytes(answer == null ? "{}" : answer.ToString(Formatting.None));
                ctx.Response.StatusCode = status;
                ctx.Response.ContentType = "application/json";
                ctx.Response.ContentLength64 = body.Length;
                ctx.Response.OutputStream.Write(body, 0, body.Length);
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex);
                ctx.Response.StatusCode = 500;
            }
            ctx.Response.Close();
        }

        JToken Handle(HttpListenerRequest req, HttpListenerResponse resp, ref int status)
        {
            string path = req.Url.AbsolutePath;
            if (path.StartsWith("/sms/", StringComparison.OrdinalIgnoreCase))
                return Sms(path.Substring(5).ToLowerInvariant(), req.Headers["Authorization"] ?? "", ref status);
            if (!path.StartsWith(Api, StringComparison.OrdinalIgnoreCase)) { status = 404; return null; }
            string type = path.Substring(Api.Length);

            if (type.Equals("auth/credentials", StringComparison.OrdinalIgnoreCase) && req.HttpMethod == "POST")
            {
                JObject login = ReadBody(req);
                JObject user = Records("User").FirstOrDefault(u => Text(u["Username"]) == Text(login["Username"])
                    && Text(u["Password"]) == Text(login["Password"]) && Text(u["Active"]) == "True");
                if (user == null || Text(login["Username"]) == "") { status = 401; return null; }
                string id = Guid.NewGuid().ToString("N");
                sessions.Add(id);
                resp.AppendHeader("Set-Cookie", "ss-id=" + id + "; path=/");
                return user;
            }

            Cookie cookie = req.Cookies["ss-id"];
            if (cookie == null || !sessions.Contains(cookie.Value)) { status = 401; return null; }

            switch (req.HttpMethod)
            {
                case "GET":
                    if (type == "vProjectData" || type == "vProjectSurveyData")
                        return Views.Compute(type, this, int.Parse(req.QueryString["ProjectID"] ?? "0"));
                    var filter = req.QueryString.AllKeys.Where(k => k != null).ToList();
                    return new JArray(Records(type).Where(r => filter.All(k =>
                        string.Equals(Text(Field(r, k)), req.QueryString[k], StringComparison.OrdinalIgnoreCase))));
                case "PUT":
                case "POST":
                    return Save(type, ReadBody(req));
                case "DELETE":
                    string key = req.QueryString["Id"] ?? "";
                    JObject found = Records(type).FirstOrDefault(r => Text(r["Id"]) == key);
                    if (found != null) { found.Remove(); Persist(); }
                    return new JObject { ["ObjectType"] = type, ["ObjectID"] = key, ["DeleteStatus"] = found != null };
            }
            status = 405;
            return null;
        }

        JToken Sms(string call, string auth, ref int status)
        {
            JObject account = (JObject)data["sms"];
            if (call == "authentication" && auth.StartsWith("Basic "))
            {
                string pair = Encoding.UTF8.GetString(Convert.FromBase64String(auth.Substring(6)));
                if (pair == Text(account["key"]) + ":" + Text(account["secret"]))
                {
                    string token = Guid.NewGuid().ToString("N");
                    tokens.Add(token);
                    return new JObject { ["token"] = token, ["schema"] = "JWT", ["expiresInMinutes"] = 1440 };
                }
            }
            if (call == "balance" && auth.StartsWith("Bearer ") && tokens.Contains(auth.Substring(7)))
                return new JObject { ["balance"] = account["balance"] };
            status = 401;
            return null;
        }

        /// <summary>Inserts a record whose Id is missing or 0 with the next Id, else replaces that record.</summary>
        public JObject Save(string type, JObject record)
        {
            int id = (int?)Field(record, "Id") ?? 0;
            var list = Records(type);
            if (id == 0)
            {
                id = list.Select(r => (int?)r["Id"] ?? 0).DefaultIfEmpty(0).Max() + 1;
                record["Id"] = id;
            }
            JObject old = list.FirstOrDefault(r => (int?)r["Id"] == id);
            if (old != null) old.Replace(record);
            else Table(type).Add(record);
            Persist();
            return record;
        }

        public List<JObject> Records(string type)
        {
            return Table(type).Cast<JObject>().ToList();
        }

        JArray Table(string type)
        {
            JObject records = (JObject)data["records"];
            var entry = records.Properties().FirstOrDefault(p => p.Name.Equals(type, StringComparison.OrdinalIgnoreCase));
            if (entry == null) records[type] = new JArray();
            return (JArray)records[entry == null ? type : entry.Name];
        }

        public static JToken Field(JObject record, string name)
        {
            return record.GetValue(name, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>A value as the client writes it in a query: 5, True, text.</summary>
        public static string Text(JToken value)
        {
            if (value == null || value.Type == JTokenType.Null) return "";
            if (value.Type == JTokenType.Boolean) return (bool)value ? "True" : "False";
            return value.Type == JTokenType.Float ? ((double)value).ToString(System.Globalization.CultureInfo.InvariantCulture) : (string)value;
        }

        static JObject ReadBody(HttpListenerRequest req)
        {
            using (var reader = new JsonTextReader(new StreamReader(req.InputStream, Encoding.UTF8)) { DateParseHandling = DateParseHandling.None })
                return JObject.Load(reader);
        }

        void Persist()
        {
            File.WriteAllText(dataFile, data.ToString());
        }
    }
}
