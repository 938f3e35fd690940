using System.Collections.Generic;
namespace Contract.Common
{
    /// <summary>
    /// A connected device
    /// </summary>
    public class Device
    {
        public string Name { get; set; }

        /// <summary>
        /// Polling rates the device offers, in Hz
        /// </summary>
        public List<int> PollingRateList { get; set; } = new List<int>();
    }

    /// <summary>
    /// Profile settings of a device
    /// </summary>
    public class Profile
    {
        public string Name { get; set; }
    }
}
