/// <summary>
/// Toolbar text box that catches the Escape key and raises its own escape notification instead of
/// passing the key on to normal dialog handling. Handlers are added and removed through two methods
/// that update the delegate field without a lock.
/// </summary>
[System.ComponentModel.DesignTimeVisible(true)]
[System.ComponentModel.ToolboxItem(true)]
internal sealed class EscapeTextBox : System.Windows.Forms.ToolStripTextBox
{
    private System.EventHandler escapePressed;
    public void AddEscapePressedHandler(System.EventHandler handler)
    {
        System.EventHandler current = escapePressed, expected, combined;
        do
        {
            expected = current;
            combined = (System.EventHandler)System.Delegate.Combine(expected, handler);
            // The swap succeeds only if the field still holds the snapshot. If another thread
            // changed it, the loop retries with the newer value.
            current = System.Threading.Interlocked.CompareExchange(ref escapePressed, combined, expected);
        } while ((object)current != expected);
    }
    public void RemoveEscapePressedHandler(System.EventHandler handler)
    {
        System.EventHandler current = escapePressed, expected, remaining;
        do
        {
            expected = current;
            // Removing a handler that was never added leaves the list unchanged.
            remaining = (System.EventHandler)System.Delegate.Remove(expected, handler);
            current = System.Threading.Interlocked.CompareExchange(ref escapePressed, remaining, expected);
        } while ((object)current != expected);
    }
    protected override bool ProcessDialogKey(System.Windows.Forms.Keys keyData)
    {
        if (keyData == System.Windows.Forms.Keys.Escape)
        {
            OnEscapePressed();
            // Returning true marks Escape as handled, so the base never processes it, even when no
            // handler is attached.
            return true;
        }
        return base.ProcessDialogKey(keyData);
    }
    protected void OnEscapePressed()
    {
        if (escapePressed != null)
        {
            escapePressed(this, new System.EventArgs());
        }
    }
}
