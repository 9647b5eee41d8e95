using valdatra;
using System;
using System.Windows.Forms;

/// <summary>
/// Zpracovává data o ceníkových položkách.
/// </summary>
internal sealed class PriceItem : BusinessObject
{
    private CenaTypeEnum finalPriceType;

    private decimal finalPrice;

    private string finalPriceCurrencyCode;

    public PriceItem(MainApplication application) {
        this.BaseApplication = application;
        this.ObjectLocation = DBObjectLocationEnum.Agenda;
        this.ObjectName = StringResources.GetString(-1776155827);
        this.ModuleCaption = StringResources.GetString(-1776155863);
        this.HasAccessRights = false;
        // Read-only by default; only CreateNew enables editing.
        this.SetAllowEdit(false);
    }

    public CenaTypeEnum FinalCenaTyp {
        get {
            return this.finalPriceType;
        }
        set {
            this.finalPriceType = value;
        }
    }

    public decimal FinalCena {
        get {
            return this.finalPrice;
        }
        set {
            this.finalPrice = value;
        }
    }

    public string FinalCenaKodMeny {
        get {
            return this.finalPriceCurrencyCode;
        }
        set {
            this.finalPriceCurrencyCode = value;
        }
    }

    /// <inheritdoc />
    public override bool Validate() {
        bool result = false;
        if (!base.Validate()) {
            return result;
        }
        // Validation here simply means the user confirmed the editor with OK.
        result = this.ShowEditForm();
        return result;
    }

    /// <inheritdoc />
    public override bool ValidateById(Guid id) {
        bool result = false;
        if (!base.ValidateById(id)) {
            return result;
        }
        // A record that fails to load is reported and the editor is never opened.
        if (!this.ReadData(id)) {
            this.BaseApplication.ShowErrorMessage(this.ErrorMessage);
            return result;
        }
        result = this.ShowEditForm();
        return result;
    }

    /// <inheritdoc />
    public override bool CreateNew(Guid id) {
        bool result = false;
        if (!base.CreateNew(id)) {
            return result;
        }
        // The new item is first filled from the record with the given id, then marked new, so
        // saving inserts it instead of updating that record.
        if (!this.ReadData(id)) {
            this.BaseApplication.ShowErrorMessage(this.ErrorMessage);
            return result;
        }
        this.IsNew = true;
        this.SetAllowEdit(true);
        result = this.ShowEditForm();
        return result;
    }

    /// <inheritdoc />
    public override bool ReadData(Guid id) {
        bool result = false;
        if (!base.ReadData(id)) {
            return result;
        }
        // Base loading must succeed before this object's own fields are read from the record.
        if (!this.ReadRecord(id, this)) {
            return result;
        }
        result = true;
        return result;
    }

    /// <inheritdoc />
    public override bool Insert() {
        bool result = false;
        if (!base.Insert()) {
            return result;
        }
        if (!this.SaveRecord(this)) {
            return result;
        }
        result = true;
        return result;
    }

    /// <inheritdoc />
    public override bool ValidateUpdate(Guid id, bool flag) {
        bool result = false;
        if (!base.ValidateUpdate(id, flag)) {
            return result;
        }
        if (!this.ReadData(id)) {
            this.BaseApplication.ShowErrorMessage(this.ErrorMessage);
            return result;
        }
        // Update validation loads the record first, then runs the record check without showing the
        // editor.
        result = this.CheckRecord(id, this);
        return result;
    }

    /// <inheritdoc />
    public override bool ShowEditForm() {
        bool result = false;
        if (!base.ShowEditForm()) {
            return result;
        }
        using (FinalPriceEditor editor = new FinalPriceEditor()) {
            editor.BaseObject = this;
            if (editor.ShowDialog() == DialogResult.OK) {
                result = true;
            }
        }
        // EndEdit runs whether the editor returned OK or Cancel.
        this.EndEdit();
        return result;
    }

    /// <inheritdoc />
    protected override bool SetAllowEdit(bool allowEdit) {
        base.SetAllowEdit(allowEdit);
        // Always reports success, whatever the base call did.
        return true;
    }

    /// <inheritdoc />
    protected override bool CanEdit() {
        bool result = false;
        if (!base.CanEdit()) {
            return result;
        }
        result = true;
        return result;
    }

    /// <inheritdoc />
    protected override void Dispose9(bool disposing) {
        base.Dispose9(disposing);
    }
}
