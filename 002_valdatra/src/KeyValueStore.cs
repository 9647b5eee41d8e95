/*
 * Keeps string settings as "name=value" entries in an ArrayList, in insertion order. ToText writes
 * one entry per line, and LoadText rebuilds the list from such text. Every lookup scans for the
 * first entry starting with the name plus "=".
 */
using System;
using System.Collections;

internal sealed class KeyValueStore
{
	private ArrayList items;
	public KeyValueStore()
	{
		items=new ArrayList();			
	}
	public void Clear()
	{
		items.Clear();
	}
	public string GetValue(string as_name) 
	{
		string s_value=string.Empty;
		int n_pos=IndexOfKey(as_name);
		if (n_pos!=-1) 
		{
			s_value=items[n_pos].ToString();
			// Drops the name and the "=" sign: for name "a" and entry "a=5", Substring(2) gives
			// "5"; for "a=" it gives an empty string.
			s_value=s_value.Substring(as_name.Length+1);
		}
		return s_value;
	}
	public void SetValue(string as_name,string as_Value) 
	{
		int n_pos=IndexOfKey(as_name); 
		if (n_pos==-1) 
		{
			items.Add(as_name+"="+as_Value);
		} 
		else 
		{
			items[n_pos]=as_name+"="+as_Value;
		}
	}
	public int IndexOfKey(string as_name) 
	{
		int n_result=-1; 
		int nIndex=0; 
		foreach (string s_Text in items) 
		{
			// Requiring the "=" right after the name keeps "a" from matching an entry such as
			// "ab=1".
			if (s_Text.Length > as_name.Length && s_Text.StartsWith(as_name+"=")) 
			{
				n_result=nIndex; 
				break;
			}
			nIndex++; 
		}
		return n_result; 
	}
	public string ToText() 
	{
		string as_TextPrev=null; 
		string as_Text=string.Empty; 
		foreach (string s_Text in items) 
		{
			as_TextPrev=s_Text; 
			as_Text=as_Text+as_TextPrev+Environment.NewLine; 
		}
		return as_Text;  
	}
	public void LoadText(string as_Values) 
	{
		Clear(); 
		// Blank lines are dropped. Lines are stored unchecked, so a repeated name keeps both
		// entries, and lookups find only the first.
		string[] an_values=as_Values.Split(new string[]{Environment.NewLine},StringSplitOptions.RemoveEmptyEntries); 
		foreach (string s_value in an_values) 
		{
			items.Add(s_value); 
		}
	}
}
