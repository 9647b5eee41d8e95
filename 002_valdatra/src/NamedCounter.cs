/// <summary>
/// Holds a name and an integer count, both settable through the constructor or setters; ToString
/// returns only the name, without the count.
/// </summary>
internal sealed class NamedCounter {
	private string name = string.Empty;
	private int count;

	public NamedCounter(string name, int count)
	{
		this.name = name;
		this.count = count;
	}

	public string GetName()
	{
		return name;
	}

	public void SetName(string value)
	{
		name = value;
	}

	public int GetCount()
	{
		return count;
	}

	public void SetCount(int value)
	{
		count = value;
	}

	public override string ToString()
	{
		return name;
	}
}
