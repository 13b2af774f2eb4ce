/*
 * Device.cs defines a path constant for the manual and the Device class. Device owns a
 * MitezaCommunication, a DeviceSettings and a Timer, all created in its constructor. A lost
 * connection on that communication object is passed on to subscribers as OnDeviceUnplug.
 * ExecCommand sends raw commands through the static Wrapper using the session handle in
 * Wrapper.SesVar, not through the communication field.
 */
using MITEZA_Communication_001;
using MITEZA_Communication_001.Communication;
using MITEZA_SESSION_002;
using SOLRIBEX.Data;
using System;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;

public class MANUAL_NAME
{
	/// <summary>
	/// This is a relative path, so it resolves against the process's current directory, not the
	/// executable's folder.
	/// </summary>
	public const string csManual = ".\\Manual\\manual.pdf";

	public MANUAL_NAME()
	{
	}
}

namespace SOLRIBEX
{
	public class Device
	{
		private string firmwareVersion;

		private string serialNumber;

		/// <summary>
		/// This field is static, so every Device instance reports the same DataLoggerStatus.
		/// </summary>
		private static int loggerStatus;

		private Globals.Model deviceModel;

		private MitezaCommunication communication;

		private Timer liveTimer;

		private DeviceSettings deviceSettings;

		public bool RunningThreadCheckSerialPort;

		/// <summary>
		/// Command payload shared by the settings code: its bytes are written before a command is sent.
		/// </summary>
		public byte[] Buffer = new byte[16];

		public event EventHandler OnNewLiveValue;

		/// <summary>
		/// Raised from OnConnectionLost when the communication object created in the constructor
		/// reports ConnectionLost.
		/// </summary>
		public event EventHandler OnDeviceUnplug;

		public bool IsLive
		{
			get
			{
				return true;
			}
			set
			{
			}
		}

		public bool CheckDataloggerStatus
		{
			set
			{
			}
		}

		public SerialPort SerialPort
		{
			get
			{
				return null;
			}
			set
			{
			}
		}

		public MitezaCommunication Communication
		{
			get
			{
				return this.communication;
			}
			// Assigning a new instance here does not move the ConnectionLost subscription, so that
			// instance will not raise OnDeviceUnplug.
			set
			{
				this.communication = value;
			}
		}

		public string SerialNumber
		{
			get
			{
				return this.serialNumber;
			}
		}

		public string FirmwareVersion
		{
			get
			{
				return this.firmwareVersion;
			}
		}

		public Globals.Model DeviceModel
		{
			get
			{
				return this.deviceModel;
			}
		}

		public bool ReceiveData
		{
			get
			{
				return true;
			}
			set
			{
			}
		}

		public SessionManager SessionManager
		{
			get
			{
				return null;
			}
			set
			{
			}
		}

		public DeviceSettings DeviceSettings
		{
			get
			{
				return this.deviceSettings;
			}
			set
			{
				this.deviceSettings = value;
			}
		}

		public int DataLoggerStatus
		{
			get
			{
				return Device.loggerStatus;
			}
		}

		public Device()
		{
			this.liveTimer = new Timer();
			this.communication = new MitezaCommunication();
			// Subscribes only this constructor-made instance; that is the sole source of
			// OnDeviceUnplug.
			this.communication.ConnectionLost += this.OnConnectionLost;
			this.deviceSettings = new DeviceSettings();
		}

		private void OnConnectionLost(object sender, EventArgs e)
		{
			// The null-conditional call skips raising the event when there are no subscribers; the
			// original EventArgs are passed on with this Device as sender.
			this.OnDeviceUnplug?.Invoke(this, e);
		}

		/// <summary>
		/// Sends command[0] as main code, command[1] as sub code and the rest as data. Returns the
		/// reply cut to its length, or null when the call fails.
		/// </summary>
		public byte[] ExecCommand(byte[] command)
		{
			// The command must hold at least the two code bytes: one byte makes the size -1 and
			// throws, and null throws. For example, {0x10, 0x02, 0xAA, 0xBB} gives main code 0x10,
			// sub code 0x02 and data {0xAA, 0xBB}.
			byte[] data = new byte[command.Length - 2];
			Array.Copy(command, 2, data, 0, data.Length);
			byte[] response = new byte[256];
			// Goes in as the buffer capacity (256) and comes back by ref as the number of reply
			// bytes.
			uint responseLength = (uint)response.Length;
			// Any nonzero status counts as failure, and the reply buffer is then discarded.
			if (Wrapper.SendDirectCommand(Wrapper.SesVar.SESSION_HANDLE, command[0], command[1], data, (uint)data.Length, response, ref responseLength) != 0)
			{
				return null;
			}
			// Trims the buffer to the reported length, so a reported length of 5 gives a 5-byte
			// array.
			Array.Resize(ref response, (int)responseLength);
			return response;
		}

		public Measurment GetLiveMeasurment()
		{
			return null;
		}

		public void Start(string sessName, int interval)
		{
		}

		public void Stop()
		{
		}

		public bool SendSync(RequestItem request, ref ResponseItem responseItem, bool bShowMessageIfCanceled = false)
		{
			return true;
		}

		public void Connect()
		{
		}

		public void Disconnect()
		{
		}

		public string GetDataloggerStatus()
		{
			return null;
		}

		public Color GetDataloggerForeColor()
		{
			return default(Color);
		}

		public bool DataloggerDeleteAll()
		{
			return true;
		}

		public bool DataloggerDeleteSingle(byte index)
		{
			return true;
		}

		public bool GetStartMode(byte resp)
		{
			return true;
		}

		public bool GetStopMode(byte resp)
		{
			return true;
		}

		public bool GetSamplingInterval(byte[] resp)
		{
			return true;
		}

		public bool GetTimeInterval(byte[] resp)
		{
			return true;
		}
	}
}
