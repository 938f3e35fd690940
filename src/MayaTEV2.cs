/*
 * Observable models for a device settings screen: memory slots, stored macros, per-profile
 * settings, and a root model that holds lists and UI flags. Each property setter raises
 * OnPropertyChanged with the old and new value, and only when the new value differs. Building a
 * MayaTEV2Profile creates default sub-models and then replaces its button group list with one
 * deserialized from a JSON file beside the application. Setting DeviceProfile copies the profile
 * name into the localized name and refills the polling rate list from the current device in
 * application settings. UpdateTranslations later rewrites that localized name from a language
 * dictionary.
 */
using Contract.Common;
using Newtonsoft.Json;
using Ixtelin.Synapse3.ButtonGroupModel;
using Ixtelin.Synapse3.BrightnessModel;
using Ixtelin.Synapse3.Common;
using Ixtelin.Synapse3.GamingModeModel;
using Ixtelin.Synapse3.Model.LightingModel;
using Ixtelin.Synapse3.SensitivityPollingRateModel;
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Reflection;
namespace Ixtelin.Synapse3.Model
{
    /// <summary>
    /// State of one memory slot: the profile it holds, a colour string, several UI flags, an index
    /// and an integer memory requirement, each with change notification.
    /// </summary>
    public class MayaTEV2OnBoardMemory : ObservableObjectModel
    {
        /// <summary>
        /// A new slot starts enabled and owned by the active user, with a fresh profile, no profile
        /// assigned, index 0 and required memory 0.
        /// </summary>
        public MayaTEV2OnBoardMemory()
        {
            slotBelongToActiveUser = true;
            circleColor = "red";
            // Building this profile runs the MayaTEV2Profile constructor, so creating every slot
            // also reads the button assignment file from disk.
            profile = new MayaTEV2Profile();
            profileAssigned = false;
            dropped = false;
            deletePressed = false;
            dropDownZone = false;
            index = 0;
            requiredMemory = 0;
            isEnabled = true;
        }

        private string circleColor;

        public string CircleColor
        {
            get { return circleColor; }
            set
            {
                // String != compares content, so assigning an equal string raises nothing.
                // Listeners get the previous value first and the new value second.
                if (circleColor != value)
                {
                    var oldValue = circleColor;
                    circleColor = value;
                    OnPropertyChanged(nameof(CircleColor), oldValue, value);
                }
            }
        }

        private MayaTEV2Profile profile;

        public MayaTEV2Profile Profile
        {
            get { return profile; }
            set
            {
                // Changes made inside the held profile do not pass through this setter. Only
                // assigning a different profile instance raises Profile.
                if (profile != value)
                {
                    var oldValue = profile;
                    profile = value;
                    OnPropertyChanged(nameof(Profile), oldValue, value);
                }
            }
        }

        private bool slotBelongToActiveUser;

        public bool SlotBelongToActiveUser
        {
            get { return slotBelongToActiveUser; }
            set
            {
                // Every bool property below uses the same guard. Only a real flip from true to
                // false, or false to true, raises a notification.
                if (slotBelongToActiveUser != value)
                {
                    var oldValue = slotBelongToActiveUser;
                    slotBelongToActiveUser = value;
                    OnPropertyChanged(nameof(SlotBelongToActiveUser), oldValue, value);
                }
            }
        }

        private bool isEnabled;

        public bool IsEnabled
        {
            get { return isEnabled; }
            set
            {
                if (isEnabled != value)
                {
                    var oldValue = isEnabled;
                    isEnabled = value;
                    OnPropertyChanged(nameof(IsEnabled), oldValue, value);
                }
            }
        }

        private bool profileAssigned;
        public bool ProfileAssigned
        {
            get
            {
                return profileAssigned;
            }
            set
            {
                if (profileAssigned != value)
                {
                    var oldValue = profileAssigned;
                    profileAssigned = value;
                    OnPropertyChanged(nameof(ProfileAssigned), oldValue, value);
                }
            }
        }

        private bool dropped;
        public bool Dropped
        {

            get { return dropped; }

            set
            {
                if (dropped != value)
                {
                    var oldValue = dropped;
                    dropped = value;
                    OnPropertyChanged(nameof(Dropped), oldValue, value);
                }
            }
        }

