using System.Collections.ObjectModel;
namespace Ixtelin.Synapse3.ButtonGroupModel
{
    /// <summary>
    /// One button group of the button assignment list
    /// </summary>
    public class ButtonGroup
    {
    }
}

namespace Ixtelin.Synapse3.BrightnessModel
{
    /// <summary>
    /// Brightness settings
    /// </summary>
    public class BrightnessModel
    {
    }
}

namespace Ixtelin.Synapse3.GamingModeModel
{
    /// <summary>
    /// GamingMode settings
    /// </summary>
    public class GamingModeModel
    {
    }
}

namespace Ixtelin.Synapse3.Model.LightingModel
{
    /// <summary>
    /// Lighting settings
    /// </summary>
    public class LightingModel
    {
    }
}

namespace Ixtelin.Synapse3.SensitivityPollingRateModel
{
    /// <summary>
    /// Sensitivity Polling rate settings
    /// </summary>
    public class SensitivityPollingRateModel
    {
        private ObservableCollection<int> dummyList = new ObservableCollection<int>();

        /// <summary>
        /// Polling rates of the current device
        /// </summary>
        public ObservableCollection<int> DummyList
        {
            get { return dummyList; }
        }
    }
}
