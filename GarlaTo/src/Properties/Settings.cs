using System.Configuration;

namespace GarlaTo.Properties
{
    internal sealed partial class Settings
    {
        /// <summary>
        /// Takes the connection strings from the configuration's &lt;connectionStrings&gt;
        /// (GarlaTo.Properties.Settings.X), as .NET's settings provider does and Mono's does not:
        /// under Mono they kept their defaults whatever GarlaTo.exe.config said.
        /// </summary>
        public Settings()
        {
            foreach (string name in new string[] { "ValmeTorConnectionString", "DIAptekaConnectionString" })
            {
                ConnectionStringSettings setting = ConfigurationManager.ConnectionStrings["GarlaTo.Properties.Settings." + name];
                if (setting != null)
                    this[name] = setting.ConnectionString;
            }
        }
    }
}
