/*
 * Registers the five view model types in the default SimpleIoc container and points ServiceLocator
 * at it. Each property then resolves its type from that container. GetInstance without a key
 * returns the same instance on every call, so all locator objects share one set of view models.
 * The constructor runs for each new locator, including the ones MainViewModel and the window
 * create.
 */
using GalaSoft.MvvmLight.Ioc;
using CommonServiceLocator;

namespace ServiceToolAccuPocket.ViewModel
{
    public class ViewModelLocator
    {
        public ViewModelLocator()
        {
            // ServiceLocator.Current must be set before any property is read, because every
            // property resolves through it.
            ServiceLocator.SetLocatorProvider(() => SimpleIoc.Default);

            SimpleIoc.Default.Register<MainViewModel>();
            SimpleIoc.Default.Register<AccuPocketViewModel>();
            SimpleIoc.Default.Register<ErrorViewModel>();
            SimpleIoc.Default.Register<LogViewModel>();
            SimpleIoc.Default.Register<LanguageViewModel>();
        }

        public MainViewModel Main
        {
            get
            {
                return ServiceLocator.Current.GetInstance<MainViewModel>();
            }
        }
        
        public AccuPocketViewModel AccuPocket
        {
            get
            {
                return ServiceLocator.Current.GetInstance<AccuPocketViewModel>();
            }
        }
        
        public ErrorViewModel Error
        {
            get
            {
                return ServiceLocator.Current.GetInstance<ErrorViewModel>();
            }
        }
        
        public LogViewModel Log
        {
            get
            {
                return ServiceLocator.Current.GetInstance<LogViewModel>();
            }
        }

        public LanguageViewModel Language
        {
            get
            {
                return ServiceLocator.Current.GetInstance<LanguageViewModel>();
            }
        }

        public static void Cleanup()
        {
            // Resolving here creates a MainViewModel if none exists yet, and then disposes its
            // link if it has one.
            ServiceLocator.Current.GetInstance<MainViewModel>().Cleanup();
        }
    }
}
