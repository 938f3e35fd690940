/*
 * Checks the MayaTEV2 models against the shared ApplicationSetting: each test puts its own device
 * into that single instance, then builds a model and records the changes it raises. The tests
 * cover the device name, the default button groups, how a device profile sets the name and polling
 * rates, how UpdateTranslations picks a culture's text, and that writable properties notify a real
 * change exactly once.
 */
using Contract.Common;
using Ixtelin.Synapse3.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;
namespace Ixtelin.Synapse3.Model.Tests
{
    public class MayaTEV2Tests
    {
        /// <summary>
        /// ApplicationSetting is one instance, so this replaces the device an earlier test left;
        /// culture and dictionaries stay as they were unless the test sets them.
        /// </summary>
        private static ApplicationSetting UseDevice(string name, params int[] pollingRates)
        {
            var setting = ApplicationSetting.GetApplicationSettingInstance();
            setting.CurrentDevice = new Device { Name = name, PollingRateList = pollingRates.ToList() };
            return setting;
        }

        private static List<PropertyChangedExtendedEventArgs> Listen(ObservableObjectModel model)
        {
            var changes = new List<PropertyChangedExtendedEventArgs>();
            // The list fills as the event fires, so a test reads it after acting.
            model.PropertyChanged += (sender, e) => changes.Add((PropertyChangedExtendedEventArgs)e);
            return changes;
        }

        [Fact]
        public void DeviceModelTakesTheCurrentDevicesNameAndStartsEmpty()
        {
            UseDevice("Mouse A", 500, 1000);

            var device = new MayaTEV2();

            Assert.Equal("Mouse A", device.DeviceName);
            Assert.Empty(device.GetProfileList);
            Assert.Empty(device.MayaTEV2OnBoardMemoryList);
            Assert.Empty(device.MayaTEV2StoredMacrosList);
        }

        [Fact]
        public void ProfileReadsTheDefaultButtonAssignmentFile()
        {
            UseDevice("Mouse A");

            Assert.Equal(6, new MayaTEV2Profile().GetSetButtonGroup.Count);
        }

        [Fact]
        public void AssigningADeviceProfileTakesItsNameAndReplacesThePollingRates()
        {
            UseDevice("Mouse A", 125, 500, 1000);
            var profile = new MayaTEV2Profile();
            var changes = Listen(profile);
            var first = new Profile { Name = "Work" };

            profile.DeviceProfile = first;

            Assert.Equal("Work", profile.ProfileNameLocal);
            Assert.Equal(new[] { 125, 500, 1000 }, profile.GetSensitivityPollingRate.DummyList);
            // Single shows that taking the profile raises one event, for DeviceProfile, though the
            // name and polling rates change with it.
            Assert.Equal(nameof(MayaTEV2Profile.DeviceProfile), changes.Single().PropertyName);
            Assert.Same(first, changes.Single().NewValue);

            // After the device changes, the list must hold only 250 and 8000, so the earlier 125,
            // 500 and 1000 are replaced, not appended to.
            UseDevice("Mouse B", 250, 8000);
            profile.DeviceProfile = new Profile { Name = "Game" };

            Assert.Equal("Game", profile.ProfileNameLocal);
            Assert.Equal(new[] { 250, 8000 }, profile.GetSensitivityPollingRate.DummyList);
        }

        /// <summary>
        /// The extra key other makes sure only the profile's own key is looked up.
        /// </summary>
        [Theory]
        [InlineData("en-US", "Default profile")]
        [InlineData("de-DE", "Standardprofil")]
        public void UpdateTranslationsTakesTheKeysTextOfTheCurrentCulture(string culture, string expected)
        {
            var setting = UseDevice("Mouse A");
            setting.CurrentCulture = culture;
            setting.EnglishDictionary = new Dictionary<string, string> { { "other", "Other" }, { "profile.default", "Default profile" } };
            setting.OthersDictionary = new Dictionary<string, string> { { "other", "Andere" }, { "profile.default", "Standardprofil" } };
            var profile = new MayaTEV2Profile { DragProfileLanguageKey = "profile.default" };
            var changes = Listen(profile);

            profile.UpdateTranslations();

            Assert.Equal(expected, profile.ProfileNameLocal);
            var change = changes.Single();
            Assert.Equal(nameof(MayaTEV2Profile.ProfileNameLocal), change.PropertyName);
            // A fresh profile has no local name, so the change runs from null to the translated
            // text.
            Assert.Null(change.OldValue);
            Assert.Equal(expected, change.NewValue);
        }

        [Fact]
        public void UpdateTranslationsWithoutAKeyChangesNothing()
        {
            var setting = UseDevice("Mouse A");
            setting.CurrentCulture = "en-US";
            var profile = new MayaTEV2Profile { ProfileNameLocal = "Mine" };
            var changes = Listen(profile);

            // Without a DragProfileLanguageKey the name set by hand must stay and no event may
            // fire.
            profile.UpdateTranslations();

            Assert.Equal("Mine", profile.ProfileNameLocal);
            Assert.Empty(changes);
        }

        [Fact]
        public void EveryModelPropertyNotifiesItsChangeOnceAndNotASameValue()
        {
            UseDevice("Mouse A", 1000);
            ObservableObjectModel[] models = { new MayaTEV2(), new MayaTEV2Profile(), new MayaTEV2OnBoardMemory(), new MayaTEV2StoredMacros() };
            foreach (var model in models)
            {
                var changes = Listen(model);
                // IsCallFromUI and IsCallFromRemoveProfile are left out; every other public
                // writable property is moved from its current value to another.
                var properties = model.GetType().GetProperties()
                    .Where(p => p.CanWrite && p.Name != nameof(MayaTEV2.IsCallFromUI) && p.Name != nameof(MayaTEV2.IsCallFromRemoveProfile));
                foreach (var property in properties)
                {
                    var oldValue = property.GetValue(model);
                    var newValue = OtherValue(property.PropertyType, oldValue);

                    // The second set repeats the current value and must raise nothing, else
                    // Assert.Single fails.
                    property.SetValue(model, newValue);
                    property.SetValue(model, newValue);

                    var change = Assert.Single(changes);
                    Assert.Equal(property.Name, change.PropertyName);
                    Assert.Equal(oldValue, change.OldValue);
                    Assert.Equal(newValue, change.NewValue);
                    changes.Clear();
                }
            }
        }

        /// <summary>
        /// 5 becomes 6, true becomes false, and a null string becomes x, since concatenation treats
        /// null as empty; any other type gets an instance from its parameterless constructor.
        /// </summary>
        private static object OtherValue(Type type, object value)
        {
            if (type == typeof(bool)) return !(bool)value;
            if (type == typeof(int)) return (int)value + 1;
            if (type == typeof(double)) return (double)value + 1;
            if (type == typeof(string)) return value + "x";
            return Activator.CreateInstance(type);
        }
    }
}
