// Stand-in for the host's CommonVariables library: the program-wide values of the running clinic
// (its details, its culture, and the licence state).
using System.Globalization;
using Entities;
using ISevicesLib;

namespace CommonVariables
{
    public class EnvironmentVars
    {
        private static readonly EnvironmentVars instance = new EnvironmentVars();
        private static readonly CultureInfo culture = CultureInfo.GetCultureInfo("vi-VN");

        private EnvironmentVars()
        {
        }

        public static EnvironmentVars getEnvironmentVars()
        {
            return instance;
        }

        /// <summary>The clinic's details from the clinic's data.</summary>
        public ClinicInfoEntity ClinicInfo
        {
            get { return ClinicDatabase.Current.ClinicInfo; }
        }

        public static ClinicInfoEntity getClinicInfo()
        {
            return instance.ClinicInfo;
        }

        /// <summary>No licence is installed here, so the program always runs in the trial state.</summary>
        public static bool getIsTrial()
        {
            return true;
        }

        /// <summary>The clinic's culture (Vietnamese): dates dd/MM/yyyy, "." between thousands.</summary>
        public static CultureInfo getCultureInfo()
        {
            return culture;
        }
    }
}
