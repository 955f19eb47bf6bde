/*
 * Drives the appliance settings screen and the appliance step of a recipe preparation over
 * Bluetooth. The constructor turns on Consts.BLUETOOTH_FEATURES_ENABLED. Tests then change
 * AndroidDevice switches (support, enabled, in range, milliseconds per appliance second) and
 * UserDialogs.ConfirmAnswer. Dispose puts each of these back and drops the appliance link, so the
 * next test starts unlinked whatever this one changed. OpenAppliance reaches the screen the way a
 * user does, through the settings tab. Record collects every value a view model raises for a
 * property, so tests can assert on the sequence of states and not just the last one.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using Acr.UserDialogs;
using AndroidStandIn;
using Autofac;
using EvlaNo.AppMobile.Core;
using EvlaNo.AppMobile.Core.Configuration;
using EvlaNo.AppMobile.Core.Models;
using EvlaNo.AppMobile.Core.Resources;
using EvlaNo.AppMobile.Core.Services.Contracts;
using EvlaNo.AppMobile.Core.ViewModels;
using EvlaNo.AppMobile.Core.Views;
using Plugin.Bluetooth;
using Plugin.Bluetooth.Abstractions;
using Plugin.LocalNotifications;
using Xamarin.Forms;
using Xunit;

namespace EvlaNo.Tests
{
    /// <summary>The appliance over Bluetooth: the feature is switched on in this process for each test.</summary>
    public class BluetoothTests : IDisposable
    {
        public BluetoothTests()
        {
            // The server first: Consts reads its base URI once, when first touched.
            Assert.NotNull(Device.BaseUri);
            Consts.BLUETOOTH_FEATURES_ENABLED = true;
        }

        public void Dispose()
        {
            Consts.BLUETOOTH_FEATURES_ENABLED = false;
            // While the link is being dropped, any confirmation the app asks gets false.
            // ConfirmAnswer is cleared to null only after the link is down.
            UserDialogs.ConfirmAnswer = c => false;
            AndroidDevice.BluetoothSupported = true;
            AndroidDevice.BluetoothEnabled = true;
            AndroidDevice.ApplianceInRange = true;
            // 100 ms stands for one appliance second, so steps finish quickly. One test raises it
            // to 500 so the running state lasts long enough to be seen.
            AndroidDevice.ApplianceMillisecondsPerSecond = 100;
            // The plugin lives as long as the process: the next test starts unlinked.
            AndroidDevice.DropApplianceLink();
            // GattDescriptorWriteSuccess is the status these tests wait for before talking to the
            // appliance. Teardown ends only once the plugin has left it.
            Device.WaitFor(() => CrossBluetooth.Current.Status != BluetoothStatus.GattDescriptorWriteSuccess, "the link to drop");
            UserDialogs.ConfirmAnswer = null;
        }

        /// <summary>Opens the appliance screen from the settings tab's button.</summary>
        private static (SettingsEvlaNoConnectionView Page, SettingsEvlaNoConnectionViewModel Vm) OpenAppliance()
        {
            Device.Start();
            // Index 4 is the settings tab, the fifth root in the order AppStartTests checks.
            ServerDataTests.OpenTab<MySettingsViewModel>(4);
            // The label text is read on the main thread. Screen.Tap then finds the button by that
            // text.
            Screen.Tap(Device.WaitForPage<MySettingsView>(), Device.OnMain(() => Labels.SettingsBMConnexionButton));
            var page = Device.WaitForPage<SettingsEvlaNoConnectionView>();
            return (page, Device.WaitFor(() => page.BindingContext as SettingsEvlaNoConnectionViewModel, "the appliance view model"));
        }

        /// <summary>Every value a property of the view model takes, in order.</summary>
        private static List<object> Record(INotifyPropertyChanged vm, string property)
        {
            var values = new List<object>();
            // The handler may run on whichever thread raises PropertyChanged, so adds are locked.
            // Each value is read by reflection from the sender when the event fires, so a value
            // that is quickly replaced is still kept. The handler is not removed, so the list
            // keeps growing while the view model lives.
            vm.PropertyChanged += (s, e) =>
            {
                if (e.PropertyName == property)
                    lock (values)
                        values.Add(s.GetType().GetProperty(property).GetValue(s));
            };
            return values;
        }

        [Fact]
        public void ApplianceScreenIsReachedOnlyWhenEnabledConnectsToEvlaNoAndShowsTheTestCommandsReply()
        {
            // The flag is off first so the test can check the settings tab hides the appliance
            // button. It is turned back on before OpenAppliance starts the app again.
            Consts.BLUETOOTH_FEATURES_ENABLED = false;
            Device.Start();
            ServerDataTests.OpenTab<MySettingsViewModel>(4);
            Assert.DoesNotContain(Labels.SettingsBMConnexionButton, SettingsTests.VisibleTexts(Device.WaitForPage<MySettingsView>()));
            Consts.BLUETOOTH_FEATURES_ENABLED = true;

            var (page, vm) = OpenAppliance();
            Device.WaitFor(() => SettingsTests.VisibleTexts(page).Contains(Labels.SettingsBluetoothConnected), "the connected state");
            Assert.Contains(Labels.SettingsBluetoothEnabledState, SettingsTests.VisibleTexts(page));
            // The reply is read from ValueReceived, so the test sends only after the status the
            // tests use for the appliance's notifications being on.
            Device.WaitFor(() => CrossBluetooth.Current.Status == BluetoothStatus.GattDescriptorWriteSuccess, "the appliance's notifications");

            // Recording starts before the tap. The reply "OK M=100;P=200;D=2" is kept even though
            // ValueReceived then moves on to "Step done", which is what stays on screen.
            var replies = Record(vm, nameof(vm.ValueReceived));
            Screen.Tap(page, Labels.SettingsBluetoothSendToBM);
            Device.WaitFor(() => SettingsTests.VisibleTexts(page).Contains("Step done"), "the appliance's reply");
            // The command written to the appliance is the screen's test instruction, and it is the
            // last entry of ApplianceCommands.
            Assert.Equal("M=100;P=200;D=2", AndroidDevice.ApplianceCommands.Last());
            Assert.Contains("OK M=100;P=200;D=2", replies);
            Assert.Contains(Labels.SettingsBluetoothReceivedValue, SettingsTests.VisibleTexts(page));
            AndroidDevice.PressBack();
        }

        [Fact]
        public void BluetoothOffAndUnsupportedShowTheirMessages()
        {
            AndroidDevice.BluetoothEnabled = false;
            var (page, vm) = OpenAppliance();
            Assert.Contains(Labels.SettingsBluetoothDisabledState, SettingsTests.VisibleTexts(page));
            Assert.Contains(Labels.SettingsBluetoothCheckState, SettingsTests.VisibleTexts(page));

            // Bluetooth is first reported off, which shows the disabled state and the check
            // button. The device is then reported as not supporting Bluetooth, and tapping check
            // must show the unsupported message.
            AndroidDevice.BluetoothSupported = false;
            Screen.Tap(page, Labels.SettingsBluetoothCheckState);
            Device.WaitFor(() => SettingsTests.VisibleTexts(page).Contains(Labels.BluetoothNotSupportedDeviceMessage), "the unsupported message");
            AndroidDevice.PressBack();
        }

        [Fact]
        public void NoApplianceAnsweringShowsNotFoundAndSearchRetries()
        {
            // With no appliance in range the scan finds nothing. The connected label must not
            // appear while the not-found state is shown.
            AndroidDevice.ApplianceInRange = false;
            var (page, vm) = OpenAppliance();
            Device.WaitFor(() => SettingsTests.VisibleTexts(page).Contains(Labels.SettingsBluetoothNoBMFound), "the not-found state");
            Assert.DoesNotContain(Labels.SettingsBluetoothConnected, SettingsTests.VisibleTexts(page));
            // The app's own 15 s check then reports the time-out.
            Device.WaitFor(() => vm.ErrorMessage?.Contains(Labels.BluetoothConnexionTimedOutErrorMessage), "the time-out message");

            // Back in range, the Search button starts a new scan and connects. The not-found label
            // must then be gone.
            AndroidDevice.ApplianceInRange = true;
            Screen.Tap(page, Labels.SettingsBluetoothSearch);
            Device.WaitFor(() => SettingsTests.VisibleTexts(page).Contains(Labels.SettingsBluetoothConnected), "the connected state");
            Assert.DoesNotContain(Labels.SettingsBluetoothNoBMFound, SettingsTests.VisibleTexts(page));
            AndroidDevice.PressBack();
        }

        [Fact]
        public void LostLinkShowsTheErrorAndReconnects()
        {
            var (page, vm) = OpenAppliance();
            // The test waits for both the view model's flag and the subscribed status, so the drop
            // hits a fully set-up link.
            Device.WaitFor(() => vm.ConnectedToEvlaNo && CrossBluetooth.Current.Status == BluetoothStatus.GattDescriptorWriteSuccess, "the connection");
            // Recording starts only once connected, so states holds exactly what the drop causes:
            // false, then true when the app reconnects by itself.
            var states = Record(vm, nameof(vm.ConnectedToEvlaNo));
            var errors = Record(vm, nameof(vm.ErrorMessage));

            AndroidDevice.DropApplianceLink();
            Device.WaitFor(() => states.Count >= 2 && vm.ConnectedToEvlaNo, "the reconnection");
            Assert.Equal(new object[] { false, true }, states);
            // ErrorMessage is raised first with the disconnection message. Its French prefix is
            // what the app shows.
            Assert.StartsWith("Device déconnecté", (string)errors.First());
            // The lost link's GATT client was closed: only the new one holds a slot of the phone's stack.
            Assert.Equal(1, AndroidDevice.GattClients);

            // A reply over the rebuilt link shows the new connection carries commands, not just a
            // status.
            Screen.Tap(page, Labels.SettingsBluetoothSendToBM);
            Device.WaitFor(() => vm.ValueReceived == "Step done", "a reply over the new link");
            AndroidDevice.PressBack();
        }

        [Fact]
        public void ApplianceStepSendsItsInstructionCountsDownAndIsValidatedAfterStepDone()
        {
            Device.Start();
            Screen.SignIn("alice@example.com", "alice123");
            // The recipe has three steps, and only the middle one drives the appliance, with a
            // duration of 2 appliance seconds. So the first validation makes it current and the
            // second starts it.
            var recipe = new Recipe
            {
                Name = "Crème test", TypeId = 1, Mode = RecipeMode.Custom, DefaultQuantity = 50, DefaultUnit = "mL", Source = "img_default.png",
                Ingredients = new ObservableCollection<RecipeIngredientQuantity>(),
                Steps = new ObservableCollection<RecipeStep>
                {
                    new RecipeStep { StepNumber = 1, Description = "Remplir le bol" },
                    new RecipeApplianceStep { StepNumber = 2, Description = "Mélanger", ApplianceInstruction = "M=100;P=200;D=2", ApplianceInstructionDuration = 2 },
                    new RecipeStep { StepNumber = 3, Description = "Verser dans le flacon" }
                }
            };
            var id = 0;
            // Device.Run awaits the save. The id it returns is put into the link, so the detail
            // opens on this custom recipe.
            Device.Run(async () => id = await App.Container.Resolve<ICustomRecipeService>().AddOrUpdateCustomRecipe(recipe));
            Device.Link($"evlano://diagnostics-recette?RecipeTypeId=1&SelectedRecipeId={id}");
            // The detail is used only once its Recipes list has loaded, because the preparation
            // command needs a recipe to prepare.
            var detail = Device.WaitFor(() => Device.Shown.BindingContext is RecipeDetailViewModel d && d.Recipes?.Count > 0 ? d : null, "the recipe detail");
            Device.OnMain(() => { detail.GoToRecipePreparationCommand.Execute(null); return true; });
            var preparation = Device.WaitFor(() => Device.Shown.BindingContext as RecipePreparationViewModel, "the preparation");

            // Starting offers to connect the appliance; its screen closes once connected.
            UserDialogs.ConfirmAnswer = c => true;
            Device.OnMain(() => { preparation.StartRecipeCommand.Execute(null); return true; });
            // Once connected, the appliance screen closes and RecipePreparationView is shown
            // again. The test waits for both before validating steps.
            Device.WaitFor(() => Device.Shown is RecipePreparationView && CrossBluetooth.Current.Status == BluetoothStatus.GattDescriptorWriteSuccess, "the connection and the way back");
            var steps = preparation.CurrentRecipe.Steps;
            // Validating the first plain step makes the appliance step current without starting
            // it.
            Device.OnMain(() => { preparation.ValideStepCommand.Execute(steps[0]); return true; });
            var step = (RecipeApplianceStep)steps[1];
            Assert.True(step.IsCurrentApplianceStep);

            // At 500 ms per appliance second, the 2-second instruction lasts about 1000 ms. That
            // is long enough to assert the running state, the "00:02" timer and the scheduled
            // notification before it ends.
            AndroidDevice.ApplianceMillisecondsPerSecond = 500;
            Device.OnMain(() => { preparation.ValideStepCommand.Execute(step); return true; });
            Assert.True(step.IsRunningApplianceStep);
            Assert.Equal("00:02", preparation.TimerTextLabel);
            // Starting the step schedules a local notification. The entry at Scheduled[1] carries
            // the recipe detail notification title.
            Assert.Equal(Labels.RecipeDetailNotificationTitle, CrossLocalNotifications.Current.Scheduled[1].Title);
            // The running step is also recorded in Application.Current.Properties. That dictionary
            // is read on the main thread.
            Assert.True((bool)Device.OnMain(() => Application.Current.Properties["IsStepRunning"]));
            Device.WaitFor(() => AndroidDevice.ApplianceCommands.LastOrDefault() == "M=100;P=200;D=2", "the instruction");

            // After the appliance reports its step done, the step stays current but stops running.
            // It still needs the user's validation, which is done next.
            Device.WaitFor(() => step.IsCurrentStep && !step.IsRunningApplianceStep, "the appliance's step done");
            Device.OnMain(() => { preparation.ValideStepCommand.Execute(step); return true; });
            // That validation marks the appliance step done and moves the current step to the
            // third one.
            Assert.True(step.IsDone && steps[2].IsCurrentStep);
            AndroidDevice.PressBack();
        }

        [Fact]
        public void ServerRecipesApplianceStepRunsWhenTheApplianceWasConnectedFromTheSettingsFirst()
        {
            // The link is made from the settings screen and that screen is left. The server
            // recipe's preparation then has to use the link already open.
            OpenAppliance();
            Device.WaitFor(() => CrossBluetooth.Current.Status == BluetoothStatus.GattDescriptorWriteSuccess, "the appliance's notifications");
            AndroidDevice.PressBack();
            var (page, preparation) = PreparationTests.OpenPreparation(2, "Brume corps");
            var step = (RecipeApplianceStep)preparation.CurrentRecipe.Steps[0];
            Screen.Tap(page, Labels.RecipeDetailSendEvlaNo);
            Device.WaitFor(() => step.IsCurrentApplianceStep, "the appliance step");

            PreparationTests.ValidateStep(page, 0);
            // The instruction sent is the one stored with this server recipe's step. It differs
            // from the settings screen's test instruction, so the wait proves which one was sent.
            Device.WaitFor(() => AndroidDevice.ApplianceCommands.LastOrDefault() == "M=100;P=200;R=300;D=30", "the instruction");
            Assert.True(step.IsRunningApplianceStep);
            Device.WaitFor(() => step.IsCurrentStep && !step.IsRunningApplianceStep, "the appliance's step done");
            AndroidDevice.PressBack();
        }
    }
}
