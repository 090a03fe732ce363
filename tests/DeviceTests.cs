/*
 * Tests switch devices both directly and through the main form, then read the port back with Inp32
 * to see which data bits are set. Form-level tests add shortcuts through the menu handler and call
 * private handlers by name. Each test uses its own port address, and its expected values assume
 * that port reads zero when the test starts.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using NUnit.Framework;

namespace Connections.Tests
{
    /// <summary>
    /// Переключение устройств на порту и события питания.
    /// </summary>
    [TestFixture]
    public class DeviceTests : FormTest
    {
        [Test]
        public void ClickSwitchesSelectedDevice()
        {
            var form = StartForm();
            var device = AddShortcut(form);
            device.Port = 0x3BC;
            device.Bit = 2;
            var left = new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0);
            // With nothing selected, a left click must not switch anything, so Status stays false.
            Call(form, "Shortcuts_MouseUp", null, left);
            Assert.IsFalse(device.Status);
            Shortcuts(form).Items[0].Selected = true;
            Call(form, "Shortcuts_MouseUp", null, left);
            // Bit 2 gives the mask 1 << 2 = 0x04, and the state image changes to 1 for on.
            Assert.AreEqual(0x04, Inp32(0x3BC));
            Assert.AreEqual(1, device.item.StateImageIndex);
            // A right click does not toggle; if it did, the next left click would leave 0x04
            // instead of 0x00.
            Call(form, "Shortcuts_MouseUp", null, new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0));
            Call(form, "Shortcuts_MouseUp", null, left);
            Assert.AreEqual(0x00, Inp32(0x3BC));
            Assert.AreEqual(0, device.item.StateImageIndex);
        }

        [Test]
        public void DevicesOnOnePortKeepEachOthersBits()
        {
            var first = new LPTControlledDevice(new ListViewItem()) { Port = 0x2BC, Bit = 0 };
            var second = new LPTControlledDevice(new ListViewItem()) { Port = 0x2BC, Bit = 1 };
            // Each Status write reads the port first. So setting bit 0 and then bit 1 gives 0x01 |
            // 0x02 = 0x03, and clearing bit 0 leaves 0x03 & ~0x01 = 0x02.
            first.Execute();
            second.Execute();
            Assert.AreEqual(0x03, Inp32(0x2BC));
            first.Execute();
            Assert.AreEqual(0x02, Inp32(0x2BC));
        }

        [Test]
        public void DeviceSavedOnIsSwitchedOnAtStart()
        {
            // Initializers run in order, so Port and Bit are set before Status writes bit 5 to
            // 0x27A.
            var device = new LPTControlledDevice(new ListViewItem()) { Port = 0x27A, Bit = 5, Status = true };
            Configuration.Save(new List<LPTControlledDevice> { device });
            // A second device clears bit 5 on the port, so the 0x20 read at the end can only come
            // from the form switching the saved device back on.
            new LPTControlledDevice(new ListViewItem()) { Port = 0x27A, Bit = 5 }.Status = false;
            Assert.IsTrue(Storage(StartForm())[0].Status);
            Assert.AreEqual(0x20, Inp32(0x27A));
        }

        /// <summary> Форма с двумя включёнными устройствами, первое следует за питанием.</summary>
        private static LPTControlledDevice[] TwoDevicesOn(frmLPTControlPanel form, short port)
        {
            // Bits 0 and 1 share one port, so with both devices on the port reads 0x03.
            var devices = new[] { AddShortcut(form), AddShortcut(form) };
            for (int i = 0; i < 2; i++)
            {
                devices[i].Port = port;
                devices[i].Bit = (byte) i;
                devices[i].Status = true;
            }
            devices[0].ReactOnPME = true;
            return devices;
        }

        /// <summary> Сообщение WM_SYSCOMMAND / SC_MONITORPOWER через цикл сообщений программы.</summary>
        private static void PostMonitorPower(Form form, int lParam)
        {
            // The message is posted through the internal XplatUI.PostMessage, so it goes through
            // the program's message loop rather than a direct handler call. The values 0x0112 and
            // 0xF170 are WM_SYSCOMMAND and SC_MONITORPOWER.
            var xplatUI = typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUI");
            var msg = Enum.ToObject(typeof(Form).Assembly.GetType("System.Windows.Forms.Msg"), 0x0112);
            xplatUI.GetMethod("PostMessage", BindingFlags.Static | BindingFlags.NonPublic, null, new[] { typeof(IntPtr), msg.GetType(), typeof(IntPtr), typeof(IntPtr) }, null)
                .Invoke(null, new object[] { form.Handle, msg, (IntPtr) 0xF170, (IntPtr) lParam });
            // DoEvents dispatches the posted message before the caller reads the port.
            Application.DoEvents();
        }

        [Test]
        public void DisplayOffAndOnSwitchOnlyMarkedDevice()
        {
            var form = StartForm();
            var devices = TwoDevicesOn(form, 0x2BE);
            // lParam 2 turns the display off, which clears only bit 0 (0x03 becomes 0x02); -1 sets
            // the bit again.
            PostMonitorPower(form, 2);
            Assert.AreEqual(0x02, Inp32(0x2BE));
            PostMonitorPower(form, -1);
            Assert.AreEqual(0x03, Inp32(0x2BE));
            Assert.IsTrue(devices[0].Status);
        }

        [Test]
        public void SuspendAndResumeSwitchOnlyMarkedDevice()
        {
            var form = StartForm();
            var devices = TwoDevicesOn(form, 0x3BE);
            Call(form, "SystemEvents_PowerModeChanged", null, new PowerModeChangedEventArgs(PowerModes.Suspend));
            Assert.AreEqual(0x02, Inp32(0x3BE));
            // StatusChange is neither suspend nor resume, so device 0 stays off until Resume
            // restores 0x03.
            Call(form, "SystemEvents_PowerModeChanged", null, new PowerModeChangedEventArgs(PowerModes.StatusChange));
            Assert.IsFalse(devices[0].Status);
            Call(form, "SystemEvents_PowerModeChanged", null, new PowerModeChangedEventArgs(PowerModes.Resume));
            Assert.AreEqual(0x03, Inp32(0x3BE));
        }
    }
}
