/*
 * Drives DeviceSettings through a native communication layer that records every command the app
 * sends, then compares the bytes. The constructor drains that record. Each test then changes
 * settings against a default DeviceSettings and reads back with Sent what went out, while
 * DialogAnswer answers and counts the failure dialogs. The session and the reply cut live in the
 * native library, not in the test object. Dispose therefore reconnects and resets them for the
 * next test, which xUnit runs on a fresh instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using MITEZA_GLOBALS_001;
using SOLRIBEX.Data;
using SOLRIBEX.Dialogs;
using SOLRIBEX.Settings;
using Xunit;

namespace SOLRIBEX.Tests
{
    public class DeviceTests : IDisposable
    {
        private readonly Device device = new Device();
        private readonly dlgDeviceSettings dlg = new dlgDeviceSettings { Text = "Device settings" };

        public DeviceTests()
        {
            // Drops commands left by earlier tests, so a later Sent returns only this test's
            // commands.
            Sent();
        }

        public void Dispose()
        {
            // Reconnects the session that some tests drop and resets the reply cut that
            // AOneByteReplyIsAFailure sets; both outlive this instance in the native library.
            Wrapper.Connect(Wrapper.SesVar.SESSION_HANDLE, 0, null, 0, 0);
            CutReplies(0);
            dlg.Dispose();
        }

        [DllImport("MITEZA_Communication_layer.dll")]
        private static extern uint TakeCommands(byte[] buffer, uint size);

        [DllImport("MITEZA_Communication_layer.dll")]
        private static extern void CutReplies(uint length);

        /// <summary>The commands the logger stand-in got since the last call.</summary>
        private static List<byte[]> Sent()
        {
            var buffer = new byte[4096];
            var length = TakeCommands(buffer, (uint)buffer.Length);
            var commands = new List<byte[]>();
            // The record is a run of length-prefixed commands: a length byte, then that many
            // bytes, so i jumps by length + 1. For 2, 'M', 'H', 1, 'X' the first command is M H
            // and the next starts at index 3. Only the first 4096 bytes are requested.
            for (var i = 0; i < length; i += buffer[i] + 1)
                commands.Add(buffer.Skip(i + 1).Take(buffer[i]).ToArray());
            return commands;
        }

        private static byte[] Bytes(params object[] items)
        {
            // Convert.ToByte turns a char into its code, so letters and numbers mix in one array;
            // a char above 255 would throw OverflowException.
            return items.Select(Convert.ToByte).ToArray();
        }

        /// <summary>
        /// Compares changed with a default DeviceSettings, so only the fields a test sets count as
        /// changed. The returned forms are the modal boxes titled like dlg, answered OK; an empty
        /// list means no error was shown.
        /// </summary>
        private List<Form> Update(DeviceSettings changed)
        {
            using (var boxes = new DialogAnswer(f => f.Text == dlg.Text, DialogResult.OK))
            {
                DeviceSettings.UpdateSettingsToDevice(device, new DeviceSettings(), changed, dlg);
                return boxes.Answered;
            }
        }

        [Fact]
        public void ChangedOffsetIsSentInTenths()
        {
            Assert.Empty(Update(new DeviceSettings { OffsetCh1 = 1.5f }));

            // 1.5 is sent as 15 tenths, low byte first: 0x0F, 0x00.
            Assert.Equal(new[] { Bytes('M', 'C', '1', '0', 0x0F, 0x00) }, Sent());
        }

        [Fact]
        public void DelimiterUnitDateAndTimeGoInOneCommand()
        {
            Assert.Empty(Update(new DeviceSettings
            {
                Delimiter = Globals.Delimiter.Dot,
                TemperatureUnit = Units.TemperatureUnit.F,
                DateFormat = GlobalDateFormat.DataFormat_YYMMDD,
                TimeFormat = GlobalTimeFormat.TimeFormat_12H
            }));

            // The four changes travel as one length-prefixed command made of four M-prefixed
            // parts.
            Assert.Equal(new[] { Bytes('M', 'd', 2, 'M', 'U', 0xF5, 0x03, 'M', 'o', 3, 'M', 'H', 1) }, Sent());
        }

        [Fact]
        public void ThermocoupleTypesAndEnableFlags()
        {
            Assert.Empty(Update(new DeviceSettings
            {
                ThermocoupleTypeCh1 = Sensor.ThermocoupleType.Type_T,
                ThermocoupleTypeCh3 = Sensor.ThermocoupleType.Type_E,
                EnableCh2 = true
            }));

            // The types go in one command, channel then type in each part. The enable flags go in
            // a second command with one byte per channel, where only the second is set.
            Assert.Equal(new[] { Bytes('M', 'l', '1', 2, 'M', 'l', '3', 4), Bytes('M', 'V', 0, 1, 0, 0) }, Sent());
        }

        [Fact]
        public void NothingIsSentWhenNothingChanged()
        {
            Assert.Empty(Update(new DeviceSettings()));

            Assert.Empty(Sent());
        }

        [Fact]
        public void EachChangedGroupReportsItsOwnFailure()
        {
            // With no session every send fails; the offset and the brightness belong to separate
            // groups, so two boxes appear.
            Wrapper.Disconnect(Wrapper.SesVar.SESSION_HANDLE);

            Assert.Equal(2, Update(new DeviceSettings { OffsetCh2 = 1, DisplayBrightness = 3 }).Count);
        }

        [Fact]
        public void LoggerSettingsSendFiveCommandsFromTheBuffer()
        {
            // Numbering the first 15 buffer bytes shows which slice each command takes: 1 to 2, 3
            // to 7, 8 to 9, 10 to 11 and 12 to 15, in that order.
            for (var i = 0; i < 15; i++)
                device.Buffer[i] = (byte)(i + 1);

            using (var dlgDatalogger = new dlgDatalogger())
                Assert.True(device.DeviceSettings.SaveDataloggerSettings(device, dlgDatalogger));

            Assert.Equal(new[]
            {
                Bytes('M', 'I', 1, 2), Bytes('M', 'S', 3, 4, 5, 6, 7), Bytes('M', 'z', 8, 9), Bytes('M', 'y', 10, 11),
                Bytes('M', 'Z', 12, 13, 14, 15)
            }, Sent());
        }

        [Fact]
        public void LoggerSettingsStopAtTheFirstFailure()
        {
            // Without a connection the first command fails and saving goes no further, so exactly
            // one box is answered.
            Wrapper.Disconnect(Wrapper.SesVar.SESSION_HANDLE);

            using (var dlgDatalogger = new dlgDatalogger { Text = "Logger" })
            using (var boxes = new DialogAnswer(f => f.Text == "Logger", DialogResult.OK))
            {
                Assert.False(device.DeviceSettings.SaveDataloggerSettings(device, dlgDatalogger));
                Assert.Single(boxes.Answered);
            }
        }

        [Fact]
        public void AOneByteReplyIsAFailure()
        {
            // A one-byte reply must count as a failure on both paths, giving the same counts as a
            // lost connection. Afterwards the wait cursor must be gone.
            CutReplies(1);
            Assert.Equal(2, Update(new DeviceSettings { OffsetCh2 = 1, DisplayBrightness = 3 }).Count);

            using (var dlgDatalogger = new dlgDatalogger { Text = "Logger" })
            using (var boxes = new DialogAnswer(f => f.Text == "Logger", DialogResult.OK))
            {
                Assert.False(device.DeviceSettings.SaveDataloggerSettings(device, dlgDatalogger));
                Assert.Single(boxes.Answered);
            }
            Assert.Equal(Cursors.Default, Cursor.Current);
        }

        [Fact]
        public void LostConnectionIsReportedAsUnplug()
        {
            object unplugged = null;
            // Recording the sender proves the device itself raises the event, not its
            // Communication object.
            device.OnDeviceUnplug += (sender, e) => unplugged = sender;

            device.Communication.ReportConnectionLost();

            Assert.Same(device, unplugged);
        }
    }
}
