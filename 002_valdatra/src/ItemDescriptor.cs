/// <summary>
/// Holds one item's active flag, priority, caption and position as public fields, which the
/// constructor sets together.
/// </summary>
sealed class ItemDescriptor
{
    public ItemDescriptor(bool isActive, int priority, string caption, int position)
    {
        this.IsActive = isActive;
        this.Priority = priority;
        this.Caption = caption;
        this.Position = position;
    }
    public bool IsActive;
    public int Priority;
    public string Caption;
    public int Position;
}
