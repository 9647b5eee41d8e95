/*
 * Shows a FeeItem's description read-only and lets the user edit its unit count (PocetMJ) in a
 * decimal box before saving the item. Loading copies both values in, and focus moves to the count
 * box when the form is shown. Saving writes only the count back and returns false, with an error
 * message, if base validation or the save fails.
 */
using System;
using System.Data;
using System.Windows.Forms;

sealed partial class UnitCountEditForm : BaseEditForm
{
    #region Tvorba a rušení objektu ("Constructor & Dispose")

    public UnitCountEditForm()
    {
        InitializeComponent();
    }

    protected override void LoadFromObject()
    {
        base.LoadFromObject();
        tb_Popis.Text = (BaseObject as FeeItem).Popis;
        unitCountUpDown.SetValue((BaseObject as FeeItem).PocetMJ);
        this.RegisterControls(Controls);
    }

    private void OnShown(object sender, EventArgs e)
    {
        try
        {
            unitCountUpDown.Select();
        }
        catch { }
    }

    protected override bool SaveToObject()
    {
        bool Result = false;
        if (!base.SaveToObject()) return Result;
        (BaseObject as FeeItem).PocetMJ = unitCountUpDown.GetValue();

        if (!(BaseObject as FeeItem).Save())
        {
            (BaseObject as FeeItem).BaseApplication.ShowErrorMessage(string.Format(StringResources.hic(-1775824133), ((FeeItem)BaseObject).ErrorMessage));
            return Result;
        }

        Result = true;
        return Result;
    }

    #endregion
}
