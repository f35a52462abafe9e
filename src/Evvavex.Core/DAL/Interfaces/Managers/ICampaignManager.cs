using System.Collections.Generic;
using Evvavex.Core.Domain;

namespace Evvavex.Core.DAL.Interfaces.Managers
{
    public interface ICampaignManager
    {
        IEnumerable<campaign> GetAll();

        /// <summary>
        /// Returns null when no stored campaign has this uid.
        /// </summary>
        campaign GetByCampaignId(string campaignUid);

        /// <summary>
        /// Replaces the stored campaigns with these.
        /// </summary>
        void SaveAll(IEnumerable<campaign> campaigns);
    }
}
