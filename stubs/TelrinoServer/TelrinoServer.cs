// Stands in for the Telrino server, which can't be had here: a small working replacement that answers
// the requests BraveLor's Telrino client sends, computing every answer from one JSON data file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json.Linq;

namespace Telrino.OnTime.Stopwatch.Stubs
{
    public class TelrinoServer
    {
        private static readonly string[] ItemTypes = { "defects", "features", "tasks", "incidents" };

        private readonly JObject data;
        private readonly HttpListener listener = new HttpListener();
        private readonly Dictionary<string, JToken> signedIn = new Dictionary<string, JToken>();
        private readonly JArray workLogs = new JArray();

        public TelrinoServer(string json)
        {
            data = JObject.Parse(json);
        }

        /// <summary>
        /// Usage: TelrinoServer PORT DATA_FILE
        /// </summary>
        static void Main(string[] args)
        {
            var server = new TelrinoServer(File.ReadAllText(args[1]));
            server.Start(int.Parse(args[0]));
            Console.WriteLine("Telrino server stand-in listening on http://localhost:{0}/", args[0]);
            Thread.Sleep(Timeout.Infinite);
        }

        public void Start(int port)
        {
            listener.Prefixes.Add(String.Format("http://localhost:{0}/", port));
            listener.Start();
            new Thread(Listen) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            listener.Close();
        }

        private void Listen()
        {
            while (true)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    return; // Stopped.
                }

                JToken answer;
                int status;
                try
                {
                    status = Answer(context.Request, out answer);
                }
                catch (Exception e)
                {
                    status = 400;
                    answer = new JObject { ["error"] = e.Message };
                }

                byte[] body = Encoding.UTF8.GetBytes(answer != null ? answer.ToString() : "{}");
                context.Response.StatusCode = status;
                context.Response.ContentType = "application/json";
                context.Response.ContentLength64 = body.Length;
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
        }

        private int Answer(HttpListenerRequest request, out JToken answer)
        {
            answer = null;
            string[] path = request.Url.AbsolutePath.Trim('/').Split('/');
            if (path.Length < 2 || path.Length > 3 || path[0] != "api")
            {
                return 404;
            }
            string resource = path[1];
            string id = path.Length == 3 ? path[2] : null;
            bool get = request.HttpMethod == "GET";

            if (!get && resource == "token" && id == null)
            {
                return SignIn(ReadBody(request), out answer);
            }
            string authorization = request.Headers["Authorization"] ?? "";
            if (!signedIn.ContainsKey(authorization.Split(' ').Last()))
            {
                return 401;
            }

            if (!get && resource == "work_logs" && id == null)
            {
                return AddWorkLog(ReadBody(request), out answer);
            }
            if (!get)
            {
                return 404;
            }

            JToken found;
            if (resource == "time_units")
            {
                found = id == null ? data["time_units"] : data["time_units"].FirstOrDefault(unit => (string)unit["id"] == id);
            }
            else if (id != null)
            {
                found = ItemTypes.Contains(resource) ? data["items"].FirstOrDefault(item => (string)item["item_type"] == resource && (string)item["id"] == id) : null;
            }
            else if (resource == "settings" || resource == "projects" || resource == "work_log_types")
            {
                found = data[resource];
            }
            else if (resource == "filters")
            {
                found = new JArray(data["filters"].Where(filter => (string)filter["item_type"] == request.QueryString["type"]));
            }
            else
            {
                found = ItemTypes.Contains(resource) ? FindItems(resource, request.QueryString) : null;
            }

            if (found == null)
            {
                return 404;
            }
            answer = new JObject { ["data"] = found };
            return 200;
        }

        private int SignIn(JObject credentials, out JToken answer)
        {
            answer = null;
            JToken user = data["users"].FirstOrDefault(u =>
                (string)u["username"] == (string)credentials["username"] && (string)u["password"] == (string)credentials["password"]);
            if (user == null)
            {
                return 401;
            }

            string token = Guid.NewGuid().ToString("N");
            signedIn[token] = user;
            answer = new JObject
            {
                ["access_token"] = token,
                ["token_type"] = "Bearer",
                ["data"] = new JObject { ["id"] = user["id"], ["first_name"] = user["first_name"], ["last_name"] = user["last_name"] }
            };
            return 200;
        }

        /// <summary>
        /// The items of a type narrowed by the query: filters=FIELD=VALUE, project_id, search_field with
        /// search_string (a name holds it, any other field equals it) and filter_id, a saved filter's condition.
        /// </summary>
        private JArray FindItems(string type, System.Collections.Specialized.NameValueCollection query)
        {
            IEnumerable<JToken> items = data["items"].Where(item => (string)item["item_type"] == type);
            if (query["filters"] != null)
            {
                string[] condition = query["filters"].Split('=');
                items = items.Where(item => Text(item[condition[0]]) == condition[1]);
            }
            if (query["project_id"] != null)
            {
                items = items.Where(item => (string)item["project"]["id"] == query["project_id"]);
            }
            if (query["search_field"] != null)
            {
                string field = query["search_field"], text = query["search_string"];
                items = items.Where(item => field == "name"
                    ? Text(item[field]).IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0
                    : String.Equals(Text(item[field]), text, StringComparison.OrdinalIgnoreCase));
            }
            if (query["filter_id"] != null)
            {
                JToken filter = data["filters"].First(f => (string)f["id"] == query["filter_id"] && (string)f["item_type"] == type);
                items = items.Where(item => Text(item[(string)filter["field"]]) == (string)filter["value"]);
            }
            return new JArray(items.OrderBy(item => (int)item["id"]));
        }

        /// <summary>
        /// Keeps a valid work log and sets its item's remaining estimate to the posted one.
        /// </summary>
        private int AddWorkLog(JObject workLog, out JToken answer)
        {
            answer = null;
            JToken posted = workLog["item"];
            JToken item = data["items"].FirstOrDefault(i => (string)i["item_type"] == (string)posted["item_type"] && (int)i["id"] == (int)posted["id"]);
            JToken workUnit = data["time_units"].FirstOrDefault(unit => (int)unit["id"] == (int)workLog["work_done"]["time_unit"]["id"]);
            JToken remainingUnit = data["time_units"].FirstOrDefault(unit => (int)unit["id"] == (int)workLog["remaining_time"]["time_unit"]["id"]);
            if (item == null || workUnit == null || remainingUnit == null ||
                (double)workLog["work_done"]["duration"] <= 0 || (double)workLog["remaining_time"]["duration"] < 0)
            {
                return 400;
            }

            workLogs.Add(workLog);
            item["remaining_duration"] = new JObject { ["duration"] = workLog["remaining_time"]["duration"], ["time_unit"] = remainingUnit.DeepClone() };
            answer = new JObject { ["data"] = new JArray(workLog) };
            return 200;
        }

        private static JObject ReadBody(HttpListenerRequest request)
        {
            using (var reader = new StreamReader(request.InputStream))
            {
                return JObject.Parse(reader.ReadToEnd());
            }
        }

        /// <summary>
        /// A field's text: its name where it is an object.
        /// </summary>
        private static string Text(JToken field)
        {
            return field is JObject ? (string)field["name"] : (string)field;
        }
    }
}