        private bool deletePressed;
        public bool DeletePressed
        {
            get { return deletePressed; }
            set
            {
                if (deletePressed != value)
                {
                    var oldValue = deletePressed;
                    deletePressed = value;
                    OnPropertyChanged(nameof(DeletePressed), oldValue, value);
                }
            }
        }

        private bool dropDownZone;
        public bool DropDownZone
        {
            get { return dropDownZone; }
            set
            {
                if (dropDownZone != value)
                {
                    var oldValue = dropDownZone;
                    dropDownZone = value;
                    OnPropertyChanged(nameof(DropDownZone), oldValue, value);
                }
            }
        }

        private int index;

        public int Index
        {
            get { return index; }
            set
            {
                // Index has no range check here. Negative or out-of-range values are stored and
                // announced as given.
                if (index != value)
                {
                    var oldValue = index;
                    index = value;
                    OnPropertyChanged(nameof(Index), oldValue, value);
                }
            }
        }

        private int requiredMemory;

        public int RequiredMemory
        {
            get { return requiredMemory; }
            set
            {
                // RequiredMemory is an int, while RequiredMem on stored macros and AvailableMem on
                // the root model are doubles. Comparing them needs a conversion.
                if (requiredMemory != value)
                {
                    var oldValue = requiredMemory;
                    requiredMemory = value;
                    OnPropertyChanged(nameof(RequiredMemory), oldValue, value);
                }
            }
        }
    }

    /// <summary>
    /// One stored macro: its name, the profile names listed against it, the memory it needs as a
    /// double, and a supported flag that defaults to true.
    /// </summary>
    public class MayaTEV2StoredMacros : ObservableObjectModel
    {
        public MayaTEV2StoredMacros()
        {
            macroName = string.Empty;
            // Starts as an empty collection, not null, so callers can add names at once.
            profileNames = new ObservableCollection<string>();
            requiredMem = 0.0;
            isSupported = true;
        }

        private string macroName;
        public string MacroName
        {
            get
            {
                return macroName;
            }
            set
            {
                if (macroName != value)
                {
                    var oldValue = macroName;
                    macroName = value;
                    OnPropertyChanged(nameof(MacroName), oldValue, value);
                }
            }
        }

        private ObservableCollection<string> profileNames;
        public ObservableCollection<string> ProfileNames
        {
            get { return profileNames; }
            set
            {
                // Adding or removing names raises only the collection's own change events. This
                // setter runs only when the whole collection instance is swapped.
                if (profileNames != value)
                {
                    var oldValue = profileNames;
                    profileNames = value;
                    OnPropertyChanged(nameof(ProfileNames), oldValue, value);
                }
            }
        }

        private double requiredMem;
        public double RequiredMem
        {
            get { return requiredMem; }
            set
            {
                // For a double, NaN != NaN is true. Assigning NaN therefore raises RequiredMem
                // every time, even when NaN is already stored.
                if (requiredMem != value)
                {
                    var oldValue = requiredMem;
                    requiredMem = value;
                    OnPropertyChanged(nameof(RequiredMem), oldValue, value);
                }
            }
        }

        private bool isSupported;
        public bool IsSupported
        {
            get { return isSupported; }
            set
            {
                if (isSupported != value)
                {
                    var oldValue = isSupported;
                    isSupported = value;
                    OnPropertyChanged(nameof(IsSupported), oldValue, value);
                }
            }
        }
    }
    /// <summary>
    /// Settings for one profile. It holds button groups, gaming mode, sensitivity and polling rate,
    /// lighting, brightness, the device profile, and a localized display name kept in step with
    /// language settings.
    /// </summary>
    public class MayaTEV2Profile : ObservableObjectModel
    {
        private ButtonGroup objButtonGroup;

        /// <summary>
        /// ButtonAssignment model 
        /// </summary>
        private ObservableCollection<ButtonGroup> objButtonGroupList;

        /// <summary>
        /// Holds the Profile settings
        /// </summary>
        private Profile objProfile;

        /// <summary>
        /// localized profile name
        /// </summary>
        private string profileNameLocal;

        /// <summary>
        /// Dual mode setting for dual chip mode SKUs
        /// </summary>
        private bool isDualMode;

        private bool isTopViewActive;

        /// <summary>
        /// GamingMode settings 
        /// </summary>
        private GamingModeModel.GamingModeModel objGamingModeModel;

