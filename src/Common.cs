using System.Collections.Generic;
using System.ComponentModel;
namespace Ixtelin.Synapse3.Common
{
    /// <summary>
    /// Property changed event args that carry the old and the new value beside the property's name
    /// </summary>
    public class PropertyChangedExtendedEventArgs : PropertyChangedEventArgs
    {
        public PropertyChangedExtendedEventArgs(string propertyName, object oldValue, object newValue)
            : base(propertyName)
        {
            OldValue = oldValue;
            NewValue = newValue;
        }

        public object OldValue { get; }

        public object NewValue { get; }
    }

    /// <summary>
    /// Base of every model: tells a view of its property changes
    /// </summary>
    public class ObservableObjectModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName, object oldValue, object newValue)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedExtendedEventArgs(propertyName, oldValue, newValue));
        }
    }

    /// <summary>
    /// Settings of the whole application, set by the application
    /// </summary>
    public class ApplicationSetting
    {
        private static readonly ApplicationSetting applicationSettingInstance = new ApplicationSetting();

        public static ApplicationSetting GetApplicationSettingInstance()
        {
            return applicationSettingInstance;
        }

        /// <summary>
        /// Device being set up, a Contract.Common.Device
        /// </summary>
        public object CurrentDevice { get; set; }

        /// <summary>
        /// Culture of the user interface; "en-US" is English
        /// </summary>
        public string CurrentCulture { get; set; }

        /// <summary>
        /// English texts by language key
        /// </summary>
        public Dictionary<string, string> EnglishDictionary { get; set; } = new Dictionary<string, string>();

        /// <summary>
        /// Texts of the other culture by language key
        /// </summary>
        public Dictionary<string, string> OthersDictionary { get; set; } = new Dictionary<string, string>();
    }

    public static class DeviceHelper
    {
        /// <summary>
        /// Gives the instance of the device, which carries its own polling rates
        /// </summary>
        public static Contract.Common.Device GetDeviceInstance(Contract.Common.Device device)
        {
            return device;
        }
    }
}
