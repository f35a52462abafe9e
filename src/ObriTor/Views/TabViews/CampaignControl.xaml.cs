using System.Windows.Controls;

namespace ObriTor.Views.TabViews
{
    /// <summary>
    /// Interaction logic for CampaignControl.xaml
    /// </summary>
    public partial class CampaignControl : UserControl
    {
        public CampaignControl()
        {
            InitializeComponent();
        }
    }
}
