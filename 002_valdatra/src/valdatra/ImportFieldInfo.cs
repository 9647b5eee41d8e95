using System;
using System.Runtime.InteropServices;
using DevExpress.Xpo;
using DevExpress.Data;

namespace valdatra
{
  /// <summary>
  /// Import column definition.
  /// </summary>
  internal sealed class ImportFieldInfo
  {
    /// <summary>
    /// Column name
    /// </summary>
    private string m_Name;

    /// <summary>
    /// Column input flag
    /// </summary>
    private bool m_FieldEnabled;

    /// <summary>
    /// Column name in XML od CSV input file
    /// </summary>
    private string m_ColumnName;
    
    /// <summary>
    /// Usage fix value instead of the CSV column.
    /// </summary>
    private bool m_UseFixValue;

    /// <summary>
    /// Column fix value.
    /// </summary>
    private object m_FixValue;
    
    /// <summary>
    /// Column fix value type.
    /// </summary>
    private Type m_FixValueType;

    /// <summary>
    /// Column position in CSV input file.
    /// </summary>
    private int _colPos;
    
    /// <summary>
    /// SQL field name for CSV import
    /// </summary>
    private string m_SQLFieldName;

    /// <summary>
    /// Konstruktor sloupce pro import
    /// </summary>
    /// <param name="name">Sloupec název</param>
    /// <param name="fixValueType">Typ sloupce</param>
    /// <param name="sqlFieldName">Název parametru v INSERT</param>
    public ImportFieldInfo(string name, Type fixValueType, string sqlFieldName)
    {
      // Name and SQLFieldName can only be set here; FixValueType stays publicly settable
      // afterwards.
      Name = name;
      FixValueType = fixValueType;
      SQLFieldName = sqlFieldName;

      // FixValue starts as a default of the declared type, so it is never null after construction.
      // Any other type, including a null type, falls back to an empty string.
      if (FixValueType == typeof(decimal))
      {
        // The cast boxes an actual decimal. A boxed int (0) could not later be unboxed as decimal
        // without an InvalidCastException.
        FixValue = (decimal)0;
      }
      else if (FixValueType == typeof(int))
      {
        FixValue = 0;
      }
      else if (FixValueType == typeof(Guid))
      {
        // This is the default Guid value, boxed as Guid.
        FixValue = new Guid();
      }
      else if (FixValueType == typeof(bool))
      {
        FixValue = false;
      }
      else
      {
        FixValue = string.Empty;
      }
    }
    
    /// <summary>
    /// Column name
    /// </summary>
    public string Name
    {
      get
      { 
        return m_Name; 
      }
      private set
      {
        m_Name = value; 
      }
    }
    
    /// <summary>
    /// Column input flag
    /// </summary>
    public bool FieldEnabled
    {
      get
      { 
        return m_FieldEnabled; 
      }
      set
      { 
        m_FieldEnabled = value; 
      }
    }

    /// <summary>
    /// Column name in XML od CSV input file
    /// </summary>
    public string ColumnName
    {
      get
      { 
        return m_ColumnName; 
      }
      set
      { 
        m_ColumnName = value; 
      }
    }
    
    /// <summary>
    /// Column fix value usage flag
    /// </summary>
    public bool UseFixValue
    {
      get
      { 
        return m_UseFixValue; 
      }
      set
      { 
        m_UseFixValue = value; 
      }
    }

    /// <summary>
    /// Column fix value.
    /// </summary>
    public object FixValue
    {
      get
      { 
        return m_FixValue; 
      }
      set
      { 
        // No check against FixValueType is made here, so callers must keep the value's type
        // consistent with it.
        m_FixValue = value; 
      }
    }
    
    /// <summary>
    /// Column fix value type.
    /// </summary>
    public Type FixValueType
    {
      get 
      { 
        return m_FixValueType; 
      }
      set 
      { 
        m_FixValueType = value; 
      }
    }

    /// <summary>
    /// Column position in CSV input file.
    /// </summary>
    public int ColPos
    {
      get
      {
        return _colPos;
      }
      set
      {
        // No range check is made; the value is stored as given.
        _colPos = value;
      }
    }
    
    /// <summary>
    /// SQL field name for CSV import
    /// </summary>
    public string SQLFieldName
    {
      get 
      { 
        return m_SQLFieldName; 
      }
      private set
      { 
        m_SQLFieldName = value; 
      }
    }
  }
}
