/*
 * Sets up the SimpleIoc container that supplies the view models and services, and exposes each
 * view model as a property views can bind to. All registration happens once in the constructor.
 * Each property then resolves through ServiceLocator.Current, which the constructor routes to
 * SimpleIoc.Default. SimpleIoc injects the registered ICampaignManager, IUserService and
 * ICampaignService implementations into any view model constructor that asks for them.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Ioc;
using ObriTor.ViewModel.TabsViewModel;
using Evvavex.Core.DAL.Interfaces.Managers;
using Evvavex.Core.BusinessLogic;
using Evvavex.Core.DAL.Managers;
using Evvavex.Core.Helpers.Utility;
using Evvavex.Core.Services;
using Evvavex.Core.Services.Interfaces;
using Evvavex.Core.Helpers;
using Evvavex.Core;
using CommonServiceLocator;
using System.Data.Entity;
using System.Deployment.Application;
using System.Windows.Threading;


namespace ObriTor.ViewModel
{
    /// <summary>
    /// This class contains static references to all the view models in the
    /// application and provides an entry point for the bindings.
    /// <para>
    /// See http://www.galasoft.ch/mvvm
    /// </para>
    /// </summary>
    public class ViewModelLocator
    {
        /// <summary>
        /// Initializes a new instance of the ViewModelLocator class.
        /// </summary>
        public ViewModelLocator()
        {
            // Must run before any property getter, since every getter goes through
            // ServiceLocator.Current.
            ServiceLocator.SetLocatorProvider(() => SimpleIoc.Default);

            SimpleIoc.Default.Register<ICampaignManager, CampaignManager>();
            SimpleIoc.Default.Register<IUserService, UserService>();
            SimpleIoc.Default.Register<ICampaignService, CampaignService>();
            SimpleIoc.Default.Register<LoginViewModel>();
            SimpleIoc.Default.Register<CampaignAccessViewModel>();
            SimpleIoc.Default.Register<MainLoginViewModel>();
            // Passing true creates the instance immediately, so CampaignControlViewModel has
            // registered for campaign messages before HomeControlViewModel sends any. View models
            // registered without true are created on first request.
            SimpleIoc.Default.Register<CampaignControlViewModel>(true);
            SimpleIoc.Default.Register<HomeControlViewModel>();
            // Created lazily, so ActivityControlViewModel receives the campaign message only if
            // something has already resolved it when HomeControlViewModel sends.
            SimpleIoc.Default.Register<ActivityControlViewModel>();
            SimpleIoc.Default.Register<LogoutControlViewModel>();
            SimpleIoc.Default.Register<MainTabViewModel>();
            SimpleIoc.Default.Register<MainViewModel>(true);
        }

        /// <summary>
        /// GetInstance without a key returns the same default instance on every call, so each
        /// getter here hands out one shared view model per type.
        /// </summary>
        public MainViewModel MainView
        {
            get
            {
                return ServiceLocator.Current.GetInstance<MainViewModel>();
            }
        }
        public MainLoginViewModel MainLoginView
        {
            get
            {
                return ServiceLocator.Current.GetInstance<MainLoginViewModel>();
            }
        }
        public LoginViewModel LoginView
        {
            get
            {
                return ServiceLocator.Current.GetInstance<LoginViewModel>();
            }
        }
        public CampaignAccessViewModel CampaignAccessView
        {
            get
            {
                return ServiceLocator.Current.GetInstance<CampaignAccessViewModel>();
            }
        }

        public MainTabViewModel MainTabView
        {
            get
            {
                return ServiceLocator.Current.GetInstance<MainTabViewModel>();
            }
        }
        public CampaignControlViewModel CampaignView
        {
            get
            {
                return ServiceLocator.Current.GetInstance<CampaignControlViewModel>();
            }
        }
        public HomeControlViewModel HomeView
        {
            get
            {
                return ServiceLocator.Current.GetInstance<HomeControlViewModel>();

            }
        }
        public ActivityControlViewModel ActivityControlView
        {
            get
            {
                return ServiceLocator.Current.GetInstance<ActivityControlViewModel>();
            }
        }
        public LogoutControlViewModel LogoutControlView
        {
            get
            {
                return ServiceLocator.Current.GetInstance<LogoutControlViewModel>();
            }
        }

        public static void Cleanup()
        {
        }
    }
}
