using System.Configuration;
using System.Reflection;
using System.Windows.Forms;

namespace AddonExpress
{
    internal class SettingsForm : Form
    {
        /// <summary>
        /// Server address from the add-in's own settings file (AddonExpress.dll.config beside the dll)
        /// </summary>
        internal static string GetServerAdress()
        {
            Configuration config = ConfigurationManager.OpenExeConfiguration(Assembly.GetExecutingAssembly().Location);
            KeyValueConfigurationElement adress = config.AppSettings.Settings["ServerAdress"];
            return adress == null ? string.Empty : adress.Value;
        }
    }
}
