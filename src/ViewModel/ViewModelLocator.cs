/*
 * Sets up the MVVM Light container and exposes both view models to the views. The static
 * constructor runs on first use of the type. It points ServiceLocator at SimpleIoc, picks the
 * design or runtime IDataService and registers both view models. After that, the properties return
 * the same cached instance until one of the Unregister methods replaces the registration.
 */
using G_Chat.Design;
using G_Chat.Model;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Ioc;
using CommonServiceLocator;



namespace G_Chat.ViewModel
{
    
    public class ViewModelLocator
    {
        static ViewModelLocator()
        {
            ServiceLocator.SetLocatorProvider(() => SimpleIoc.Default);

            if (ViewModelBase.IsInDesignModeStatic)
            {
                SimpleIoc.Default.Register<IDataService, DesignDataService>();
            }
            else
            {
                SimpleIoc.Default.Register<IDataService, DataService>();
            }

            SimpleIoc.Default.Register<ChatViewModel>();
            // MainViewModel's IDataService parameter is filled from the registration above when it
            // is first resolved.
            SimpleIoc.Default.Register<MainViewModel>();
        }

        public static void UnregisterViewModel()
        {
            SimpleIoc.Default.Unregister<MainViewModel>();
            SimpleIoc.Default.Register<MainViewModel>();
        }

        public static void UnregisterChatViewModel()
        {
            // Unregistering drops the cached instance, and registering again lets the next lookup
            // construct a new one.
            SimpleIoc.Default.Unregister<ChatViewModel>();
            SimpleIoc.Default.Register<ChatViewModel>();
        }

        public ChatViewModel ChatView
        {
            get
            {
                return ServiceLocator.Current.GetInstance<ChatViewModel>();
            }
        }

        public MainViewModel Main
        {
            get
            {
                return ServiceLocator.Current.GetInstance<MainViewModel>();
            }
        }

        /// <summary>
        /// Empty, so the close hook calling it has no effect.
        /// </summary>
        public static void Cleanup()
        {
        }

    }


}
