/// <summary>
/// Holds a string value paired with a display name. Both can be changed after construction, and the
/// constructor takes the value first.
/// </summary>
internal sealed class NamedValue
{
  private string _Value;
  private string _Name;

  public NamedValue(string value, string name)
  {
    Value = value;
    Name = name;
  }

  public string Value
  {
    get
    {
      return _Value;
    }
    set
    {
      _Value = value;
    }
  }

  public string Name
  {
    get
    {
      return _Name;
    }
    set
    {
      _Name = value;
    }
  }
}
