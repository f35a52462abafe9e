using System.Windows.Controls;

namespace ObriTor.Views
{
    /// <summary>
    /// Interaction logic for MainLoginControl.xaml
    /// </summary>
    public partial class MainLoginControl : UserControl
    {
        public MainLoginControl()
        {
            InitializeComponent();
        }
    }
}
