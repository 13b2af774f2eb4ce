using MITEZA_Communication_001;
using MITEZA_Communication_001.Communication;
using MITEZA_SESSION_002;
using SOLRIBEX.Data;
using System;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;

/// <summary>
/// Holds the relative path of the manual, resolved against the current working directory.
/// </summary>
public class MANUAL_NAME
{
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
		/// Static, so every Device instance shares one logger status value.
		/// </summary>
		private static int loggerStatus;

		private Globals.Model deviceModel;

		private MitezaCommunication communication;

		private Timer liveTimer;

		private DeviceSettings deviceSettings;

		/// <summary>
		/// Public field, read and written from outside.
		/// </summary>
		public bool RunningThreadCheckSerialPort;

		public event EventHandler OnNewLiveValue;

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
				return null;
			}
			set
			{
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
				return null;
			}
			set
			{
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
			// The live timer and communication object are created before the handler is attached,
			// so a lost connection is reported from the first use.
			this.liveTimer = new Timer();
			this.communication = new MitezaCommunication();
			this.communication.ConnectionLost += this.OnConnectionLost;
			this.deviceSettings = new DeviceSettings();
		}

		private void OnConnectionLost(object sender, EventArgs e)
		{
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

		/// <summary>
		/// The optional flag defaults to false when the caller omits it.
		/// </summary>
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

		/// <summary>
		/// The index is a byte, so only 0 to 255 can be addressed.
		/// </summary>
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

		/// <summary>
		/// Parses a response byte array into the sampling interval and returns whether it
		/// succeeded.
		/// </summary>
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
