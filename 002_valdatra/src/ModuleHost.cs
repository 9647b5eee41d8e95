/// <summary>
/// Module entry that keeps the MainApplication and shows an InfoForm, whose BaseObject is this
/// host, inside a container control given by the caller. Activate closes that form. Dispose
/// releases the form once, using the disposed flag.
/// </summary>
internal sealed class ModuleHost : IModule, System.IDisposable
{
    private bool disposed;

    private InfoForm infoForm;

    private MainApplication baseApplication;



    public ModuleHost(MainApplication application)
        : base()
    {
        BaseApplication = application;
    }



    public MainApplication BaseApplication
    {
        get { return this.baseApplication; }
        set { this.baseApplication = value; }
    }



    public string ModuleCaption
    {
        get { return StringResources.GetString(-1775841555); }
    }



    /// <summary>
    /// Each call builds a new InfoForm. TopLevel is set to false before Parent because WinForms
    /// rejects a top-level form as a child control.
    /// </summary>
    public bool ShowInContainer(System.Windows.Forms.Control container)
    {
        this.infoForm = new InfoForm();
        this.infoForm.BaseObject = this;

        this.infoForm.WindowState = System.Windows.Forms.FormWindowState.Maximized;

        this.infoForm.TopLevel = false;

        this.infoForm.Parent = container;

        this.infoForm.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
        this.infoForm.Dock = System.Windows.Forms.DockStyle.None;

        this.infoForm.Show();

        return true;
    }



    /// <summary>
    /// Closing does not clear infoForm, so ReleaseResources still disposes that instance later.
    /// </summary>
    public void Activate()
    {
        if(!(infoForm == null))
        {
            this.infoForm.Close();
        }
    }



    public void Dispose()
    {
        ReleaseResources(true);
        System.GC.SuppressFinalize(this);
    }



    /// <summary>
    /// The disposed flag makes any call after the first do nothing. With disposing false, the form
    /// is left untouched.
    /// </summary>
    protected void ReleaseResources(bool disposing)
    {
        if(!(disposed))
        {
            if(disposing && !(this.infoForm == null))
            {
                this.infoForm.Dispose();
                this.infoForm = null;
            }

            disposed = true;
        }
    }
}
