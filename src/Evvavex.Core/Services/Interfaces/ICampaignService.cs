using System.Collections.Generic;
using Evvavex.Core.Domain;

namespace Evvavex.Core.Services.Interfaces
{
    public interface ICampaignService
    {
        /// <summary>
        /// The campaigns of the member signed in with token, with their lqps and drafts.
        /// </summary>
        List<campaign> GetCampaigns(string token);

        List<campaign_contact> GetLeadSummary(string campaignUid, string token);
    }
}
