/*
 * Configuration section that IncomingLogManager reads. type names the concrete manager class to
 * create, incomingFolder gives its folder, and the optional deleteParsedLogFiles decides whether
 * correctly parsed files are deleted.
 */
using System.Configuration;

namespace CymeTec.Logs.Configuration
{
    public class IncomingLogManagerConfiguration : ConfigurationSection
    {      
        [ConfigurationProperty("deleteParsedLogFiles", IsRequired = false)]
        public bool DeleteParsedLogFiles
        {
            get { return (bool)this["deleteParsedLogFiles"]; }
            set { this["deleteParsedLogFiles"] = value; }
        }

        /// <summary>
        /// Must be a name that Type.GetType can resolve, because CreateDefault instantiates it.
        /// </summary>
        [ConfigurationProperty("type", IsRequired = true)]
        public string Type
        {
            get { return (string)this["type"]; }
            set { this["type"] = value; }
        }

        [ConfigurationProperty("incomingFolder", IsRequired = true)]
        public string IncomingFolder
        {
            get { return (string)this["incomingFolder"]; }
            set { this["incomingFolder"] = value; }
        }
    }
}
