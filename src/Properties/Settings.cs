using System.Configuration;
using System.IO;

namespace DAQ_Data_Logger.Properties
{
    internal sealed partial class Settings
    {
        /// <summary>
        /// Form1_Load takes a missing per-user configuration file
        /// (ConfigurationManager.OpenExeConfiguration(PerUserRoamingAndLocal).FilePath) for a first
        /// run and seeds the settings then. Under Mono the settings are kept in a file of their own,
        /// so after saving them that per-user file is written too (it already exists on Windows,
        /// where the settings are kept in it); later starts keep the saved values.
        /// </summary>
        public override void Save()
        {
            base.Save();
            Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.PerUserRoamingAndLocal);
            if (!File.Exists(config.FilePath))
            {
                config.Save(ConfigurationSaveMode.Full, true);
            }
        }
    }
}
