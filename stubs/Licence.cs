// Stand-in for the vendor's licence library. It would check a licence against the vendor's
// licence server, which can't be had here, so it always refuses: no licence can be verified.
using System.IO;

namespace BLISSAndroid
{
    public class BlissRegistrationMobile
    {
        string password;

        public void authRequest(string password)
        {
            this.password = password;
        }

        /// <summary>"false" with no licence file for the edition in path, "false|Invalid registration" with one.</summary>
        public string checkRegistration(string product, string upc, string path, string machineId, string oldMachineId)
        {
            string file = upc == "COMBO" ? "COMBONEW.DLL" : upc == "SCOMB" ? "SCOMBNEW.DLL" : null;
            return file != null && File.Exists(Path.Combine(path, file)) ? "false|Invalid registration" : "false";
        }

        public void dispose()
        {
        }

        public string getMode()
        {
            return "0";
        }

        public string getComboProduct()
        {
            return "";
        }
    }
}

namespace ZALROVIAAndroid
{
    public class ZalroviaRegistrationMobile
    {
        public string getID()
        {
            return "";
        }

        public string getDetails()
        {
            return "";
        }
    }
}
