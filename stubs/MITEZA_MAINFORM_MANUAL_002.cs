// Stand-in for the maker's main-form library MITEZA_MAINFORM_MANUAL_002, which no registry serves:
// a plain Form that declares the members fmMain overrides.
using System.Windows.Forms;

namespace MITEZA_MAINFORM_MANUAL_002
{
    public abstract class MITEZA_MainFormManual2 : Form
    {
        public abstract void OpenManual();
        public abstract string getAppGuid();
        public abstract string getInfoTitle();
        public abstract string getProductNameShort();
        public abstract string getProductNameLong();
        public abstract string getRegPath();
        public abstract string getLocalResourceString(string s, string sLocation);
        public abstract void refreshLanguage();
        public abstract void setButtons();
        public abstract void selectButton(Button btn, bool selectedState);
        public abstract void callSettings();
    }
}
