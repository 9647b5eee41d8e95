/*
 * Hosts a PicturePreviewForm inside a parent control and holds the attached image documents,
 * parent id, name and location that the form works with. The form reaches this object through its
 * BaseObject property. FillCardList gathers the documents back into a list, either from the tab
 * pages in tab order or from the array. An after-save event is kept with lock-free add and remove.
 * The constructor subscribes an empty handler, and Dispose removes it again along with the tab
 * control and the form.
 */
using System;
using System.Windows.Forms;
using valdatra;

internal sealed class CardFormHost : IDisposable
{
    private bool disposed = false;
    private PicturePreviewForm m_FormWindow = null;
    private EventHandler evAfterSave;
    private MainApplication m_BaseApplication = null;
    private AttachedImageDocument[] m_PripojenyObrazekCardObject = null;
    private String m_ObjectName = null;
    private DBObjectLocationEnum m_ObjectLocation;
    private Guid m_Parent_ID = Guid.Empty;
    private TabControl m_MainTabControl = null;
    private string m_ErrorMessage;

    public CardFormHost(MainApplication baseApp, AttachedImageDocument[] pripojenyObrazekCardObject, Guid parentId, String objectName, DBObjectLocationEnum objectLocation)
    {
        BaseApplication = baseApp;
        PripojenyObrazekCardObject = pripojenyObrazekCardObject;
        Parent_ID = parentId;
        ObjectName = objectName;
        ObjectLocation = objectLocation;

        AddClosedHandler(new EventHandler(onAfterSave));
    }

    /// <summary>
    /// Adds a handler without a lock. Combine builds a new delegate from the value read, and
    /// CompareExchange stores it only if the field still holds that value. If another thread
    /// changed the field in between, the loop retries with the fresh value.
    /// </summary>
    public void AddClosedHandler(EventHandler value)
    {
        EventHandler handler2;
        EventHandler evAfterSave = this.evAfterSave;

        do
        {
            handler2 = evAfterSave;
            EventHandler handler3 = (EventHandler)Delegate.Combine(handler2, value);
            evAfterSave = System.Threading.Interlocked.CompareExchange(ref this.evAfterSave, handler3, handler2);
        }
        while (evAfterSave != handler2);
    }

    /// <summary>
    /// Uses the same compare-and-retry loop as AddClosedHandler, but with Delegate.Remove. Removing
    /// a handler that was never added leaves the field's value unchanged.
    /// </summary>
    public void RemoveClosedHandler(EventHandler value)
    {
        EventHandler handler2;
        EventHandler evAfterSave = this.evAfterSave;

        do
        {
            handler2 = evAfterSave;
            EventHandler handler3 = (EventHandler)Delegate.Remove(handler2, value);
            evAfterSave = System.Threading.Interlocked.CompareExchange(ref this.evAfterSave, handler3, handler2);
        }
        while (evAfterSave != handler2);
    }

    public MainApplication BaseApplication
    {
        get
        {
            return this.m_BaseApplication;
        }
        set
        {
            m_BaseApplication = value;
        }
    }

    public AttachedImageDocument[] PripojenyObrazekCardObject
    {
        get
        {
            return this.m_PripojenyObrazekCardObject;
        }
        set
        {
            m_PripojenyObrazekCardObject = value;
        }
    }

    public String ObjectName
    {
        get
        {
            return this.m_ObjectName;
        }
        set
        {
            m_ObjectName = value;
        }
    }

    public DBObjectLocationEnum ObjectLocation
    {
        get
        {
            return this.m_ObjectLocation;
        }
        set
        {
            m_ObjectLocation = value;
        }
    }

    public Guid Parent_ID
    {
        get
        {
            return this.m_Parent_ID;
        }
        set
        {
            m_Parent_ID = value;
        }
    }

    public TabControl MainTabControl
    {
        get
        {
            return this.m_MainTabControl;
        }
        set
        {
            m_MainTabControl = value;
        }
    }

    public string ErrorMessage
    {
        get
        {
            return this.m_ErrorMessage;
        }

        private set
        {
            m_ErrorMessage = value;
        }
    }

    /// <summary>
    /// Embeds the form as a child control. TopLevel is set to false before Parent, since WinForms
    /// will not parent a top-level form. A maximized, borderless window fills the parent's area.
    /// </summary>
    public void ShowHostForm(Control ParentControl)
    {
        m_FormWindow = new PicturePreviewForm();
        m_FormWindow.BaseObject = this;
        m_FormWindow.WindowState = FormWindowState.Maximized;
        m_FormWindow.TopLevel = false;
        m_FormWindow.Parent = ParentControl;
        m_FormWindow.FormBorderStyle = FormBorderStyle.None;
        m_FormWindow.Dock = DockStyle.None;
        m_FormWindow.Show();
    }

    public void CloseHostForm()
    {
        if (m_FormWindow != null)
        {
            m_FormWindow.Close();
        }
    }

    /// <summary>
    /// Calls every subscribed handler with this object as sender and null event args. The
    /// constructor's subscription means at least one handler is present until Dispose.
    /// </summary>
    public void RaiseClosed()
    {
        evAfterSave(this, null);
    }

    /// <summary>
    /// Clears the list and refills it. When MainTabControl is set, each tab's Tag must hold an
    /// AttachedImageDocument or the cast throws. OrderIndex is rewritten to the tab's position: for
    /// example, the third tab gets OrderIndex 2. If the control has zero tabs, the list stays empty
    /// and the array is ignored. The method returns true in every path that completes.
    /// </summary>
    public bool FillCardList(System.Collections.IList ObjektyObal)
    {
        ObjektyObal.Clear();

        if (this.MainTabControl != null)
        {
            if (this.MainTabControl.TabCount > 0)
            {
                for (int i = 0; i < this.MainTabControl.TabCount; i++)
                {
                    AttachedImageDocument m_CardObject = (AttachedImageDocument)this.MainTabControl.TabPages[i].Tag;
                    m_CardObject.OrderIndex = i;
                    ObjektyObal.Add(m_CardObject);
                }
            }
        }
        else
        {
            foreach (AttachedImageDocument m_CardObject in this.PripojenyObrazekCardObject)
                ObjektyObal.Add(m_CardObject);
        }

        return true;
    }

    private void onAfterSave(object sender, EventArgs e)
    {
    }

    public void Dispose()
    {
        Dispose5(true);
        GC.SuppressFinalize(this);
    }

    /// <summary>
    /// The disposed flag turns repeated calls into no-ops. Managed cleanup runs only when disposing
    /// is true.
    /// </summary>
    protected void Dispose5(bool disposing)
    {
        if (!disposed)
        {
            if (disposing)
            {
                // Delegate.Remove matches on target and method, so this new delegate removes the
                // one added in the constructor.
                RemoveClosedHandler(new EventHandler(onAfterSave));

                if (PripojenyObrazekCardObject != null)
                    PripojenyObrazekCardObject = null;

                if (MainTabControl != null)
                {
                    // The tab control is disposed here even though it was assigned from outside,
                    // so callers must not use it after Dispose.
                    MainTabControl.Dispose();
                    MainTabControl = null;
                }

                if (m_FormWindow != null)
                {
                    m_FormWindow.Dispose();
                    m_FormWindow = null;
                }
            }

            // Indicate that the instance has been disposed.
            disposed = true;
        }
    }
}
