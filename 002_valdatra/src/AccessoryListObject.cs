using System;
using System.Data;
using System.Windows.Forms;
using valdatra;

using Data = System.Data;

/// <summary>
/// Třída pro zpracování 1:N vztahu pro agendu
/// </summary>
internal sealed class AccessoryListObject : DataObjectList
{
    #region Private Members

    private ItemListForm aSelectionForm;

    #endregion Private Members

    #region Constructors

    /// <summary>
    /// Konstruktor pro AccessoryListObject
    /// </summary>
    public AccessoryListObject(MainApplication aApplication, object[] aInnerObject, Guid aParent_ID, string aListObjectName, DBObjectLocationEnum aListObjectLocation)
    {
        BaseApplication = aApplication;
        InnerObject = aInnerObject;
        Parent_ID = aParent_ID;
        ListObjectName = aListObjectName;
        ListObjectLocation = aListObjectLocation;
    }

    #endregion Constructors

    #region Public Properties

    /// <summary>
    /// Vlastnost pro ID rodičovského záznamu.
    /// </summary>
    public Guid Parent_ID { get; set; }

    #endregion Public Properties

    #region Public methods

    /// <summary>
    /// Metoda pro zobrazení formuláře pro výběr šablony.
    /// </summary>
    /// <param name="aParent">Parent.</param>
    public bool ShowListForm(Control aParent)
    {
        // A new form is created on every call; the previous reference is overwritten without being
        // disposed.
        aSelectionForm = new ItemListForm();
        return ShowAsChildForm(aSelectionForm, aParent, this) == DialogResult.OK;
    }
    public void CloseListForm()
    {
        if (this.aSelectionForm != null)
        {
            this.aSelectionForm.Close();
        }
    }

    #region CreateRowFromObject(object aDataRow)

    /// <summary>
    ///  Metoda pro zjištění validity nově přidaného objektu 1:N.
    /// </summary>
    /// <param name="aDataRow">DataRow nově vybraného objektu.</param>
    /// <returns>True/False.</returns>
    public override DataRow CreateRowFromObject(object aDataRow)
    {
        DataRow Result = null;
        // A direct cast; an argument that is not an AgendaAccessory throws InvalidCastException.
        AgendaAccessory SelAgendaPrislusenstvi = (AgendaAccessory)aDataRow;

        // Stops a record from being added to itself. Null returned with ErrorMessage set means the
        // row is rejected.
        if (Parent_ID == SelAgendaPrislusenstvi.Prislusenstvi_ID)
        {
            ErrorMessage = "Šablona [Agenda] nemůže mít [Agendu] a [Agendu] jako [Agendu] sama sobě. (něco jako příslušenství sama sobě)";
            return Result;
        }
        
       DataRow Result1n = base.CreateRowFromObject(aDataRow);
       Result = Result1n;

       return Result;

    }

    #endregion CreateRowFromObject(object aDataRow)

    #region FillRowFromObject(object aDataRow)
    /// <summary>
    /// Metoda pro přidání validního objektu 1:N.
    /// </summary>
    /// <param name="aDataRow">DataRow nově přidaného objektu.</param>
    public override void FillRowFromObject(object aDataRow, DataRow Result1n)
    {
        base.FillRowFromObject(aDataRow, Result1n);
    }

    #endregion FillRowFromObject(object aDataRow)

    #endregion Public methods

    #region Protected methods

    #region ReleaseManagedResources(bool disposing)

    protected override void ReleaseManagedResources(bool disposing)
    {
        // The form is disposed only on the disposing path, before the base class releases its own
        // resources.
        if (disposing && (aSelectionForm != null))
        {
            aSelectionForm.Dispose();
            aSelectionForm = null;
        }

        base.ReleaseManagedResources(disposing);
    }

    #endregion ReleaseManagedResources(bool disposing)

    #endregion Protected methods
}
