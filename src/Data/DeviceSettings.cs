/*
 * Holds one device's sensor, channel, alarm, datalogger and display settings and writes them to
 * the device as short command frames through device.ExecCommand. UpdateSettingsToDevice compares
 * an old and a new settings object and sends only what changed. It batches some groups into one
 * frame and checks each reply's header and, for most commands, the echo of the bytes sent. A
 * failed step there shows an error, but the remaining steps still run. SaveDataloggerSettings
 * instead sends payloads the caller has already placed in device.Buffer, and it stops at the first
 * rejected reply. Both methods show a wait cursor until they finish.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using MITEZA_GLOBALS_001;
using SOLRIBEX.Data;
using SOLRIBEX.Dialogs;
using SOLRIBEX.LocData;
using static SOLRIBEX.Settings.Alarm;
using static SOLRIBEX.Settings.Sensor;
using static SOLRIBEX.Settings.Units;
using Type = SOLRIBEX.Settings.Sensor.Type;

namespace SOLRIBEX.Data;

/// <summary>
/// Settings live in public fields with no validation. UpdateSettingsToDevice takes two instances
/// and derives its commands from their differences.
/// </summary>
public class DeviceSettings
{
    /// <summary>
    /// Sent as 0x01 for Ntc and as 0x02 for any other type, and only when it changes.
    /// </summary>
    public Type Sensor;
    /// <summary>
    /// Sent in tenths as a signed 16-bit value, the same encoding as the channel offsets.
    /// </summary>
    public float ManualCompensation;

    /// <summary>
    /// Each channel has the same group of four fields. Of these, UpdateSettingsToDevice sends the
    /// enable flag, the offset and the thermocouple type.
    /// </summary>
    public bool EnableCh1;
    public bool EnableCh1Offset;
    public float OffsetCh1;
    /// <summary>
    /// Sent as type codes K=1, T=2, J=3 and E=4 after the channel digit.
    /// </summary>
    public ThermocoupleType ThermocoupleTypeCh1;

    public bool EnableCh2;
    public bool EnableCh2Offset;
    public float OffsetCh2;
    public ThermocoupleType ThermocoupleTypeCh2;

    public bool EnableCh3;
    public bool EnableCh3Offset;
    public float OffsetCh3;
    public ThermocoupleType ThermocoupleTypeCh3;

    public bool EnableCh4;
    public bool EnableCh4Offset;
    public float OffsetCh4;
    public ThermocoupleType ThermocoupleTypeCh4;

    public Mode ModeCh1;
    public Globals.Channels AlarmChannelCh1;
    public float LowerLimitCh1;
    public float UpperLimitCh1;
    public bool enableLowerLimitCh1;
    public bool enableUpperLimitCh1;

    public Mode ModeCh2;
    public Globals.Channels AlarmChannelCh2;
    public float LowerLimitCh2;
    public float UpperLimitCh2;
    public bool enableLowerLimitCh2;
    public bool enableUpperLimitCh2;

    public Mode ModeCh3;
    public Globals.Channels AlarmChannelCh3;
    public float LowerLimitCh3;
    public float UpperLimitCh3;
    public bool enableLowerLimitCh3;
    public bool enableUpperLimitCh3;

    public Mode ModeCh4;
    public Globals.Channels AlarmChannelCh4;
    public float LowerLimitCh4;
    public float UpperLimitCh4;
    public bool enableLowerLimitCh4;
    public bool enableUpperLimitCh4;

    public byte DataloggerStartMode;
    public byte DataloggerStopMode;
    public uint DataloggerInterval;
    public uint DataloggerDuration;

    /// <summary>
    /// Sent as 1 for Comma and 2 for Dot.
    /// </summary>
    public Globals.Delimiter Delimiter;
    /// <summary>
    /// Date formats are sent as DDMMYY=1, MMDDYY=2 and YYMMDD=3. Time formats are sent as 24H=0 and
    /// 12H=1.
    /// </summary>
    public MITEZA_GLOBALS_001.GlobalDateFormat DateFormat;
    public MITEZA_GLOBALS_001.GlobalTimeFormat TimeFormat;
    /// <summary>
    /// Brightness, timer, language and power-saving values are each sent as one raw byte, with no
    /// range check here.
    /// </summary>
    public byte DisplayBrightness;
    public byte ScreenSaverBrightness;
    public byte ScreenSaverTimer;
    public byte Language;
    public byte PowerSavingMode;
    public TemperatureUnit TemperatureUnit;

    #region DataLogger

    public bool LoadDataloggerSettings(Device device)
    {
        return true;
    }

    /// <summary>
    /// Sends five datalogger commands whose payloads come from device.Buffer[0] through [14], so
    /// the caller must fill that buffer first. dlg is used only as the message box title. Each
    /// reply must start with the expected header and echo the payload. The first failure restores
    /// the cursor, shows its own error text and returns false without sending the later commands.
    /// </summary>
    public bool SaveDataloggerSettings(Device device, dlgDatalogger dlg)
    {
        Globals.MouseWait();

        // Scan Period
        var resp = device.ExecCommand(new[] { (byte)'M', (byte)'I', device.Buffer[0], device.Buffer[1] });
        // A good reply begins with a length-like byte (0x06 here) followed by an echo of the
        // payload bytes. A reply too short to hold them counts as a failure.
        if ((resp == null) || (resp.Length < 3) || (resp[0] != 0x06) || (resp[1] != device.Buffer[0]) || (resp[2] != device.Buffer[1]))
        {
            Globals.MouseNormal();
            MessageBox.Show(EN.DlgError1, dlg.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            return false;
        }

        // Start/Stop Mode
        resp = device.ExecCommand(new[] { (byte)'M', (byte)'S', device.Buffer[2], device.Buffer[3], device.Buffer[4], device.Buffer[5], device.Buffer[6] });
        if (resp == null || resp.Length < 6 || resp[0] != 0x08 || resp[1] != device.Buffer[2] || resp[2] != device.Buffer[3] || resp[3] != device.Buffer[4] ||
            resp[4] != device.Buffer[5] || resp[5] != device.Buffer[6])
        {
            Globals.MouseNormal();
            MessageBox.Show(EN.DlgError2, dlg.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            return false;
        }

        // Hysteresis
        resp = device.ExecCommand(new[] { (byte)'M', (byte)'z', device.Buffer[7], device.Buffer[8] });
        if (resp == null || resp.Length < 3 || resp[0] != 0x06 || resp[1] != device.Buffer[7] || resp[2] != device.Buffer[8])
        {
            Globals.MouseNormal();
            MessageBox.Show(EN.DlgError3, dlg.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            return false;
        }

        // The next two bytes, Buffer[9] and [10], are checked the same way but report DlgError4.
        resp = device.ExecCommand(new[] { (byte)'M', (byte)'y', device.Buffer[9], device.Buffer[10] });
        if (resp == null || resp.Length < 3 || resp[0] != 0x06 || resp[1] != device.Buffer[9] || resp[2] != device.Buffer[10])
        {
            Globals.MouseNormal();
            MessageBox.Show(EN.DlgError4, dlg.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            return false;
        }

        // The last four payload bytes, Buffer[11] to [14], need a reply of at least five bytes
        // that starts with 0x08.
        resp = device.ExecCommand(new[]
            { (byte)'M', (byte)'Z', device.Buffer[11], device.Buffer[12], device.Buffer[13], device.Buffer[14] });
        if (resp == null || resp.Length < 5 || resp[0] != 0x08 || resp[1] != device.Buffer[11] || resp[2] != device.Buffer[12] ||
            resp[3] != device.Buffer[13] || resp[4] != device.Buffer[14])
        {
            Globals.MouseNormal();
            MessageBox.Show(EN.DlgError6, dlg.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            return false;
        }

        // Reached only when all five commands were accepted.
        Globals.MouseNormal();
        return true;
    }

    #endregion

    #region Device Settings

    public bool LoadFromDevice(Device device)
    {
        return true;
    }

    /// <summary>
    /// Sends a command only for settings that differ between oldSettings and newSettings, so two
    /// equal objects send nothing. The commands go out in a fixed order: sensor, the format group,
    /// offsets then compensation, thermocouple types, the single-byte display values, and finally
    /// channel enables. A rejected or missing reply shows the same Dlg1L02 error but does not stop
    /// later steps. Nothing is returned, so the caller cannot tell afterwards which changes reached
    /// the device.
    /// </summary>
    public static void UpdateSettingsToDevice(Device device, DeviceSettings oldSettings, DeviceSettings newSettings, dlgDeviceSettings dlg)
    {
        Globals.MouseWait();

        if (oldSettings.Sensor != newSettings.Sensor)
        {
            // The reply must be header 0x06 followed by the same type byte. For example, after
            // switching to Ntc the device must answer 0x06 0x01.
            var resp = device.ExecCommand(new[] { (byte)'M', (byte)'g', (byte)(newSettings.Sensor == Type.Ntc ? 0x01 : 0x02) });
            if ((resp == null) || (resp.Length < 2) || (resp[0] != 0x06) || ((newSettings.Sensor != Type.Ntc ? 0x02 : 0x01) != resp[1]))
                MessageBox.Show(EN.Dlg1L02, dlg.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        // b collects several 'M' commands back to back, so a whole group goes to the device in one
        // ExecCommand call. It is cleared and reused for the thermocouple group further down.
        var b = new List<byte>();
        // Only the changed members of this group are appended, in the order delimiter, unit, date
        // format, time format.
        if (oldSettings.Delimiter != newSettings.Delimiter || oldSettings.DateFormat != newSettings.DateFormat || oldSettings.TimeFormat != newSettings.TimeFormat ||
            oldSettings.TemperatureUnit != newSettings.TemperatureUnit)
        {
            b.Clear();
            {
                if (oldSettings.Delimiter != newSettings.Delimiter)
                {
                    b.Add((byte)'M');
                    b.Add((byte)'d');
                    switch (newSettings.Delimiter)
                    {
                        case Globals.Delimiter.Comma:
                            b.Add(0x01);
                            break;
                        case Globals.Delimiter.Dot:
                            b.Add(0x02);
                            break;
                    }
                }

                if (oldSettings.TemperatureUnit != newSettings.TemperatureUnit)
                {
                    b.Add((byte)'M');
                    b.Add((byte)'U');
                    switch (newSettings.TemperatureUnit)
                    {
                        case TemperatureUnit.C:
                            b.Add(0xf4);
                            b.Add(0x03);
                            break;
                        case TemperatureUnit.F:
                            b.Add(0xf5);
                            b.Add(0x03);
                            break;
                        case TemperatureUnit.K:
                            b.Add(0xf6);
                            b.Add(0x03);
                            break;
                    }
                }

                if (oldSettings.DateFormat != newSettings.DateFormat)
                {
                    b.Add((byte)'M');
                    b.Add((byte)'o');
                    switch (newSettings.DateFormat)
                    {
                        case MITEZA_GLOBALS_001.GlobalDateFormat.DateFormat_DDMMYY:
                            b.Add(1);
                            break;
                        case MITEZA_GLOBALS_001.GlobalDateFormat.DataFormat_MMDDYY:
                            b.Add(2);
                            break;
                        case MITEZA_GLOBALS_001.GlobalDateFormat.DataFormat_YYMMDD:
                            b.Add(3);
                            break;
                    }
                }

                if (oldSettings.TimeFormat != newSettings.TimeFormat)
                {
                    b.Add((byte)'M');
                    b.Add((byte)'H');
                    switch (newSettings.TimeFormat)
                    {
                        case MITEZA_GLOBALS_001.GlobalTimeFormat.TimeFormat_24H:
                            b.Add(0);
                            break;
                        case MITEZA_GLOBALS_001.GlobalTimeFormat.TimeFormat_12H:
                            b.Add(1);
                            break;
                    }
                }

                // This reply is checked only by its first byte, which must equal the frame length
                // plus two. Changing only the delimiter to Comma sends 'M','d',0x01, three bytes,
                // so the answer must begin with 5. Changing the delimiter and the time format
                // sends six bytes and expects 8.
                var resp = device.ExecCommand(b.ToArray());
                if (resp == null || resp.Length == 0 || resp[0] != b.Count + 2)
                    MessageBox.Show(EN.Dlg1L02, dlg.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        // Offsets and manual compensation share one guard, but each value still goes out as its
        // own command, with the channel offsets first.
        if (oldSettings.ManualCompensation != newSettings.ManualCompensation ||
            oldSettings.OffsetCh1 != newSettings.OffsetCh1 ||
            oldSettings.OffsetCh2 != newSettings.OffsetCh2 ||
            oldSettings.OffsetCh3 != newSettings.OffsetCh3 ||
            oldSettings.OffsetCh4 != newSettings.OffsetCh4)
        {
            {
                // Each changed channel gets its own frame and reply check, and unchanged channels
                // send nothing.
                if (oldSettings.OffsetCh1 != newSettings.OffsetCh1)
                {
                    // Offsets are sent in tenths as a 16-bit value in the machine's byte order.
                    // For example, 1.5 becomes 15, sent as 0x0F 0x00. A negative offset is sent in
                    // two's complement, so -1.5 becomes 0xF1 0xFF.
                    var value = (ushort)(short)(newSettings.OffsetCh1 * 10);
                    // The frame is staged in device.Buffer and then copied, so the reply check
                    // compares against exactly what was sent. This overwrites Buffer[0] to [5],
                    // the bytes SaveDataloggerSettings reads as payload, so those bytes must be
                    // refilled before that call.
                    device.Buffer[0] = (byte)'M';
                    device.Buffer[1] = (byte)'C';
                    device.Buffer[2] = (byte)'1';
                    device.Buffer[3] = (byte)'0';
                    device.Buffer[4] = BitConverter.GetBytes(value)[0];
                    device.Buffer[5] = BitConverter.GetBytes(value)[1];
                    var resp = device.ExecCommand(new[] { device.Buffer[0], device.Buffer[1], device.Buffer[2], device.Buffer[3], device.Buffer[4], device.Buffer[5] });
                    // The reply must be header 0x06 followed by an echo of all four bytes after
                    // 'M','C', so at least five bytes.
                    if ((resp == null) || (resp.Length < 5) || (resp[0] != 0x06) || (resp[1] != device.Buffer[2]) || (resp[2] != device.Buffer[3]) ||
                        (resp[3] != device.Buffer[4]) || (resp[4] != device.Buffer[5]))
                        MessageBox.Show(EN.Dlg1L02, dlg.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                if (oldSettings.OffsetCh2 != newSettings.OffsetCh2)
                {
                    // Same tenths encoding as channel 1. The cast truncates toward zero, so 1.25
                    // becomes 12 and -1.25 becomes -12. Offsets beyond about ±3276.7 do not fit in
                    // a short.
                    var value = (ushort)(short)(newSettings.OffsetCh2 * 10);
                    device.Buffer[0] = (byte)'M';
                    device.Buffer[1] = (byte)'C';
                    // The digit after 'C' selects the channel, '1' to '4' for the four channels.
                    device.Buffer[2] = (byte)'2';
                    device.Buffer[3] = (byte)'0';
                    device.Buffer[4] = BitConverter.GetBytes(value)[0];
                    device.Buffer[5] = BitConverter.GetBytes(value)[1];
                    var resp = device.ExecCommand(new[] { device.Buffer[0], device.Buffer[1], device.Buffer[2], device.Buffer[3], device.Buffer[4], device.Buffer[5] });
                    if ((resp == null) || (resp.Length < 5) || (resp[0] != 0x06) || (resp[1] != device.Buffer[2]) || (resp[2] != device.Buffer[3]) ||
                        (resp[3] != device.Buffer[4]) || (resp[4] != device.Buffer[5]))
                        MessageBox.Show(EN.Dlg1L02, dlg.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                if (oldSettings.OffsetCh3 != newSettings.OffsetCh3)
                {
                    // Channel 3 differs from channel 1 only in its digit '3'.
                    var value = (ushort)(short)(newSettings.OffsetCh3 * 10);
                    device.Buffer[0] = (byte)'M';
                    device.Buffer[1] = (byte)'C';
                    device.Buffer[2] = (byte)'3';
                    device.Buffer[3] = (byte)'0';
                    device.Buffer[4] = BitConverter.GetBytes(value)[0];
                    device.Buffer[5] = BitConverter.GetBytes(value)[1];
                    var resp = device.ExecCommand(new[] { device.Buffer[0], device.Buffer[1], device.Buffer[2], device.Buffer[3], device.Buffer[4], device.Buffer[5] });
                    if ((resp == null) || (resp.Length < 5) || (resp[0] != 0x06) || (resp[1] != device.Buffer[2]) || (resp[2] != device.Buffer[3]) ||
                        (resp[3] != device.Buffer[4]) || (resp[4] != device.Buffer[5]))
                        MessageBox.Show(EN.Dlg1L02, dlg.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                if (oldSettings.OffsetCh4 != newSettings.OffsetCh4)
                {
                    // Channel 4 uses the digit '4'. This is the last offset sent before the
                    // compensation.
                    var value = (ushort)(short)(newSettings.OffsetCh4 * 10);
                    device.Buffer[0] = (byte)'M';
                    device.Buffer[1] = (byte)'C';
                    device.Buffer[2] = (byte)'4';
                    device.Buffer[3] = (byte)'0';
                    device.Buffer[4] = BitConverter.GetBytes(value)[0];
                    device.Buffer[5] = BitConverter.GetBytes(value)[1];
                    var resp = device.ExecCommand(new[] { device.Buffer[0], device.Buffer[1], device.Buffer[2], device.Buffer[3], device.Buffer[4], device.Buffer[5] });
                    if ((resp == null) || (resp.Length < 5) || (resp[0] != 0x06) || (resp[1] != device.Buffer[2]) || (resp[2] != device.Buffer[3]) ||
                        (resp[3] != device.Buffer[4]) || (resp[4] != device.Buffer[5]))
                        MessageBox.Show(EN.Dlg1L02, dlg.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            // Uses the same tenths encoding but has no channel digit, so the reply echoes just the
            // two value bytes after 0x06.
            if (oldSettings.ManualCompensation != newSettings.ManualCompensation)
            {
                var value = (ushort)(short)(newSettings.ManualCompensation * 10);
                device.Buffer[0] = (byte)'M';
                device.Buffer[1] = (byte)'K';
                device.Buffer[2] = BitConverter.GetBytes(value)[0];
                device.Buffer[3] = BitConverter.GetBytes(value)[1];
                var resp = device.ExecCommand(new[] { device.Buffer[0], device.Buffer[1], device.Buffer[2], device.Buffer[3] });
                if ((resp == null) || (resp.Length < 3) || (resp[0] != 0x06) || (resp[1] != device.Buffer[2]) || (resp[2] != device.Buffer[3]))
                    MessageBox.Show(EN.Dlg1L02, dlg.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        if (oldSettings.ThermocoupleTypeCh1 != newSettings.ThermocoupleTypeCh1 ||
            oldSettings.ThermocoupleTypeCh2 != newSettings.ThermocoupleTypeCh2 ||
            oldSettings.ThermocoupleTypeCh3 != newSettings.ThermocoupleTypeCh3 ||
            oldSettings.ThermocoupleTypeCh4 != newSettings.ThermocoupleTypeCh4)
        {
            // Thermocouple changes are batched like the format group: one 'M','l',channel
            // digit,type code quartet for each changed channel.
            b.Clear();
            {
                if (oldSettings.ThermocoupleTypeCh1 != newSettings.ThermocoupleTypeCh1)
                {
                    b.Add((byte)'M');
                    b.Add((byte)'l');
                    b.Add((byte)'1');
                    switch (newSettings.ThermocoupleTypeCh1)
                    {
                        case ThermocoupleType.Type_K:
                            b.Add(1);
                            break;
                        case ThermocoupleType.Type_T:
                            b.Add(2);
                            break;
                        case ThermocoupleType.Type_J:
                            b.Add(3);
                            break;
                        case ThermocoupleType.Type_E:
                            b.Add(4);
                            break;
                    }
                }

                if (oldSettings.ThermocoupleTypeCh2 != newSettings.ThermocoupleTypeCh2)
                {
                    b.Add((byte)'M');
                    b.Add((byte)'l');
                    b.Add((byte)'2');
                    switch (newSettings.ThermocoupleTypeCh2)
                    {
                        case ThermocoupleType.Type_K:
                            b.Add(1);
                            break;
                        case ThermocoupleType.Type_T:
                            b.Add(2);
                            break;
                        case ThermocoupleType.Type_J:
                            b.Add(3);
                            break;
                        case ThermocoupleType.Type_E:
                            b.Add(4);
                            break;
                    }
                }

                if (oldSettings.ThermocoupleTypeCh3 != newSettings.ThermocoupleTypeCh3)
                {
                    b.Add((byte)'M');
                    b.Add((byte)'l');
                    b.Add((byte)'3');
                    switch (newSettings.ThermocoupleTypeCh3)
                    {
                        case ThermocoupleType.Type_K:
                            b.Add(1);
                            break;
                        case ThermocoupleType.Type_T:
                            b.Add(2);
                            break;
                        case ThermocoupleType.Type_J:
                            b.Add(3);
                            break;
                        case ThermocoupleType.Type_E:
                            b.Add(4);
                            break;
                    }
                }

                if (oldSettings.ThermocoupleTypeCh4 != newSettings.ThermocoupleTypeCh4)
                {
                    b.Add((byte)'M');
                    b.Add((byte)'l');
                    b.Add((byte)'4');
                    switch (newSettings.ThermocoupleTypeCh4)
                    {
                        case ThermocoupleType.Type_K:
                            b.Add(1);
                            break;
                        case ThermocoupleType.Type_T:
                            b.Add(2);
                            break;
                        case ThermocoupleType.Type_J:
                            b.Add(3);
                            break;
                        case ThermocoupleType.Type_E:
                            b.Add(4);
                            break;
                    }
                }

                // Checked like the format group. With channels 1 and 3 changed, b holds eight
                // bytes and the reply must begin with 10.
                var resp = device.ExecCommand(b.ToArray());
                if ((resp == null) || (resp.Length == 0) || (resp[0] != b.Count + 2))
                    MessageBox.Show(EN.Dlg1L02, dlg.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        // This and the next four settings each send 'M', a command letter and the raw byte. Each
        // expects header 0x05 followed by that byte echoed back.
        if (oldSettings.DisplayBrightness != newSettings.DisplayBrightness)
        {
            device.Buffer[0] = (byte)'M';
            device.Buffer[1] = (byte)'b';
            device.Buffer[2] = newSettings.DisplayBrightness;
            var resp = device.ExecCommand(new[] { device.Buffer[0], device.Buffer[1], device.Buffer[2] });
            if ((resp == null) || (resp.Length < 2) || (resp[0] != 0x05) || (resp[1] != device.Buffer[2]))
                MessageBox.Show(EN.Dlg1L02, dlg.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        if (oldSettings.ScreenSaverBrightness != newSettings.ScreenSaverBrightness)
        {
            device.Buffer[0] = (byte)'M';
            device.Buffer[1] = (byte)'d';
            device.Buffer[2] = newSettings.ScreenSaverBrightness;
            var resp = device.ExecCommand(new[] { device.Buffer[0], device.Buffer[1], device.Buffer[2] });
            if (resp == null || resp.Length < 2 || resp[0] != 0x05 || resp[1] != device.Buffer[2])
                MessageBox.Show(EN.Dlg1L02, dlg.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        if (oldSettings.ScreenSaverTimer != newSettings.ScreenSaverTimer)
        {
            device.Buffer[0] = (byte)'M';
            device.Buffer[1] = (byte)'D';
            device.Buffer[2] = newSettings.ScreenSaverTimer;
            var resp = device.ExecCommand(new[] { device.Buffer[0], device.Buffer[1], device.Buffer[2] });
            if ((resp == null) || (resp.Length < 2) || (resp[0] != 0x05) || (resp[1] != device.Buffer[2]))
                MessageBox.Show(EN.Dlg1L02, dlg.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        if (oldSettings.Language != newSettings.Language)
        {
            device.Buffer[0] = (byte)'M';
            device.Buffer[1] = (byte)'f';
            device.Buffer[2] = newSettings.Language;
            var resp = device.ExecCommand(new[] { device.Buffer[0], device.Buffer[1], device.Buffer[2] });
            if ((resp == null) || (resp.Length < 2) || (resp[0] != 0x05) || (resp[1] != device.Buffer[2]))
                MessageBox.Show(EN.Dlg1L02, dlg.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        if (oldSettings.PowerSavingMode != newSettings.PowerSavingMode)
        {
            device.Buffer[0] = (byte)'M';
            device.Buffer[1] = (byte)'q';
            device.Buffer[2] = newSettings.PowerSavingMode;
            var resp = device.ExecCommand(new[] { device.Buffer[0], device.Buffer[1], device.Buffer[2] });
            if ((resp == null) || (resp.Length < 2) || (resp[0] != 0x05) || (resp[1] != device.Buffer[2]))
                MessageBox.Show(EN.Dlg1L02, dlg.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        // All four enable flags are sent together whenever any one of them changes, as 1 for on
        // and 0 for off. Turning on only channel 2 while the others are already on sends 1,1,1,1.
        if (oldSettings.EnableCh1 != newSettings.EnableCh1 || oldSettings.EnableCh2 != newSettings.EnableCh2 ||
            oldSettings.EnableCh3 != newSettings.EnableCh3 || oldSettings.EnableCh4 != newSettings.EnableCh4)
        {
            device.Buffer[0] = (byte)'M';
            device.Buffer[1] = (byte)'V';
            device.Buffer[2] = (byte)(newSettings.EnableCh1 ? 1 : 0);
            device.Buffer[3] = (byte)(newSettings.EnableCh2 ? 1 : 0);
            device.Buffer[4] = (byte)(newSettings.EnableCh3 ? 1 : 0);
            device.Buffer[5] = (byte)(newSettings.EnableCh4 ? 1 : 0);
            // A six-byte frame must be answered by 0x06 and the four flags, as with the offsets.
            var resp = device.ExecCommand(new[] { device.Buffer[0], device.Buffer[1], device.Buffer[2], device.Buffer[3], device.Buffer[4], device.Buffer[5] });
            if ((resp == null) || (resp.Length < 5) || (resp[0] != 0x06) || (resp[1] != device.Buffer[2]) || (resp[2] != device.Buffer[3]) ||
                (resp[3] != device.Buffer[4]) || (resp[4] != device.Buffer[5]))
                MessageBox.Show(EN.Dlg1L02, dlg.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        // The wait cursor stays on through every error box above and is restored only here.
        Globals.MouseNormal();
    }

    #endregion
}
