/*
 * Makes the sign-in calls, none of which sends a token: credentials, the campaign access code, and
 * the employee type.
 */
using System.Net;
using Evvavex.Core.Model;
using Evvavex.Core.Services.Interfaces;

namespace Evvavex.Core.Services
{
    public class UserService : IUserService
    {
        public User Login(string email, string password, int type)
        {
            try
            {
                // The anonymous object's property names become the body's field names, so renaming
                // the parameters changes what the server receives.
                return ApiClient.Send<User>("login", new { email, password, type }, null);
            }
            catch (WebException ex) when ((ex.Response as HttpWebResponse)?.StatusCode == HttpStatusCode.Unauthorized)
            {
                // Only a 401 becomes null, which callers read as wrong credentials; any other
                // failure still throws.
                return null;
            }
        }

        public AccessCodeResponse IsValidAccessCode(string campaignUid, string accessCode, int memberId, string email)
        {
            var body = new { campaign_uid = campaignUid, access_code = accessCode, member_id = memberId, email };
            return ApiClient.Send<AccessCodeResponse>("access_code", body, null);
        }

        public bool IsValidEmployeeType(int pluginMemberId, int memberId)
        {
            // Both ids are ints, so they go into the query without escaping.
            return ApiClient.Send<bool>("employee_type?plugin_member_id=" + pluginMemberId + "&member_id=" + memberId, null, null);
        }
    }
}
