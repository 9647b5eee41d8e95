/*
 * Edits the Name of an AgendaDatabase in one text box. LoadFromObject copies the name in and
 * focuses the box. SaveToObject writes the name back and saves, returning false with an error
 * message if base validation or the save fails.
 */
using System.Data;
using System.Windows.Forms;

sealed partial class NameEditForm : BaseEditForm
{
    #region Tvorba a rušení objektu ("Constructor & Dispose")

    public NameEditForm()
    {
        InitializeComponent();
    }

    protected override void LoadFromObject()
    {
        base.LoadFromObject();
        tb_Name.Text = (BaseObject as AgendaDatabase).Name;
        // A failure to focus is swallowed, so the controls are still registered.
        try
        {
            tb_Name.Select();
        }
        catch { }
        this.RegisterControls(Controls);
    }

    protected override bool SaveToObject()
    {
        bool Result = false;
        if (!base.SaveToObject()) return Result;
        (BaseObject as AgendaDatabase).Name = tb_Name.Text;

        if (!(BaseObject as AgendaDatabase).Save())
        {
            (BaseObject as AgendaDatabase).BaseApplication.ShowErrorMessage(string.Format(StringResources.hic(-1775801418), ((AgendaDatabase)BaseObject).ErrorMessage));
            return Result;
        }

        Result = true;
        return Result;
    }

    #endregion
}
