using System.Collections.Generic;
using System.Linq;
using Evvavex.Core.DAL.Interfaces.Managers;
using Evvavex.Core.Domain;

namespace Evvavex.Core.DAL.Managers
{
    /// <summary>
    /// Holds the synced campaigns in this instance. SaveAll swaps in a new list, so a reader on
    /// another thread sees either the old or the new campaigns, never a half-filled list.
    /// </summary>
    public class CampaignManager : ICampaignManager
    {
        private List<campaign> _campaigns = new List<campaign>();

        public IEnumerable<campaign> GetAll()
        {
            return _campaigns;
        }

        public campaign GetByCampaignId(string campaignUid)
        {
            return _campaigns.FirstOrDefault(c => c.campaign_uid == campaignUid);
        }

        public void SaveAll(IEnumerable<campaign> campaigns)
        {
            _campaigns = campaigns.ToList();
        }
    }
}
