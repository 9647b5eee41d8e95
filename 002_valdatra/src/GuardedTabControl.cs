/// <summary>
/// Lets code switch tabs while optionally blocking the user from doing so. SetSelectedIndex and
/// SetSelectedTab raise changingByCode around the base assignment. OnTabSelecting cancels a
/// Selecting change only when selection is disabled, the control is not in design mode and the flag
/// is down. Under the same disabled, non-design conditions, WndProc answers message 4904 with 1
/// instead of passing it on.
/// </summary>
public sealed class GuardedTabControl : System.Windows.Forms.TabControl
{
	private bool changingByCode;

	private bool selectionEnabled = true;

	public GuardedTabControl()
	{
		base.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.OnTabSelecting);
	}

	public bool GetSelectionEnabled()
	{
		return this.selectionEnabled;
	}

	public void SetSelectionEnabled(bool enabled)
	{
		this.selectionEnabled = enabled;
	}

	public int GetSelectedIndex()
	{
		return base.SelectedIndex;
	}

	public void SetSelectedIndex(int index)
	{
		this.changingByCode = true;
		base.SelectedIndex = index;
		this.changingByCode = false;
	}

	public System.Windows.Forms.TabPage GetSelectedTab()
	{
		return base.SelectedTab;
	}

	public System.Windows.Forms.TabPage GetSelectedPage() { return GetSelectedTab(); }

	public void SetSelectedTab(System.Windows.Forms.TabPage tabPage)
	{
		this.changingByCode = true;
		base.SelectedTab = tabPage;
		this.changingByCode = false;
	}

	protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
	{
		// Clearing the flag first makes a key-driven tab change count as a user change, which can
		// then be cancelled.
		this.changingByCode = false;
		return base.ProcessCmdKey(ref msg, keyData);
	}

	public void OnTabSelecting(object sender, System.Windows.Forms.TabControlCancelEventArgs e)
	{
		if (!this.selectionEnabled)
		{
			if (!base.DesignMode)
			{
				if (!this.changingByCode)
				{
					if (e.Action == System.Windows.Forms.TabControlAction.Selecting)
					{
						e.Cancel = true;
					}
				}
			}
		}
	}

	protected override void WndProc(ref System.Windows.Forms.Message m)
	{
		try
		{
			if (!this.GetSelectionEnabled())
			{
				if (m.Msg == 4904)
				{
					if (!base.DesignMode)
					{
						m.Result = (System.IntPtr)1;
						return;
					}
				}
			}
			// Any exception from the base handler is caught and discarded.
			base.WndProc(ref m);
		}
		catch
		{
		}
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing)
		{
			if (this != null)
			{
				base.Selecting -= new System.Windows.Forms.TabControlCancelEventHandler(this.OnTabSelecting);
			}
		}
		base.Dispose(disposing);
	}
}
