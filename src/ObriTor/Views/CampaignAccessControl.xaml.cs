using System.Windows.Controls;

namespace ObriTor.Views
{
    /// <summary>
    /// Interaction logic for CampaignAccessControl.xaml
    /// </summary>
    public partial class CampaignAccessControl : UserControl
    {
        public CampaignAccessControl()
        {
            InitializeComponent();
        }
    }
}
