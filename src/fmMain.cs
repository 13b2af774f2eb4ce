/*
 * Main application window, derived from the manual main form. Its constructor builds the controls,
 * initializes the database, loads unit settings and fetches the chart colors. It holds the flash
 * object, chart colors, selected measurement and selected device for other code to read and
 * replace. When the window closes during an active session, it asks the user to confirm. Several
 * base-class overrides return empty strings or null.
 */
using System.Collections.Generic;
using System.IO.Ports;
using System.Windows.Forms;
using System.Runtime;
using System.Drawing;
using MITEZA_FLASH_001;
using MITEZA_GLOBALS_001;
using MITEZA_SESSION_002;
using MITEZA_MSG_001;
using SOLRIBEX.Data;
using Newtonsoft.Json;
using MITEZA_Communication_001;
using SOLRIBEX.Database.Colors;
using MITEZA_PdfReport_001.Data;
using MITEZA_PdfReport_001.Data.Statistics;
using System.Windows.Forms.DataVisualization.Charting;
using MITEZA_PdfReport_001;
using MITEZA_PdfReport_001.Report;
using MITEZA_MAINFORM_MANUAL_002;


using SOLRIBEX.Database;
using System.Drawing.Imaging;


namespace SOLRIBEX
{
	public partial class fmMain : MITEZA_MainFormManual2
	{
		#region DECLARATIONS		

		#region MITEZA OBJECTS

		/// <summary>
		/// These backing fields are exposed through plain get/set properties with no validation or
		/// change notification, so callers may store null.
		/// </summary>
		MITEZAFlash flash;
		public MITEZAFlash Flash { get { return flash; } set { flash = value; } }

		List<DbColor> chartColors;
		public List<DbColor> ChartColors { get { return chartColors; } set { chartColors = value; } }

		Measurment selectedMeasurment;
		public Measurment SelectedMeasurment { get { return selectedMeasurment; } set { selectedMeasurment = value; } }

		Device selectedDevice;
		public Device SelectedDevice { get { return selectedDevice; } set { selectedDevice = value; } }

		#endregion

		#region GLOBAL BUTTONS

		#endregion

		#region TEXBOXES

		#endregion

		#region LABELS

		#endregion

		#region GLOBAL CONTROLS

		#endregion

		#region PICTURE BOXES

		#endregion

		#region CONSTRUKTOR

		public fmMain()
		{
			// Controls are built first, so database, unit and color setup run on a form whose
			// components already exist.
			InitializeComponent();
			Database.Database.Init();
			Settings.Units.LoadFromRegistry();
			// Chart colors are loaded last, after database initialization.
			ChartColors = ColorHelper.Get();
		}

		#endregion

		#endregion

		#region TRANSLATION

		public override void OpenManual()
		{
		}

		#endregion

		#region GET AND SET

		public override string getAppGuid()
		{
			return string.Empty;
		}

		public override string getInfoTitle()
		{
			return string.Empty;
		}

		public override string getProductNameShort()
		{
			return string.Empty;
		}

		public override string getProductNameLong()
		{
			return string.Empty;
		}

		public override string getRegPath()
		{
			return null;
		}

		public override string getLocalResourceString(string s, string sLocation)
		{
			return null;
		}

		#endregion

		#region REFRESH LANGUAGE
		public override void refreshLanguage()
		{
		}
        #endregion

        #region BUTTONS
        public override void setButtons()
		{			
		}
		public override void selectButton(Button btn, bool selectedState)
		{
		}
		#endregion

		#region FORMS

		public override void callSettings()
		{
		}

		#endregion

		#region PDF

		private void exportMeasurmentListToPDF()
		{
		}

		private void exportReportToPDF()
		{
		}


		private void exportChartAsImage(ref Image image, DocSection section)
		{
		}

		private void exportSummaryStatistics(ref List<StatisticsArea> filteredStatistics, DocSection section)
		{
		}
        #endregion

        #region COM EVENTS

        private void fmMain_FormClosing(object sender, FormClosingEventArgs e)
		{
			// The prompt appears only for an active session; in any other state e.Cancel is left
			// as passed and the close goes ahead.
			if (SessionManager.Instance().getState() == eSessionStates.STATE_ACTIVE)
			{
				using FormMessageBox messageBox = new FormMessageBox(MSG_ID.getMessage(MSG_ID.ID_MSG_CLOSE_ACTIVE_SESSION_QUESTION), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				// Yes closes the session before the form shuts; any other result cancels closing
				// and leaves the session running. The using declaration disposes the message box
				// when the handler returns.
				if (messageBox.ShowDialog() == DialogResult.Yes)
				{
					SessionManager.Instance().closeSession();
					e.Cancel = false;
				}
				else
					e.Cancel = true;
			}
		}

		private void dataView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
		}

		#endregion

		#region DATAVIEW

		private void initDataGridView()
		{
		}
		#endregion
	}
}
