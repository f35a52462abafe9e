/*
 * Holds the selected tab index for binding. Setting SelectedTab stores the index, passes it to
 * UpdateTabs and then raises the change notification.
 */
using GalaSoft.MvvmLight;

namespace ObriTor.ViewModel
{
    public class MainTabViewModel : ViewModelBase
    {
        private int _selectedTab;
        public int SelectedTab
        {
            get { return _selectedTab; }
            set
            {
                _selectedTab = value;
                this.UpdateTabs(value);
                this.RaisePropertyChanged(() => this.SelectedTab);
            }
        }

        private void UpdateTabs(int value)
        {
            switch (value)
            {
                case 0:
                    break;
                case 1:
                    break;
                case 2:
                    break;
                default:
                    break;
            }
        }
    }
}
