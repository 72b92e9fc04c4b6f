using System.Configuration;

namespace Framework.Configuration
{
    /// <summary>
    /// The framework's settings, read from the calling program's App.config. Each database
    /// instance is a connectionStrings entry whose providerName is its type ("MSSQL", or anything
    /// else for OLE DB); appSettings names the default instance and holds the cryptography key and
    /// salt:
    ///   Framework.Database.DefaultInstance, Framework.Security.Cryptography.PrivateKey,
    ///   Framework.Security.Cryptography.Salt (comma-separated byte lists).
    /// </summary>
    public class FrameworkSettings
    {
        public static readonly FrameworkSettings Settings = new FrameworkSettings();

        public DatabaseSettings Database { get; } = new DatabaseSettings();
        public SecuritySettings Security { get; } = new SecuritySettings();
    }

    public class DatabaseSettings
    {
        public string DefaultInstance
        {
            get { return ConfigurationManager.AppSettings["Framework.Database.DefaultInstance"]; }
        }

        /// <summary>
        /// The connectionStrings entry of that name; its string may hold {0} for a database name.
        /// </summary>
        public DatabaseInstance GetDatabase(string name)
        {
            ConnectionStringSettings entry = ConfigurationManager.ConnectionStrings[name];
            if (entry == null)
            {
                throw new ConfigurationErrorsException("No connectionStrings entry named '" + name + "'.");
            }
            return new DatabaseInstance { Type = entry.ProviderName, ConnectionString = entry.ConnectionString };
        }
    }

    public class DatabaseInstance
    {
        public string Type { get; set; }
        public string ConnectionString { get; set; }
    }

    public class SecuritySettings
    {
        public CryptographySettings Cryptography { get; } = new CryptographySettings();
    }

    public class CryptographySettings
    {
        public string PrivateKey
        {
            get { return ConfigurationManager.AppSettings["Framework.Security.Cryptography.PrivateKey"]; }
        }

        public string Salt
        {
            get { return ConfigurationManager.AppSettings["Framework.Security.Cryptography.Salt"]; }
        }
    }
}
