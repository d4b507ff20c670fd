// Stand-in for GalaSoft.MvvmLight.ViewModelBase (MvvmLightLibs is not served here).
using GalaSoft.MvvmLight.Messaging;
using System.ComponentModel;

namespace GalaSoft.MvvmLight
{
    public abstract class ViewModelBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /* True only when a designer hosts the code */
        public static bool IsInDesignModeStatic
        {
            get { return LicenseManager.UsageMode == LicenseUsageMode.Designtime; }
        }

        public void RaisePropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public virtual void Cleanup()
        {
            Messenger.Default.Unregister(this);
        }
    }
}
