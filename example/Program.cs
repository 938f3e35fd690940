/*
 * Fills the shared ApplicationSetting with a device, a culture and two text dictionaries, then
 * builds a MayaTEV2 device model with two MayaTEV2Profile models and prints what they report.
 * Print is hooked to the device and to both profiles, so each change they raise is written with
 * its old and new value as the steps run. The settings come first; the tests check that the device
 * name and polling rates are taken from them.
 */
using Contract.Common;
using Ixtelin.Synapse3.Common;
using Ixtelin.Synapse3.Model;
using System;
using System.Collections.Generic;
namespace Ixtelin.Synapse3.Example
{
    /// <summary>
    /// Plays the application's part: sets the application settings and drives the models of one mouse
    /// </summary>
    public class Program
    {
        static object Show(object value)
        {
            // A Contract Profile prints by its Name and a MayaTEV2Profile by its ProfileNameLocal;
            // any other value prints as itself, and a null value or name prints as (none).
            var name = value is Profile profile ? profile.Name : value is MayaTEV2Profile model ? model.ProfileNameLocal : value;
            return name ?? "(none)";
        }

        static void Print(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // The cast holds because ObservableObjectModel raises its event only through
            // OnPropertyChanged, which always builds the extended args.
            var change = (PropertyChangedExtendedEventArgs)e;
            Console.WriteLine($"  changed {change.PropertyName}: {Show(change.OldValue)} -> {Show(change.NewValue)}");
        }

        public static void Main()
        {
            var setting = ApplicationSetting.GetApplicationSettingInstance();
            setting.CurrentDevice = new Device { Name = "Wireless mouse", PollingRateList = new List<int> { 125, 500, 1000 } };
            setting.CurrentCulture = "en-US";
            setting.EnglishDictionary = new Dictionary<string, string> { { "profile.default", "Default profile" } };
            setting.OthersDictionary = new Dictionary<string, string> { { "profile.default", "Standardprofil" } };

            var device = new MayaTEV2();
            device.PropertyChanged += Print;
            Console.WriteLine($"Device: {device.DeviceName}");

            var work = new MayaTEV2Profile();
            var game = new MayaTEV2Profile();
            work.PropertyChanged += Print;
            game.PropertyChanged += Print;
            // The tests expect six groups per profile, read from the default button assignment
            // file.
            Console.WriteLine($"Button groups read: {work.GetSetButtonGroup.Count} and {game.GetSetButtonGroup.Count}");
            device.GetProfileList.Add(work);
            device.GetProfileList.Add(game);

            // Each profile takes the name it is given and refills its polling rates from the
            // current device, 125, 500 and 1000, so the loop below prints those for both.
            work.DeviceProfile = new Profile { Name = "Work" };
            game.DeviceProfile = new Profile { Name = "Game" };
            device.SelectedProfile = work;
            foreach (var profile in device.GetProfileList)
                Console.WriteLine($"Profile {profile.ProfileNameLocal}: polling rates {string.Join(", ", profile.GetSensitivityPollingRate.DummyList)}");

            game.DragProfileLanguageKey = "profile.default";
            // UpdateTranslations reads the culture when it runs: en-US takes the key's text from
            // EnglishDictionary and any other culture from OthersDictionary, so it is called again
            // after the switch to de-DE.
            game.UpdateTranslations();
            Console.WriteLine($"Dragged profile in {setting.CurrentCulture}: {game.ProfileNameLocal}");
            setting.CurrentCulture = "de-DE";
            game.UpdateTranslations();
            Console.WriteLine($"Dragged profile in {setting.CurrentCulture}: {game.ProfileNameLocal}");

            device.MayaTEV2OnBoardMemoryList.Add(new MayaTEV2OnBoardMemory { Profile = work, ProfileAssigned = true, Index = 1 });
            var macro = new MayaTEV2StoredMacros { MacroName = "Reload" };
            // The macro keeps the name as it is now, Standardprofil, not a link to the profile.
            macro.ProfileNames.Add(game.ProfileNameLocal);
            device.MayaTEV2StoredMacrosList.Add(macro);
            foreach (var slot in device.MayaTEV2OnBoardMemoryList)
                Console.WriteLine($"On-board slot {slot.Index}: {slot.Profile.ProfileNameLocal} ({slot.CircleColor})");
            foreach (var stored in device.MayaTEV2StoredMacrosList)
                Console.WriteLine($"Stored macro {stored.MacroName}: used by {string.Join(", ", stored.ProfileNames)}");
        }
    }
}
