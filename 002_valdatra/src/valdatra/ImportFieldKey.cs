/*
 * Maps a persistent XPO object to the "Identifikator" table, with a Guid key and two string
 * properties. Each setter goes through SetPropertyValue, which assigns the backing field and tells
 * the owning session about the change.
 */
using System;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;

namespace valdatra
{
  /// <summary>
  /// Business třída: 
  /// Identifikator
  /// </summary>
  [PersistentAttribute(@"Identifikator")]
  internal sealed class ImportFieldKey : XPLiteObject
  {
    #region Basic DB structure

    /// <summary>
    /// ID záznamu
    /// </summary>
    Guid m_ID;

    /// <summary>
    /// ID záznamu
    /// </summary>
    [Key(false)]
    public Guid ID
    {
      get 
      { 
        return m_ID; 
      }
      // Key(false) means XPO does not generate the key, so the caller must assign ID before the
      // object is saved.
      set
      {
        string sPropertyName = @"ID";
        object oValue;

        // The name passed in must match the property name, so that change notification refers to
        // this member.
        oValue = SetPropertyValue<Guid>(sPropertyName, ref m_ID, value);
      }
    }

    /// <summary>
    /// Zkratka
    /// </summary>
    string m_Zkratka;

    /// <summary>
    /// Zkratka
    /// </summary>
    public string Abbreviation
    {
      get 
      { 
        return m_Zkratka; 
      }
      set
      {
        // The name passed is the property name, "Abbreviation", not the backing field's name.
        string sPropertyName = @"Abbreviation";
        object oValue;
  
        oValue = SetPropertyValue<string>(sPropertyName, ref m_Zkratka, value);
      }
    }

    /// <summary>
    /// Název
    /// </summary>
    string m_Nazev;

    /// <summary>
    /// Název
    /// </summary>
    public string Nazev
    {
      get 
      { 
        return m_Nazev; 
      }
      set
      {
        string sPropertyName = @"Nazev";
        object oValue;
  
        oValue = SetPropertyValue<string>(sPropertyName, ref m_Nazev, value);
      }
    }

    #endregion Basic DB structure
  }
}
