using System.Windows.Forms;

/// <summary>
/// Picker of a price level (PriceLevel2 rows) in the list form ListForm3, which can also add and
/// edit levels; the chosen level is SelectedID.
/// </summary>
internal sealed class CardSelectionObject : ObjectListForm
{
    public CardSelectionObject(MainApplication application)
    {
        BaseApplication = application;
        // The same object name as the price level card (PriceLevel).
        ListObjectName = StringResources.hic(-1775816736);
        ListObjectLocation = DBObjectLocationEnum.Agenda;
        PersistentObjectType = typeof(PriceLevel2);
        AllowGlobalFind = true;
        ModuleCaption = StringResources.hic(-1775887718);
        HasAccessRights = true;
    }

    /// <summary>Shows the list as a dialog; true when it is closed with OK.</summary>
    public bool SelectItem()
    {
        if (!Open(null))
            return false;

        parentForm = new ListForm3();
        return ShowObjectForm((BaseDetailForm)parentForm, null, this) == DialogResult.OK;
    }
}
