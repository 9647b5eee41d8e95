/*
 * A business object that loads, saves and deletes its record through base-class helpers and is
 * edited in a FinalPriceEditor. Each override first calls its base method and returns false if
 * that fails. Edit(id), Create and Delete load the record by id before acting. ShowEditForm
 * releases the lock after the editor closes.
 */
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
        // Read-only by default; only Create enables editing.
        this.Initialize(false);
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
    public override bool Edit() {
        bool result = false;
        // Opens the editor on the current state without reloading anything. A failed base check
        // returns false before the editor opens.
        if (!base.Edit()) {
            return result;
        }
        result = this.ShowEditForm();
        return result;
    }

    /// <inheritdoc />
    public override bool Edit(Guid id) {
        bool result = false;
        if (!base.Edit(id)) {
            return result;
        }
        // A load failure is shown to the user here, so callers only see false.
        if (!this.LoadRecord(id)) {
            this.BaseApplication.ShowErrorMessage(this.ErrorMessage);
            return result;
        }
        result = this.ShowEditForm();
        return result;
    }

    /// <inheritdoc />
    public override bool Create(Guid id) {
        bool result = false;
        if (!base.Create(id)) {
            return result;
        }
        // The record with the given id is loaded first, then marked new with editing enabled. The
        // editor therefore opens on a new item that holds that record's values.
        if (!this.LoadRecord(id)) {
            this.BaseApplication.ShowErrorMessage(this.ErrorMessage);
            return result;
        }
        this.IsNew = true;
        this.Initialize(true);
        result = this.ShowEditForm();
        return result;
    }

    /// <inheritdoc />
    public override bool LoadRecord(Guid id) {
        bool result = false;
        if (!base.LoadRecord(id)) {
            return result;
        }
        // LoadObject fills this instance from the stored record with the given id.
        if (!this.LoadObject(id, this)) {
            return result;
        }
        result = true;
        return result;
    }

    /// <inheritdoc />
    public override bool Save() {
        bool result = false;
        if (!base.Save()) {
            return result;
        }
        // SaveObject writes this instance only after the base checks pass.
        if (!this.SaveObject(this)) {
            return result;
        }
        result = true;
        return result;
    }

    /// <inheritdoc />
    public override bool Delete(Guid id, bool flag) {
        bool result = false;
        if (!base.Delete(id, flag)) {
            return result;
        }
        // The record is loaded before deletion. If it cannot be loaded, the error is shown and
        // DeleteObject is not called.
        if (!this.LoadRecord(id)) {
            this.BaseApplication.ShowErrorMessage(this.ErrorMessage);
            return result;
        }
        result = this.DeleteObject(id, this);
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
            // Only OK counts as success.
            if (editor.ShowDialog() == DialogResult.OK) {
                result = true;
            }
        }
        // ReleaseLock runs whether the editor returned OK or Cancel.
        this.ReleaseLock();
        return result;
    }

    /// <inheritdoc />
    protected override bool Initialize(bool allowEdit) {
        // The base result is ignored, so this always reports true.
        base.Initialize(allowEdit);
        return true;
    }

    /// <inheritdoc />
    protected override bool Validate() {
        bool result = false;
        if (!base.Validate()) {
            return result;
        }
        result = true;
        return result;
    }

    /// <inheritdoc />
    protected override void ReleaseResources(bool disposing) {
        base.ReleaseResources(disposing);
    }
}
