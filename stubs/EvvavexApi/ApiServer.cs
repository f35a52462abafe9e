// Stand-in for the Evvavex server, which cannot be had here: a small HttpListener server that
// answers the calls of Evvavex.Core's services and of Utilities.CheckForInternetConnection from
// its data file (members, campaigns with their access codes, lqps, drafts and contacts).
// A sign-in gets a new token, kept in memory; an unknown token gets 401.
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace EvvavexApi
{
    public class ApiServer
    {
        private readonly HttpListener _listener = new HttpListener();
        private readonly string _basePath;
        private readonly JObject _data;
        private readonly ConcurrentDictionary<string, JToken> _sessions = new ConcurrentDictionary<string, JToken>();

        /// <summary>
        /// prefix is the URL to answer under; the data is data.json in the program's folder.
        /// </summary>
        public ApiServer(string prefix)
        {
            _listener.Prefixes.Add(prefix);
            _basePath = new Uri(prefix).AbsolutePath;
            _data = JObject.Parse(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data.json")));
        }

        public void Start()
        {
            _listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            _listener.Close();
        }

        private void Serve()
        {
            while (true)
            {
                HttpListenerContext context;
                try
                {
                    context = _listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                try
                {
                    Answer(context.Request, context.Response);
                }
                catch (Exception ex)
                {
                    Write(context.Response, 500, ex.Message);
                }
            }
        }

        private void Answer(HttpListenerRequest request, HttpListenerResponse response)
        {
            string call = request.Url.AbsolutePath.Substring(_basePath.Length);
            JToken member;
            switch (call)
            {
                case "":
                    Write(response, 200, new JObject());
                    return;
                case "login":
                    JObject login = ReadBody(request);
                    member = _data["members"].FirstOrDefault(m => (string)m["email"] == (string)login["email"] && (string)m["password"] == (string)login["password"]);
                    if (member == null)
                    {
                        Write(response, 401, "Email or password does not match a member");
                        return;
                    }
                    string token = Guid.NewGuid().ToString("N");
                    _sessions[token] = member;
                    Write(response, 200, new JObject { ["member_id"] = member["member_id"], ["token"] = token });
                    return;
                case "access_code":
                    Write(response, 200, CheckAccessCode(ReadBody(request)));
                    return;
                case "employee_type":
                    member = _data["members"].FirstOrDefault(m => (string)m["member_id"] == request.QueryString["member_id"]);
                    bool allowed = member != null && _data["plugin_employee_types"].Any(t => (string)t == (string)member["employee_type"]);
                    Write(response, 200, allowed);
                    return;
            }
            string authorization = request.Headers["Authorization"];
            if (authorization == null || !_sessions.TryGetValue(authorization, out member))
            {
                Write(response, 401, "Unknown token");
                return;
            }
            JToken[] campaigns = _data["campaigns"].Where(c => c["members"].Any(id => (int)id == (int)member["member_id"])).ToArray();
            if (call == "campaigns")
            {
                JArray result = new JArray();
                foreach (JToken campaign in campaigns)
                {
                    JObject copy = (JObject)campaign.DeepClone();
                    copy.Remove("access_code");
                    copy.Remove("members");
                    copy.Remove("campaign_contacts");
                    result.Add(copy);
                }
                Write(response, 200, result);
            }
            else if (call == "lead_summary")
            {
                JToken campaign = campaigns.FirstOrDefault(c => (string)c["campaign_uid"] == request.QueryString["campaign_uid"]);
                Write(response, 200, campaign == null ? new JArray() : campaign["campaign_contacts"]);
            }
            else
            {
                Write(response, 404, "No such call");
            }
        }

        private JObject CheckAccessCode(JObject body)
        {
            JToken campaign = _data["campaigns"].FirstOrDefault(c => (string)c["campaign_uid"] == (string)body["campaign_uid"]);
            string message = null;
            if (campaign == null)
            {
                message = "No campaign has this id";
            }
            else if ((string)campaign["access_code"] != (string)body["access_code"])
            {
                message = "The access code does not match the campaign";
            }
            else if (!campaign["members"].Any(id => (int)id == (int)body["member_id"]))
            {
                message = "The member is not on this campaign";
            }
            return new JObject { ["is_valid"] = message == null ? "true" : "false", ["message"] = message ?? "" };
        }

        private static JObject ReadBody(HttpListenerRequest request)
        {
            using (StreamReader reader = new StreamReader(request.InputStream, Encoding.UTF8))
            {
                return JObject.Parse(reader.ReadToEnd());
            }
        }

        private static void Write(HttpListenerResponse response, int status, JToken body)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(body.ToString(Formatting.None));
            response.StatusCode = status;
            response.ContentType = "application/json";
            response.OutputStream.Write(bytes, 0, bytes.Length);
            response.Close();
        }
    }
}
