/*
 * Hosts MainForm2 as a borderless child window inside a given parent control, with this object set
 * as the form's BaseObject. ShowInContainer creates and shows the form; Activate closes it;
 * Dispose disposes it and clears the field. OpenModule is a callback slot of type
 * ModuleOpenHandler that this class only stores and returns.
 */
using System;
using System.Windows.Forms;

internal sealed class ModuleHost2 : IModule, System.IDisposable
{
    #region Interface proměnné ===============================================================
    private bool disposed;
    private MainForm2 mainForm;
    private MainApplication baseApplication;
    private ModuleOpenHandler openModule;
    #endregion
    #region Konstruktor a Dispose ===============================================================
    public ModuleHost2(MainApplication baseApplication)
    {
        BaseApplication = baseApplication;
    }
    #endregion
    #region Interface metody ===============================================================
    public MainApplication BaseApplication
    {
        get { return baseApplication; }
        set { baseApplication = value; }
    }

    public ModuleOpenHandler OpenModule
    {
        get { return openModule; }
        set { openModule = value; }
    }

    public string ModuleCaption
    {
        get { return StringResources.GetString(-1775905462); }
    }
    #endregion
    #region Otevření modulu ===============================================================
    public bool ShowInContainer(Control parent)
    {
        // Each call creates a new form and overwrites the field. TopLevel must be false before
        // Parent is set, because Windows Forms won't put a top-level form inside a control.
        mainForm = new MainForm2();
        mainForm.BaseObject = this;
        // The form is maximized while docking is off, so its size comes from the window state
        // rather than from docking.
        mainForm.WindowState = FormWindowState.Maximized;
        mainForm.TopLevel = false;
        mainForm.Parent = parent;
        mainForm.FormBorderStyle = FormBorderStyle.None;
        mainForm.Dock = DockStyle.None;
        mainForm.Show();
        return true;
    }
    #endregion
    #region Uzavření modulu ===============================================================
    /// <summary>
    /// Closes the hosted form if one exists. The field keeps its reference, so Dispose still
    /// disposes that form later.
    /// </summary>
    public void Activate()
    {
        if (mainForm != null)
        {
            mainForm.Close();
        }
    }
    #endregion
    #region Dispose a magicke metody ===============================================================
    public void Dispose()
    {
        DisposeManaged(true);
        GC.SuppressFinalize(this);
    }

    /// <summary>
    /// With disposing false, only the flag is set. The disposed flag makes repeated calls do
    /// nothing.
    /// </summary>
    protected void DisposeManaged(bool disposing)
    {
        if (!disposed)
        {
            if (disposing && mainForm != null)
            {
                mainForm.Dispose();
                mainForm = null;
            }
            disposed = true;
        }
    }
    #endregion

    /// <summary>
    /// The handler receives the program module that is to be opened.
    /// </summary>
    public delegate void ModuleOpenHandler(valdatra.ProgramModuleEnum module);
}
