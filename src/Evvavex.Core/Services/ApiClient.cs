using System.Configuration;
using System.Net;
using System.Text;
using Newtonsoft.Json;

namespace Evvavex.Core.Services
{
    /// <summary>
    /// Calls the Evvavex server at the appSetting ApiBaseUrl with JSON both ways. A token goes in
    /// the Authorization header. An error status throws WebException.
    /// </summary>
    internal static class ApiClient
    {
        public static T Send<T>(string path, object body, string token)
        {
            using (WebClient client = new WebClient())
            {
                client.Encoding = Encoding.UTF8;
                string url = ConfigurationManager.AppSettings["ApiBaseUrl"] + path;
                if (token != null)
                {
                    client.Headers[HttpRequestHeader.Authorization] = token;
                }
                if (body == null)
                {
                    return JsonConvert.DeserializeObject<T>(client.DownloadString(url));
                }
                client.Headers[HttpRequestHeader.ContentType] = "application/json";
                return JsonConvert.DeserializeObject<T>(client.UploadString(url, JsonConvert.SerializeObject(body)));
            }
        }
    }
}
