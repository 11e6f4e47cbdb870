// Stands in for System.Data.SqlClient.SqlParameterCollection: the parameters of a SqlCommand.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;

namespace SqlServer.Data.SqlClient
{
  public sealed partial class SqlParameterCollection : DbParameterCollection
  {
    private readonly List<SqlParameter> _items = new List<SqlParameter>();

    internal IEnumerable<SqlParameter> Items
    {
      get { return _items; }
    }

    /// <summary>The parameter of that name, with or without "@", or null.</summary>
    internal SqlParameter Find(string name)
    {
      name = name.TrimStart('@');
      return _items.Find(p => string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase));
    }

    public SqlParameter Add(SqlParameter value)
    {
      _items.Add(value);
      return value;
    }

    public override int Add(object value)
    {
      _items.Add((SqlParameter)value);
      return _items.Count - 1;
    }

    public override void AddRange(Array values)
    {
      foreach (object value in values)
      {
        Add(value);
      }
    }

    public override void Clear() { _items.Clear(); }
    public override bool Contains(object value) { return _items.Contains((SqlParameter)value); }
    public override bool Contains(string value) { return IndexOf(value) >= 0; }
    public override void CopyTo(Array array, int index) { ((ICollection)_items).CopyTo(array, index); }
    public override int Count { get { return _items.Count; } }
    public override IEnumerator GetEnumerator() { return _items.GetEnumerator(); }
    public override int IndexOf(object value) { return _items.IndexOf((SqlParameter)value); }
    public override int IndexOf(string parameterName) { return _items.IndexOf(Find(parameterName)); }
    public override void Insert(int index, object value) { _items.Insert(index, (SqlParameter)value); }
    public override bool IsFixedSize { get { return false; } }
    public override bool IsReadOnly { get { return false; } }
    public override bool IsSynchronized { get { return false; } }
    public override void Remove(object value) { _items.Remove((SqlParameter)value); }
    public override void RemoveAt(int index) { _items.RemoveAt(index); }
    public override void RemoveAt(string parameterName) { _items.RemoveAt(IndexOf(parameterName)); }
    public override object SyncRoot { get { return _items; } }
    protected override DbParameter GetParameter(int index) { return _items[index]; }
    protected override DbParameter GetParameter(string parameterName) { return Find(parameterName); }
    protected override void SetParameter(int index, DbParameter value) { _items[index] = (SqlParameter)value; }
    protected override void SetParameter(string parameterName, DbParameter value) { _items[IndexOf(parameterName)] = (SqlParameter)value; }
  }
}
