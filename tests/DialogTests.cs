/*
 * Drives the plug-in's property-grid, settings save/load and device-test forms the way a person
 * would, then checks what each one leaves on the camera. A modal dialog blocks the test thread, so
 * WhenShown starts a WinForms timer before the blocking call. Its tick runs inside that dialog's
 * own message loop, finds the form and plays the user's answers. All and Find walk the control
 * tree by name, ClickMenu fires private menu items through reflection, and Wait pumps messages
 * until a condition holds. The fixture runs in an STA apartment as Windows Forms requires, and
 * TearDown closes every listed device so each test starts from closed cameras.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using NUnit.Framework;
using NeuroCheck.BaseTypes.DeviceDriver;
using ellevo.impact.acquire;
using ellevo.impact.acquire.NeuroCheck6;
using ellevo.impact.acquire.NeuroCheck6.Property;
using welbeRo.acquire.NcDialog;
using Device = ellevo.impact.acquire.Device;
using PluginGrid = ellevo.impact.acquire.NeuroCheck6.Property.PropertyGrid;

namespace Tests
{
    /// <summary>The dialog jobs J7-J9, through the plug-in's own forms; a timer plays the person at modal dialogs.</summary>
    [TestFixture, Apartment(ApartmentState.STA)]
    public class DialogTests
    {
        /// <summary>
        /// Walks the tree depth-first in pre-order: each control comes before its descendants, and
        /// the parent itself is left out. The iterator is lazy, so a query that stops early visits
        /// only part of the tree.
        /// </summary>
        private static IEnumerable<Control> All(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control child in All(c))
                {
                    yield return child;
                }
            }
        }

        /// <summary>
        /// First throws when no control of type T has exactly this Name, so a renamed control fails
        /// the test at once. Path-like names such as "Control_Setting/Base/Camera/AoiWidth" are
        /// matched whole.
        /// </summary>
        private static T Find<T>(Control parent, string name) where T : Control
        {
            return All(parent).OfType<T>().First(c => c.Name == name);
        }

        /// <summary>
        /// The menu items are private instance fields of the owner, so they are read by field name
        /// through reflection. PerformClick then runs the item's Click handlers on this thread, as
        /// a real click would.
        /// </summary>
        private static void ClickMenu(Control owner, string field)
        {
            var item = (ToolStripMenuItem)owner.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
            item.PerformClick();
        }

        /// <summary>Once a form of type T is open, <paramref name="act"/> answers it (from the message loop of the modal dialog).</summary>
        private static void WhenShown<T>(Action<T> act) where T : Form
        {
            // The timer belongs to the test's UI thread and ticks only while a message loop runs
            // there. In practice that is the modal loop of the dialog opened by the call that
            // follows, polled every 50 ms.
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault();
                // Waits until a form of type T is both open and visible, so act works on a dialog
                // that is already showing.
                if (form != null && form.Visible)
                {
                    // Stopping before act means a slow act, or one that opens another dialog, is
                    // never re-entered by a later tick. Each WhenShown answers exactly one form.
                    timer.Stop();
                    act(form);
                }
            };
            timer.Start();
        }

        /// <summary>
        /// Polls for up to 10 seconds and calls DoEvents between checks, so timers and form events
        /// keep running. The closing Assert checks the condition again, so a timeout fails the
        /// test.
        /// </summary>
        private static void Wait(Func<bool> condition)
        {
            DateTime end = DateTime.Now.AddSeconds(10);
            while (!condition() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Assert.That(condition(), Is.True);
        }

        [TearDown]
        public void CloseDevices()
        {
            // Closes devices opened directly through Camera.Get as well as those opened by the
            // driver.
            foreach (Device device in DeviceManager.deviceList)
            {
                device.close();
            }
        }

        [Test]
        public void J7_ThePropertyDialogShowsTheTreesItsEditorsWriteAndClosingRefreshesTheDriver()
        {
            // Opens the camera the way the driver's host does: OpenDevice gives a temporary id,
            // and the OpenDevice selection code then opens the camera.
            INcDeviceDriver driver = new DeviceDriverFactory().CreateInstance();
            int id;
            object data = null, dataEx = null;
            driver.OpenDevice("VD000001", out id);
            Assert.That(driver.ControlDevice(id, NcDeviceControlSelectionCodeInfo.OpenDevice, ref data, ref dataEx), Is.True);
            Device device = Camera.Get("VD000001");
            var camera = new CameraSettingsBlueDevice(device, "Base");
            var items = new List<PluginGrid.PropertyGridControlItem>();
            // Queued before ShowDevicePropertyDialog, which blocks; this callback edits the grid
            // and closes the form from inside the modal loop. The grid items are kept so their
            // timers can be checked afterwards.
            WhenShown<FDevicePropertyGrid>(form =>
            {
                items.AddRange(All(form).OfType<PluginGrid.PropertyGridControlItem>());
                // Top-level labels are the ones whose Name has no slash, and they must appear in
                // this order.
                Assert.That(All(form).OfType<PluginGrid.PropertyGridLabelItem>().Select(c => c.Name).Where(n => !n.Contains("/")),
                    Is.EqualTo(new[] { "Setting", "Info", "Statistics", "SystemSettings" }));
                // Each editor is found through its parent's Name, which is the property's path:
                // AoiWidth is set to 320, PixelFormat to Mono8 and UserData to "J7".
                All(Find<Control>(form, "Control_Setting/Base/Camera/AoiWidth")).OfType<NumericUpDown>().First().Value = 320;
                All(form).OfType<ComboBox>().First(c => c.Parent.Name == "Control_Setting/Base/ImageDestination/PixelFormat").SelectedItem = "Mono8";
                All(form).OfType<TextBox>().First(c => c.Parent.Name == "Control_Setting/Base/Camera/UserData").Text = "J7";

                // The slider form is created apart from the dialog and bound to aoiHeight by ref.
                // Moving its trackbar to Maximum writes that maximum, which the later assert
                // expects to be 960.
                var slider = new FPropertySlider();
                Component aoiHeight = camera.aoiHeight;
                slider.propSlider.SetComponent(ref aoiHeight);
                TrackBar bar = All(slider).OfType<TrackBar>().First();
                bar.Value = bar.Maximum;

                var propertyGridEx = Find<PropertyGridEx>(form, "propertyGridEx");
                ClickMenu(propertyGridEx, "acquireToolStripMenuItem");
                ClickMenu(propertyGridEx, "fitToScreenToolStripMenuItem");
                // Gives acquisition, started from the menu, 300 ms to deliver images, so
                // ImageCount is above zero once the dialog closes.
                Thread.Sleep(300);
                form.Close();
            });
            bool cancelled;
            Assert.That(driver.ShowDevicePropertyDialog(id, 0, out cancelled), Is.True);
            // Read by reflection: after the dialog closes, every captured item must have a null
            // update timer.
            FieldInfo timer = typeof(PluginGrid.PropertyGridControlItem).GetField("m_updatePropertiesTimer", BindingFlags.NonPublic | BindingFlags.Instance);
            Assert.That(items.Where(item => timer.GetValue(item) != null), Is.Empty, "closing the dialog closed every item and stopped its timer");

            Assert.That(camera.aoiWidth.read(), Is.EqualTo(320));
            Assert.That(camera.aoiHeight.read(), Is.EqualTo(960));
            Assert.That(new ImageDestination(device).pixelFormat.read(), Is.EqualTo(TImageDestinationPixelFormat.idpfMono8));
            Assert.That(new PropertyS(new DeviceComponentLocator(device, TDeviceListType.dltSetting).findComponent("UserData")).read(), Is.EqualTo("J7"));
            // A nonzero count shows capture ran; the same count 200 ms later shows that closing
            // the dialog stopped it.
            var imageCount = new PropertyI(new DeviceComponentLocator(device, TDeviceListType.dltStatistics).findComponent("ImageCount"));
            int afterClose = imageCount.read();
            Assert.That(afterClose, Is.GreaterThan(0));
            Thread.Sleep(200);
            Assert.That(imageCount.read(), Is.EqualTo(afterClose), "capture stopped with the dialog");
            // The driver's answers follow the edits made in the dialog: width 320 and a mono
            // colour type from Mono8.
            Assert.That(driver.ControlDevice(id, NcDeviceControlSelectionCodeInfo.GetNativeResolutionX, ref data, ref dataEx), Is.True);
            Assert.That(data, Is.EqualTo(320));
            Assert.That(driver.ControlDevice(id, NcDeviceControlSelectionCodeInfo.GetColorType, ref data, ref dataEx), Is.True);
            Assert.That(data, Is.EqualTo(NcCameraDeviceColorTypeInfo.ctMono));
        }

        [Test]
        public void J8_SettingsSavedByScopeFromTheMenuLoadBackForThatScope()
        {
            // Shows the grid form modelessly, so only the save and load dialogs need WhenShown.
            Device device = Camera.Get("BF000002");
            device.open();
            var camera = new CameraSettingsBlueFOX(device);
            var form = new FDevicePropertyGrid();
            form.SetDevice(ref device);
            form.Show();
            var propertyGridEx = Find<PropertyGridEx>(form, "propertyGridEx");
            // choose maps a label prefix to a dialog handler: it checks the radio button whose
            // Text starts with that prefix and presses OK.
            Func<string, Action<Form>> choose = choice => dialog =>
            {
                All(dialog).OfType<RadioButton>().First(r => r.Text.StartsWith(choice)).Checked = true;
                All(dialog).OfType<Button>().First(b => b.Text == "OK").PerformClick();
            };

            camera.aoiWidth.write(100);
            WhenShown<FSaveDeviceSettings>(choose("system"));
            ClickMenu(propertyGridEx, "activeDeviceSettingsToolStripMenuItem");
            camera.aoiWidth.write(200);
            WhenShown<FSaveDeviceSettings>(choose("user"));
            ClickMenu(propertyGridEx, "activeDeviceSettingsToolStripMenuItem");
            // Width 100 was saved under "system" and 200 under "user". The system scope writes
            // into the "global" folder, and each file is named after the serial.
            Assert.That(File.Exists(Path.Combine(SettingsFolder.Path, "global", "BF000002.xml")), Is.True);
            Assert.That(File.Exists(Path.Combine(SettingsFolder.Path, "user", "BF000002.xml")), Is.True);

            WhenShown<FLoadDeviceSettings>(choose("system"));
            ClickMenu(propertyGridEx, "activeDeviceSettingsToolStripMenuItem1");
            // Loading each scope back must restore that scope's own width, which shows the two
            // files are kept apart.
            Assert.That(camera.aoiWidth.read(), Is.EqualTo(100));
            WhenShown<FLoadDeviceSettings>(choose("user"));
            ClickMenu(propertyGridEx, "activeDeviceSettingsToolStripMenuItem1");
            Assert.That(camera.aoiWidth.read(), Is.EqualTo(200));
            form.Close();
        }

        [Test]
        public void J9_OnEachCameraTheTestStepsSwitchThePixelFormatWithLiveImagesAndClosingRestoresIt()
        {
            // Each camera starts at Mono16. Opening the test dialog must switch it to Mono8, and
            // closing the dialog must bring Mono16 back.
            foreach (string serial in new[] { "VD000001", "BF000002" })
            {
                Device device = Camera.Get(serial);
                device.open();
                var destination = new ImageDestination(device);
                destination.pixelFormat.write(TImageDestinationPixelFormat.idpfMono16);
                var dialog = new DeviceTestDialog();
                dialog.Show();
                Assert.That(dialog.SetDevice(ref device), Is.True);
                // The DeviceTest object shown in the "propGrid" grid is driven through its
                // properties.
                var test = (DeviceTest)Find<System.Windows.Forms.PropertyGrid>(dialog, "propGrid").SelectedObject;
                Assert.That(destination.pixelFormat.read(), Is.EqualTo(TImageDestinationPixelFormat.idpfMono8));
                // A nonzero FrameRate shows live images are arriving.
                Wait(() => test.FrameRate > 0);

                test.AutomaticMode = false;
                // Step 1 must be named RGBx888Planar, write that destination format and produce
                // three-channel images.
                test.IndexOfCurrentTestStep = 1;
                Assert.That(test.NameOfTestStep, Is.EqualTo("RGBx888Planar"));
                Assert.That(destination.pixelFormat.read(), Is.EqualTo(TImageDestinationPixelFormat.idpfRGBx888Planar));
                Wait(() => test.ImageChannelCount == 3);

                dialog.Close();
                Wait(() => destination.pixelFormat.read() == TImageDestinationPixelFormat.idpfMono16);
            }
        }
    }
}
