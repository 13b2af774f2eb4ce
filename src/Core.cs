using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SOLRIBEX
{
    public class Wrapper
    {
        [DllImport("MITEZA_Communication_layer.dll", EntryPoint = "CreateSession", CallingConvention = CallingConvention.Cdecl)]
        [ComVisible(true)]
        public static extern IntPtr CreateSession(int Reserved);

        [DllImport("MITEZA_Communication_layer.dll", EntryPoint = "ReleaseSession", CallingConvention = CallingConvention.Cdecl)]
        public static extern int ReleaseSession(IntPtr hSession, int Reserved);

        [DllImport("MITEZA_Communication_layer.dll", EntryPoint = "Connect", CallingConvention = CallingConvention.Cdecl)]
        public static extern int Connect(IntPtr hSession, int Interface, byte[] PCDName, int PCDType, int Baudrate);

        [DllImport("MITEZA_Communication_layer.dll", EntryPoint = "Disconnect", CallingConvention = CallingConvention.Cdecl)]
        public static extern int Disconnect(IntPtr hSession);

        [DllImport("MITEZA_Communication_layer.dll", EntryPoint = "SendDirectCommand", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SendDirectCommand(IntPtr hSession, byte mCMDCode, byte sCMDCode, byte[] pCMDData,
            uint CMDDataLen, byte[] pRespData, ref uint pRespDataLen);

        public abstract class SesVar
        {
            /// <summary>
            ///     HANDLE to the DLL
            /// </summary>
            public static IntPtr SESSION_HANDLE;

            /// <summary>
            ///     Status of the connecion to a MITEZA-T420 logger
            /// </summary>
            public static bool conn_status;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public static void string2bytes(string DataIn, ref byte[] DataOut, ref int Length)
            {
            }

            /// <summary>
            ///     This class contains static/session variables. This class is also used in other forms
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            static SesVar()
            {
                SESSION_HANDLE = IntPtr.Zero;
                conn_status = false;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Wrapper()
        {
        }
    }

    public class SDC_params
    {
        private byte mainCommand;

        private byte subCommand;

        private string commandParameters;

        private uint responseLength;

        private byte[] responseData;

        public byte mCmd
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get
            {
                return 0;
            }
            [MethodImpl(MethodImplOptions.NoInlining)] set
            {
            }
        }

        public byte sCmd
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get
            {
                return 0;
            }
            [MethodImpl(MethodImplOptions.NoInlining)] set
            {
            }
        }

        public string cmdParams
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get
            {
                return default(string);
            }
            [MethodImpl(MethodImplOptions.NoInlining)] set
            {
            }
        }

        public byte[] DataOut
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get
            {
                return default(byte[]);
            }
            [MethodImpl(MethodImplOptions.NoInlining)] set
            {
            }
        }

        public uint resLength
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get
            {
                return 0;
            }
            [MethodImpl(MethodImplOptions.NoInlining)] set
            {
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SDC_params()
        {
        }
    }
}
namespace SOLRIBEX.Properties
{
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [DebuggerNonUserCode]
    internal class Resources
    {
        private static ResourceManager resourceMan;

        private static CultureInfo resourceCulture;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Resources()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get
            {
                return null;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get
            {
                return null;
            }
            [MethodImpl(MethodImplOptions.NoInlining)] set
            {
            }
        }

        internal static byte[] _002_001_driver
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get
            {
                return null;
            }
        }

        internal static byte[] _002_002_driver
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get
            {
                return null;
            }
        }

        internal static byte[] _007_001_driver
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get
            {
                return null;
            }
        }

        internal static byte[] _007_002_driver
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get
            {
                return null;
            }
        }

        internal static byte[] _008_007_driver
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get
            {
                return null;
            }
        }

        internal static Bitmap chart3_multi_software_icon_40x41
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get
            {
                return null;
            }
        }

        internal static Bitmap chart3_multi_software_icon_o_40x41
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get
            {
                return null;
            }
        }

        internal static Bitmap geraet_pc_software_icon
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get
            {
                return null;
            }
        }

        internal static Bitmap geraet_pc_software_icon_o
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get
            {
                return null;
            }
        }

        internal static Bitmap geraet_rec_software_icon
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get
            {
                return null;
            }
        }

        internal static Bitmap geraet_rec_software_icon_o
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get
            {
                return null;
            }
        }

        internal static Bitmap pc_csv_software_icon
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get
            {
                return null;
            }
        }

        internal static Bitmap pc_csv_software_icon_o
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get
            {
                return null;
            }
        }

        internal static string sInfoTitle
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get
            {
                return null;
            }
        }

        internal static Bitmap sm_Clock_on
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get
            {
                return null;
            }
        }

        internal static Bitmap sm_Clock_on_o
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get
            {
                return null;
            }
        }

        internal static Bitmap sm_connect
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get
            {
                return null;
            }
        }

        internal static Bitmap sm_connect_o
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get
            {
                return null;
            }
        }

        internal static Bitmap sm_connected
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get
            {
                return null;
            }
        }

        internal static Bitmap sm_connected_o
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get
            {
                return null;
            }
        }

        internal static Bitmap sm_datalogger_delete
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get
            {
                return null;
            }
        }

        internal static Bitmap sm_datalogger_delete_o
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get
            {
                return null;
            }
        }

        internal static Bitmap sm_datalogger_stop
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get
            {
                return null;
            }
        }

        internal static Bitmap sm_datalogger_stop_o
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get
            {
                return null;
            }
        }

        internal static Bitmap sm_disconnect
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get
            {
                return null;
            }
        }

        internal static Bitmap sm_disconnect_o
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get
            {
                return null;
            }
        }

        internal static Bitmap sm_disconnected
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get
            {
                return null;
            }
        }

        internal static Bitmap sm_disconnected_o
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get
            {
                return null;
            }
        }

        internal static Bitmap sm_Export
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get
            {
                return null;
            }
        }

        internal static Bitmap sm_Export_o
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get
            {
                return null;
            }
        }

        internal static Bitmap sm_export_pdf
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get
            {
                return null;
            }
        }

        internal static Bitmap sm_export_pdf_o
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get
            {
                return null;
            }
        }

        internal static Bitmap sm_Grid
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get
            {
                return null;
            }
        }

        internal static Bitmap sm_Grid_a
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get
            {
                return null;
            }
        }

        internal static Bitmap sm_Grid_o
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get
            {
                return null;
            }
        }

        internal static Bitmap sm_Hand_PAN
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get
            {
                return null;
            }
        }

        internal static Bitmap sm_Hand_PAN_o
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get
            {
                return null;
            }
        }

        internal static Bitmap sm_Hand_PAN_s
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get
            {
                return null;
            }
        }

        internal static Bitmap sm_Hinzufuegen
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get
            {
                return null;
            }
        }

        internal static Bitmap sm_Hinzufuegen_o
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get
            {
                return null;
            }
        }

        internal static Bitmap sm_Import
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get
            {
                return null;
            }
        }

        internal static Bitmap sm_Import_o
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get
            {
                return null;
            }
        }

        internal static Bitmap sm_Load
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get
            {
                return null;
            }
        }

        internal static Bitmap sm_Load_o
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get
            {
                return null;
            }
        }

        internal static Bitmap sm_lupe_minus
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get
            {
                return null;
            }
        }

        internal static Bitmap sm_lupe_minus_o
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get
            {
                return null;
            }
        }

        internal static Bitmap sm_lupe_plus
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get
            {
                return null;
            }
        }

        internal static Bitmap sm_lupe_plus_o
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get
            {
                return null;
            }
        }

        internal static Bitmap sm_Lupe_ZOOM
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get
            {
                return null;
            }
        }

        internal static Bitmap sm_Lupe_ZOOM_o
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get
            {
                return null;
            }
        }

        internal static Bitmap sm_Lupe_ZOOM_s
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get
            {
                return null;
            }
        }

        internal static Bitmap sm_Recycle
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get
            {
                return null;
            }
        }

        internal static Bitmap sm_Recycle_o
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get
            {
                return null;
            }
        }

        internal static Bitmap sm_Save
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get
            {
                return null;
            }
        }

        internal static Bitmap sm_Save_o
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get
            {
                return null;
            }
        }

        internal static Bitmap sm_setting
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get
            {
                return null;
            }
        }

        internal static Bitmap sm_setting_o
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get
            {
                return null;
            }
        }

        internal static Bitmap sm_start
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get
            {
                return null;
            }
        }

        internal static Bitmap sm_start_o
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get
            {
                return null;
            }
        }

        internal static Bitmap sm_stop
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get
            {
                return null;
            }
        }

        internal static Bitmap sm_stop_o
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get
            {
                return null;
            }
        }

        internal static string sProductNameLong
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get
            {
                return null;
            }
        }

        internal static string sProductNameShort
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get
            {
                return null;
            }
        }
    }
}
namespace SOLRIBEX.Properties
{
    [GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "17.7.0.0")]
    internal sealed class Settings : ApplicationSettingsBase
    {
        private static Settings defaultInstance;

        public static Settings Default
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get
            {
                return null;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Settings()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static Settings()
        {
            defaultInstance = (Settings)Synchronized(new Settings());
        }
    }
}
namespace SOLRIBEX.Settings
{
    public class Alarm
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Alarm()
        {
        }

        public enum Mode
        {
            /// <summary>
            ///     Off
            /// </summary>
            Off = 0,

            /// <summary>
            ///     Above threshold
            /// </summary>
            Above = 1,

            /// <summary>
            ///     Bellow threshold
            /// </summary>
            Below = 2,

            /// <summary>
            ///     Comfort or Optimum Window
            /// </summary>
            Window = 3,

            /// <summary>
            ///     InversedWindow, ie. when values in RTW and above and below threshold, alarm is on
            /// </summary>
            InversedWindow = 4
        }
    }
}
