using System;

/// <summary>
/// One row of a price list item's price history (table CenikovaCenaHistorie, which PriceHistory
/// maps for the lists): the day and the purchase and sale prices of that day. The item writes it
/// when its prices are saved; the class keeps the name the item's code calls it by.
/// </summary>
internal sealed class ec : BusinessObject
{
    public ec(MainApplication application, Guid parentId)
    {
        BaseApplication = application;
        ObjectLocation = valdatra.DBObjectLocationEnum.Agenda;
        ObjectName = "CenikovaCenaHistorie";
        ModuleCaption = "CenikovaCenaHistorie";
        HasAccessRights = false;
        IsInnerObject = true;
        Parent_ID = parentId;
        Initialize(false);
    }

    /// <summary>The price list item.</summary>
    [Persisted]
    public Guid Parent_ID { get; set; }

    [Persisted]
    public DateTime Datum { get; set; }

    [Persisted]
    public decimal NakupniCenaBDPH { get; set; }

    [Persisted]
    public decimal ProdejniCenaBDPH { get; set; }

    [Persisted]
    public decimal ProdejniCenaSDPH { get; set; }

    public override bool LoadRecord(Guid id)
    {
        return base.LoadRecord(id) && LoadObject(id, this);
    }

    /// <summary>Inserts the row, or updates it when it was loaded.</summary>
    public override bool Save()
    {
        return base.Save() && SaveObject(this);
    }
}
