// Stands in for Enterprise Library's Common.Configuration: where the blocks read their settings
// (a configuration file, the application's own .config, or sections built in code).
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.IO;

namespace Microsoft.Practices.EnterpriseLibrary.Common.Configuration
{
  public interface IConfigurationSource
  {
    ConfigurationSection GetSection(string sectionName);
  }

  /// <summary>The application's own configuration file.</summary>
  public class SystemConfigurationSource : IConfigurationSource
  {
    public ConfigurationSection GetSection(string sectionName)
    {
      return ConfigurationManager.GetSection(sectionName) as ConfigurationSection;
    }
  }

  /// <summary>A configuration file of its own; a relative path is taken from the application's directory.</summary>
  public class FileConfigurationSource : IConfigurationSource
  {
    private readonly System.Configuration.Configuration _configuration;

    public FileConfigurationSource(string configurationFilepath)
    {
      string path = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, configurationFilepath);
      if (!File.Exists(path))
      {
        throw new FileNotFoundException("The configuration file " + configurationFilepath + " could not be found.", path);
      }
      ExeConfigurationFileMap map = new ExeConfigurationFileMap();
      map.ExeConfigFilename = path;
      _configuration = ConfigurationManager.OpenMappedExeConfiguration(map, ConfigurationUserLevel.None);
    }

    public ConfigurationSection GetSection(string sectionName)
    {
      return _configuration.GetSection(sectionName);
    }
  }

  /// <summary>Sections built in code.</summary>
  public class DictionaryConfigurationSource : IConfigurationSource
  {
    private readonly Dictionary<string, ConfigurationSection> _sections = new Dictionary<string, ConfigurationSection>();

    public void Add(string name, ConfigurationSection section)
    {
      _sections.Add(name, section);
    }

    public ConfigurationSection GetSection(string sectionName)
    {
      ConfigurationSection section;
      return _sections.TryGetValue(sectionName, out section) ? section : null;
    }
  }

  /// <summary>A settings element that has a name.</summary>
  public class NamedConfigurationElement
  {
    public NamedConfigurationElement() { }

    public NamedConfigurationElement(string name)
    {
      Name = name;
    }

    public string Name { get; set; }
  }

  /// <summary>Settings elements kept in order and found by index or name.</summary>
  public class NamedElementCollection<T> : IEnumerable<T> where T : NamedConfigurationElement
  {
    private readonly List<T> _items = new List<T>();

    public void Add(T element)
    {
      _items.Add(element);
    }

    public T Get(int index)
    {
      return _items[index];
    }

    public T Get(string name)
    {
      return _items.Find(item => item.Name == name);
    }

    public int Count
    {
      get { return _items.Count; }
    }

    public IEnumerator<T> GetEnumerator()
    {
      return _items.GetEnumerator();
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
      return _items.GetEnumerator();
    }
  }
}
