/*
 * Declares a configuration section type with no properties of its own.
 */
using System.Configuration;

namespace CymeTec.Logs.Configuration
{
    public class ReceiverConfiguration : ConfigurationSection
    {
    }
}