        /// <summary>
        /// Sensitivity Polling rate settings
        /// </summary>
        private SensitivityPollingRateModel.SensitivityPollingRateModel objSensitivityPollingRateModel;

        /// <summary>
        /// allowing access to the Brightness from MayaTEV2View.
        /// </summary>
        private BrightnessModel.BrightnessModel brightnessModel;

        /// <summary>
        /// allowing access to the Lighting from MayaTEV2View.
        /// </summary>
        private LightingModel.LightingModel objLightingModel;

        /// <summary>
        /// MayaTEV2 profile model constructor
        /// </summary>
        public MayaTEV2Profile()
        {
            // Every sub-model is created up front, so the getters return non-null objects even if
            // loading the button file below fails.
            objButtonGroup = new ButtonGroup();
            // This empty list is the fallback. It stays in place if reading or parsing the file
            // throws.
            objButtonGroupList = new ObservableCollection<ButtonGroup>();
            objGamingModeModel = new GamingModeModel.GamingModeModel();
            objSensitivityPollingRateModel = new SensitivityPollingRateModel.SensitivityPollingRateModel();
            isDualMode = false;
            objProfile = new Profile();
            isTopViewActive = true;
            objLightingModel = new LightingModel.LightingModel();
            brightnessModel = new BrightnessModel.BrightnessModel();
            isDragged = false;
            // The path resolves against the executing assembly's file. For example,
            // C:\App\bin\X.dll combined with ..\..\ resolves to C:\App\. Trimming the backslash
            // and appending gives C:\App/ButtonAssignmentList_Maya.txt, which is the folder above
            // the assembly's folder.
            try
            {
                using (StreamReader streamReader = new StreamReader(Path.GetFullPath(Path.Combine(Assembly.GetExecutingAssembly().Location, @"..\..\")).TrimEnd('\\') + @"/ButtonAssignmentList_Maya.txt"))
                {
                    string fileData = streamReader.ReadToEnd();
                    // The whole file is parsed as a JSON array of ButtonGroup, and the result
                    // replaces the list from the constructor. The field is assigned directly, so
                    // no GetSetButtonGroup notification is raised.
                    objButtonGroupList = JsonConvert.DeserializeObject<ObservableCollection<ButtonGroup>>(fileData);
                }
            }
            catch (Exception ex)
            {
                // Any exception, such as a missing file or bad JSON, is only traced. Construction
                // still completes, with the empty list and default sub-models.
                System.Diagnostics.Trace.TraceError(ex.ToString());
            }
        }

        private string dragProfileLanguageKey;

        public string DragProfileLanguageKey
        {
            get
            {
                return dragProfileLanguageKey;
            }
            set
            {
                if (dragProfileLanguageKey != value)
                {
                    var oldValue = dragProfileLanguageKey;
                    dragProfileLanguageKey = value;
                    OnPropertyChanged(nameof(DragProfileLanguageKey), oldValue, value);
                }
            }
        }

        /// <summary>
        /// Rebuilds the polling rate choices. It clears DummyList first and then appends every
        /// entry from the current device's PollingRateList. Without the clear, repeated calls would
        /// stack duplicate entries.
        /// </summary>
        void UpdatePollRateList()
        {
            objSensitivityPollingRateModel.DummyList.Clear();
            // The current device setting is cast straight to Contract.Common.Device. It must hold
            // that type, or the cast throws before any item is added.
            DeviceHelper.GetDeviceInstance((Contract.Common.Device)ApplicationSetting.GetApplicationSettingInstance().CurrentDevice).PollingRateList.ForEach(
                x => objSensitivityPollingRateModel.DummyList.Add(x));
        }

        private bool isDragged;

        public bool IsDragged
        {
            get { return isDragged; }
            set
            {
                if (isDragged != value)
                {
                    var oldValue = isDragged;
                    isDragged = value;
                    OnPropertyChanged(nameof(IsDragged), oldValue, value);
                }
            }
        }

        /// <summary>
        /// The localized name can also change without this setter. DeviceProfile and
        /// UpdateTranslations write the field directly.
        /// </summary>
        public string ProfileNameLocal
        {
            get
            {
                return profileNameLocal;
            }
            set
            {
                if (profileNameLocal != value)
                {
                    var oldValue = profileNameLocal;
                    profileNameLocal = value;
                    OnPropertyChanged(nameof(ProfileNameLocal), oldValue, value);
                }
            }
        }

        /// <summary>
        /// Holds the button group list loaded in the constructor. Replacing the instance raises
        /// GetSetButtonGroup, but edits inside the collection raise only its own events.
        /// </summary>
        public ObservableCollection<ButtonGroup> GetSetButtonGroup
        {
            get
            {
                return objButtonGroupList;
            }
            set
            {
                if (objButtonGroupList != value)
                {
                    var oldValue = objButtonGroupList;
                    objButtonGroupList = value;
                    OnPropertyChanged(nameof(GetSetButtonGroup), oldValue, value);
                }
            }
        }
        
        public bool IsDualMode
        {
            get
            {
                return isDualMode;
            }
            set
            {
                if (isDualMode != value)
                {
                    var oldValue = isDualMode;
                    isDualMode = value;
                    OnPropertyChanged(nameof(IsDualMode), oldValue, value);
                }
            }
        }
        
        /// <summary>
        /// The underlying profile object. Assigning a new one also resets the display name and
        /// polling rates.
        /// </summary>
        public Profile DeviceProfile
        {
            get
            {
                return objProfile;
            }
            set
            {
                // The value must not be null, because its Name is read right away.
                if (objProfile != value)
                {
                    var oldValue = objProfile;
                    // The field is written directly, so a renamed profile does not raise
                    // ProfileNameLocal here. Only DeviceProfile is announced.
                    profileNameLocal = value.Name;
                    objProfile = value;
                    // The polling rate list is refilled before DeviceProfile is raised. Handlers
                    // reacting to the new profile therefore already see the current device's
                    // rates.
                    UpdatePollRateList();
                    OnPropertyChanged(nameof(DeviceProfile), oldValue, value);
                }
            }
        }
        
        public bool IsTopViewActive
        {
            get
            {
                return isTopViewActive;
            }
            set
            {
                if (isTopViewActive != value)
                {
                    var oldValue = isTopViewActive;
                    isTopViewActive = value;
                    OnPropertyChanged(nameof(IsTopViewActive), oldValue, value);
                }
            }
        }

        /// <summary>
        /// Swapping the sensitivity model drops the DummyList that UpdatePollRateList filled. The
        /// next DeviceProfile assignment fills the new model's list instead.
        /// </summary>
        public SensitivityPollingRateModel.SensitivityPollingRateModel GetSensitivityPollingRate
        {
            get
            {
                return objSensitivityPollingRateModel;
            }
            set
            {
                if (objSensitivityPollingRateModel != value)
                {
                    var oldValue = objSensitivityPollingRateModel;
                    objSensitivityPollingRateModel = value;
                    OnPropertyChanged(nameof(GetSensitivityPollingRate),oldValue, value);
                }
            }
        }
        public LightingModel.LightingModel GetLighting
        {
            get
            {
                return objLightingModel;
            }
            set
            {
                if (objLightingModel != value)
                {
                    var oldValue = objLightingModel;
                    objLightingModel = value;
                    OnPropertyChanged(nameof(GetLighting),oldValue, value);
                }
            }
        }

        /// <summary>
        /// attribute for BrightnessModel.
        /// </summary>
        public BrightnessModel.BrightnessModel GetBrightness
        {
            get
            {
                return brightnessModel;
            }
            set
            {
                if (brightnessModel != value)
                {
                    var oldValue = brightnessModel;
                    brightnessModel = value;
                    OnPropertyChanged(nameof(GetBrightness), oldValue, value);
                }
            }
        }

        /// <summary>
        /// Re-reads the display name for the stored language key. It does nothing while
        /// DragProfileLanguageKey is null, which leaves any name set by DeviceProfile in place.
        /// </summary>
        public void UpdateTranslations()
        {
            if (dragProfileLanguageKey != null)
            {
                var oldValue = profileNameLocal;

                // The culture must match "en-US" exactly to use the English dictionary. For
                // example, "en-GB" falls through to OthersDictionary.
                if (ApplicationSetting.GetApplicationSettingInstance().CurrentCulture == "en-US")
                    profileNameLocal = ApplicationSetting.GetApplicationSettingInstance().EnglishDictionary.Where(x => x.Key == dragProfileLanguageKey).First().Value;
                else
                    profileNameLocal = ApplicationSetting.GetApplicationSettingInstance().OthersDictionary.Where(x => x.Key == dragProfileLanguageKey).First().Value;

                // Raised without the setter's equality check, so listeners are notified even when
                // the translated text equals the old one.
                OnPropertyChanged(nameof(ProfileNameLocal), oldValue, profileNameLocal);
            }
        }
    }

    /// <summary>
    /// Root model for the device screen. It holds the profile list, the selected profile, memory
    /// slots, stored macros, available memory, popup state and button panel visibility.
    /// </summary>
    public class MayaTEV2 : ObservableObjectModel
    {
        /// <summary>
        /// Plain auto-properties: assigning them raises no change notification, unlike the other
        /// properties here.
        /// </summary>
        public bool IsCallFromRemoveProfile { get; set; }

        /// <summary>
        /// Starts true, while IsCallFromRemoveProfile starts false.
        /// </summary>
        public bool IsCallFromUI { get; set; } = true;
        public MayaTEV2()
        {
            objProfileList = new ObservableCollection<MayaTEV2Profile>();
            // This default profile is not added to the profile list, so SelectedProfile is not a
            // member of GetProfileList until one is assigned. Building it also reads the button
            // assignment file.
            selectedProfile = new MayaTEV2Profile();
            // The current device in application settings must already be a Contract.Common.Device
            // with a name. Otherwise the constructor fails here.
            deviceName = ((Contract.Common.Device)ApplicationSetting.GetApplicationSettingInstance().CurrentDevice).Name;
            isButtonListVisible = false;
            isButtonActionVisible = false;
            // These two lists are assigned through their properties, so construction raises
            // notifications with a null old value. The other fields are set directly and raise
            // nothing.
            MayaTEV2OnBoardMemoryList = new ObservableCollection<MayaTEV2OnBoardMemory>();
            MayaTEV2StoredMacrosList = new ObservableCollection<MayaTEV2StoredMacros>();
            showPopup = false;
            popupText = string.Empty;
            // Available memory starts at 0.0 and is changed only through the setter below.
            availableMem = 0.0;
        }

        private double availableMem;

        public double AvailableMem
        {
            get { return availableMem; }
            set
            {
                // Has no lower bound. A negative figure is stored and announced like any other.
                if (availableMem != value)
                {
                    var oldValue = availableMem;
                    availableMem = value;
                    OnPropertyChanged(nameof(AvailableMem), oldValue, value);
                }
            }
        }

        private bool showPopup;
        /// <summary>
        /// Popup visibility and PopupText are separate properties. Changing one raises no
        /// notification for the other.
        /// </summary>
        public bool ShowPopup
        {
            get { return showPopup; }
            set
            {
                if (showPopup != value)
                {
                    var oldValue = showPopup;
                    showPopup = value;
                    OnPropertyChanged(nameof(ShowPopup), oldValue, value);
                }
            }
        }

        /// <summary>
        /// Text that would be shown on the popup
        /// </summary>
        private string popupText = string.Empty;

        public string PopupText
        {
            get { return popupText; }
            set
            {
                if (popupText != value)
                {
                    var oldValue = popupText;
                    popupText = value;
                    OnPropertyChanged(nameof(PopupText), oldValue, value);
                }
            }
        }

        /// <summary>
        /// holds the bool for right/left hand button change
        /// </summary>
        private bool isRightHanded = true;

        /// <summary>
        /// Defaults to true through the field initializer, because the constructor does not set it.
        /// </summary>
        public bool IsRightHanded
        {
            get { return isRightHanded; }
            set
            {
                if (isRightHanded != value)
                {
                    var oldValue = isRightHanded;
                    isRightHanded = value;
                    OnPropertyChanged(nameof(IsRightHanded), oldValue, value);
                }
            }
        }

        private ObservableCollection<MayaTEV2OnBoardMemory> mayaTEV2OnBoardMemoryList;
        /// <summary>
        /// Replacing the whole slot list raises this property. Adding or removing slots raises only
        /// the collection's events.
        /// </summary>
        public ObservableCollection<MayaTEV2OnBoardMemory> MayaTEV2OnBoardMemoryList
        {
            get
            {
                return mayaTEV2OnBoardMemoryList;
            }
            set
            {
                if (mayaTEV2OnBoardMemoryList != value)
                {
                    var oldValue = mayaTEV2OnBoardMemoryList;
                    mayaTEV2OnBoardMemoryList = value;
                    OnPropertyChanged(nameof(MayaTEV2OnBoardMemoryList), oldValue, value);
                }
            }
        }


        private ObservableCollection<MayaTEV2StoredMacros> mayaTEV2StoredMacrosList;
        public ObservableCollection<MayaTEV2StoredMacros> MayaTEV2StoredMacrosList
        {
            get
            {
                return mayaTEV2StoredMacrosList;
            }
            set
            {
                if (mayaTEV2StoredMacrosList != value)
                {
                    var oldValue = mayaTEV2StoredMacrosList;
                    mayaTEV2StoredMacrosList = value;
                    OnPropertyChanged(nameof(MayaTEV2StoredMacrosList), oldValue, value);
                }
            }
        }

        /// <summary>
        /// Holds ButtonAction Name 
        /// </summary>
        private string buttonActionName;

        public string ButtonActionName
        {
            get
            {
                return buttonActionName;
            }
            set
            {
                if (buttonActionName != value)
                {
                    string oldValue = buttonActionName;
                    buttonActionName = value;
                    OnPropertyChanged(nameof(ButtonActionName), oldValue, value); ;
                }
            }
        }

        /// <summary>
        /// Holds button list visible settings
        /// </summary>
        private bool isButtonListVisible;

        public bool IsButtonListVisible
        {
            get
            {
                return isButtonListVisible;
            }
            set
            {
                if (isButtonListVisible != value)
                {
                    var oldValue = isButtonListVisible;
                    isButtonListVisible = value;
                    OnPropertyChanged(nameof(IsButtonListVisible), oldValue, value);
                }
            }
        }

        /// <summary>
        /// Holds button action visible settings
        /// </summary>
        private bool isButtonActionVisible;

        public bool IsButtonActionVisible
        {
            get
            {
                return isButtonActionVisible;
            }
            set
            {
                if (isButtonActionVisible != value)
                {
                    var oldValue = isButtonActionVisible;
                    isButtonActionVisible = value;
                    OnPropertyChanged(nameof(IsButtonActionVisible), oldValue, value);
                }
            }
        }

        /// <summary>
        /// Device Name which is set to the name of the current device
        /// </summary>
        string deviceName;

        /// <summary>
        /// Set once from the current device at construction. Later device changes do not update it
        /// unless this setter is called.
        /// </summary>
        public string DeviceName
        {
            get
            {
                return deviceName;
            }
            set
            {
                if (deviceName != value)
                {
                    var oldValue = deviceName;
                    deviceName = value;
                    OnPropertyChanged(nameof(DeviceName), oldValue, value);
                }
            }
        }

        /// <summary>
        /// Profile lists which we get mouse {device}
        /// </summary>
        private ObservableCollection<MayaTEV2Profile> objProfileList;

        /// <summary>
        /// Replacing the profile list does not change SelectedProfile. The selected profile may
        /// then refer to an object outside the new list.
        /// </summary>
        public ObservableCollection<MayaTEV2Profile> GetProfileList
        {
            get
            {
                return objProfileList;
            }
            set
            {
                if (objProfileList != value)
                {
                    var oldValue = objProfileList;
                    objProfileList = value;
                    OnPropertyChanged(nameof(GetProfileList), oldValue, value);
                }
            }
        }

        private MayaTEV2Profile selectedProfile;

        public MayaTEV2Profile SelectedProfile
        {
            get
            {
                return selectedProfile;
            }
            set
            {
                // Compared by reference, so reselecting the same profile instance raises nothing.
                if (selectedProfile != value)
                {
                    var oldValue = selectedProfile;
                    selectedProfile = value;
                    OnPropertyChanged(nameof(SelectedProfile), oldValue, value);
                }
            }
        }

        private bool isFromMacro;

        /// <summary>
        /// Defaults to false, as an unset bool field.
        /// </summary>
        public bool IsFromMacro
        {
            get
            {
                return isFromMacro;
            }
            set
            {
                if (isFromMacro != value)
                {
                    var oldValue = isFromMacro;
                    isFromMacro = value;
                    OnPropertyChanged(nameof(IsFromMacro), oldValue, value);
                }
            }
        }


    }
}
