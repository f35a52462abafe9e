using Evvavex.Core.Model;

namespace Evvavex.Core.Services.Interfaces
{
    public interface IUserService
    {
        /// <summary>
        /// Returns null when the server refuses the email and password.
        /// </summary>
        User Login(string email, string password, int type);

        AccessCodeResponse IsValidAccessCode(string campaignUid, string accessCode, int memberId, string email);

        bool IsValidEmployeeType(int pluginMemberId, int memberId);
    }
}
