// Stands in for Enterprise Library's Exception Handling block: a named policy maps exception types
// to handlers and to what the caller should do afterwards. ExceptionPolicyFactory builds a policy
// from the "exceptionHandling" section of a configuration source; ExceptionPolicyImpl runs the
// handlers of the entry closest to the exception's type and returns true when the caller should
// rethrow.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Configuration;
using System.IO;
using Microsoft.Practices.EnterpriseLibrary.Common.Configuration;
using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling.Configuration;

namespace Microsoft.Practices.EnterpriseLibrary.ExceptionHandling
{
  public interface IExceptionHandler
  {
    Exception HandleException(Exception exception, Guid handlingInstanceId);
  }

  public class ExceptionHandlingException : Exception
  {
    public ExceptionHandlingException(string message, Exception innerException)
      : base(message, innerException)
    {
    }
  }

  public class ExceptionPolicyFactory
  {
    private readonly IConfigurationSource _configurationSource;

    public ExceptionPolicyFactory(IConfigurationSource configurationSource)
    {
      _configurationSource = configurationSource;
    }

    public ExceptionPolicyImpl Create(string name)
    {
      ExceptionHandlingSettings settings = _configurationSource.GetSection(ExceptionHandlingSettings.SectionName) as ExceptionHandlingSettings;
      ExceptionPolicyData policy = settings != null ? settings.ExceptionPolicies.Get(name) : null;
      if (policy == null)
      {
        throw new ConfigurationErrorsException("The exception policy \"" + name + "\" is not configured.");
      }
      return new ExceptionPolicyImpl(policy);
    }
  }

  public class ExceptionPolicyImpl
  {
    private readonly ExceptionPolicyData _policy;
    private readonly Dictionary<ExceptionTypeData, List<IExceptionHandler>> _handlers = new Dictionary<ExceptionTypeData, List<IExceptionHandler>>();

    internal ExceptionPolicyImpl(ExceptionPolicyData policy)
    {
      _policy = policy;
      foreach (ExceptionTypeData entry in policy.ExceptionTypes)
      {
        List<IExceptionHandler> handlers = new List<IExceptionHandler>();
        foreach (ExceptionHandlerData handler in entry.ExceptionHandlers)
        {
          handlers.Add((IExceptionHandler)Activator.CreateInstance(handler.Type, ((CustomHandlerData)handler).Attributes));
        }
        _handlers.Add(entry, handlers);
      }
    }

    public bool HandleException(Exception exceptionToHandle)
    {
      if (exceptionToHandle == null)
      {
        throw new ArgumentNullException("exceptionToHandle");
      }
      ExceptionTypeData entry = null;
      for (Type type = exceptionToHandle.GetType(); entry == null && type != null; type = type.BaseType)
      {
        foreach (ExceptionTypeData candidate in _policy.ExceptionTypes)
        {
          if (candidate.Type == type)
          {
            entry = candidate;
            break;
          }
        }
      }
      if (entry == null)
      {
        return true;
      }

      Guid handlingInstanceId = Guid.NewGuid();
      Exception current = exceptionToHandle;
      foreach (IExceptionHandler handler in _handlers[entry])
      {
        try
        {
          current = handler.HandleException(current, handlingInstanceId);
        }
        catch (Exception e)
        {
          throw new ExceptionHandlingException("Unable to handle exception: '" + handler.GetType().Name + "'.", e);
        }
      }

      switch (entry.PostHandlingAction)
      {
        case PostHandlingAction.NotifyRethrow:
          return true;
        case PostHandlingAction.ThrowNewException:
          throw current;
        default:
          return false;
      }
    }
  }

  /// <summary>Writes an exception's type, message, stack and inner exceptions as text.</summary>
  public class TextExceptionFormatter
  {
    private readonly TextWriter _writer;
    private readonly Exception _exception;

    public TextExceptionFormatter(TextWriter writer, Exception exception)
    {
      _writer = writer;
      _exception = exception;
    }

    public void Format()
    {
      _writer.WriteLine("An exception of type '" + _exception.GetType().FullName + "' occurred and was caught.");
      _writer.WriteLine("-----------------------------------------------------------------");
      _writer.WriteLine(DateTime.Now.ToString("G"));
      _writer.WriteLine("Machine Name : " + Environment.MachineName);
      _writer.WriteLine("App Domain : " + AppDomain.CurrentDomain.FriendlyName);
      int depth = 0;
      for (Exception e = _exception; e != null; e = e.InnerException, depth++)
      {
        string indent = new string('\t', depth);
        if (depth > 0)
        {
          _writer.WriteLine(indent + "Inner Exception");
          _writer.WriteLine(indent + "---------------");
        }
        _writer.WriteLine(indent + "Type : " + e.GetType().AssemblyQualifiedName);
        _writer.WriteLine(indent + "Message : " + e.Message);
        _writer.WriteLine(indent + "Source : " + e.Source);
        _writer.WriteLine(indent + "Stack Trace : " + e.StackTrace);
      }
    }
  }
}

namespace Microsoft.Practices.EnterpriseLibrary.ExceptionHandling.Configuration
{
  public enum PostHandlingAction
  {
    None,
    NotifyRethrow,
    ThrowNewException,
  }

  public class ExceptionHandlingSettings : ConfigurationSection
  {
    public const string SectionName = "exceptionHandling";

    private readonly NamedElementCollection<ExceptionPolicyData> _exceptionPolicies = new NamedElementCollection<ExceptionPolicyData>();

    public NamedElementCollection<ExceptionPolicyData> ExceptionPolicies
    {
      get { return _exceptionPolicies; }
    }
  }

  public class ExceptionPolicyData : NamedConfigurationElement
  {
    private readonly NamedElementCollection<ExceptionTypeData> _exceptionTypes = new NamedElementCollection<ExceptionTypeData>();

    public ExceptionPolicyData(string name)
      : base(name)
    {
    }

    public NamedElementCollection<ExceptionTypeData> ExceptionTypes
    {
      get { return _exceptionTypes; }
    }
  }

  public class ExceptionTypeData : NamedConfigurationElement
  {
    private readonly NamedElementCollection<ExceptionHandlerData> _exceptionHandlers = new NamedElementCollection<ExceptionHandlerData>();

    public ExceptionTypeData(string name, Type type, PostHandlingAction postHandlingAction)
      : base(name)
    {
      Type = type;
      PostHandlingAction = postHandlingAction;
    }

    public Type Type { get; set; }
    public PostHandlingAction PostHandlingAction { get; set; }

    public NamedElementCollection<ExceptionHandlerData> ExceptionHandlers
    {
      get { return _exceptionHandlers; }
    }
  }

  public class ExceptionHandlerData : NamedConfigurationElement
  {
    public ExceptionHandlerData(string name, Type type)
      : base(name)
    {
      Type = type;
    }

    public Type Type { get; set; }
  }

  /// <summary>A handler of the application's own, created with its attributes (a NameValueCollection).</summary>
  public class CustomHandlerData : ExceptionHandlerData
  {
    private readonly NameValueCollection _attributes = new NameValueCollection();

    public CustomHandlerData(string name, Type type)
      : base(name, type)
    {
    }

    public NameValueCollection Attributes
    {
      get { return _attributes; }
    }
  }
}
