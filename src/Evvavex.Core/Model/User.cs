using Newtonsoft.Json;

namespace Evvavex.Core.Model
{
    /// <summary>
    /// A signed-in member, as the server's login answer gives it.
    /// </summary>
    public class User
    {
        [JsonProperty("token")]
        public string Token { get; set; }

        [JsonProperty("member_id")]
        public int MemberId { get; set; }
    }
}
