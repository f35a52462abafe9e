/*
 * Fetches the member's campaigns and one campaign's contact list through ApiClient.Send, passing
 * the member's token on each call.
 */
using System;
using System.Collections.Generic;
using Evvavex.Core.Domain;
using Evvavex.Core.Services.Interfaces;

namespace Evvavex.Core.Services
{
    public class CampaignService : ICampaignService
    {
        public List<campaign> GetCampaigns(string token)
        {
            return ApiClient.Send<List<campaign>>("campaigns", null, token);
        }

        public List<campaign_contact> GetLeadSummary(string campaignUid, string token)
        {
            // The uid is escaped so that a value with "&" or spaces stays a single query
            // parameter.
            return ApiClient.Send<List<campaign_contact>>("lead_summary?campaign_uid=" + Uri.EscapeDataString(campaignUid), null, token);
        }
    }
}
