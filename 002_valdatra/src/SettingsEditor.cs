/*
 * Compares four pairs of company values read from a CompanyLookupControl and records in four flags
 * which pairs differ. Each comparison lowercases both values and removes one resource string from
 * them first, so differences in case or in that text do not count. ShowEditor passes this object
 * to a SettingsDialog and reports whether the user confirmed it. Dispose only marks the object as
 * disposed.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;

internal sealed class SettingsEditor : IDisposable {
    /// <summary>
    /// Set once by DisposeCore; nothing else in this class reads it.
    /// </summary>
    private Boolean disposed;

    public SettingsEditor(MainApplication app, CompanyLookupControl data) {
        this.AppContext = app;
        this.Config = data;
    }

    // VLASTNOSTI TŘÍDY ==================================================
    // Ovládací aplikace
    public MainApplication AppContext {
        get { return this.appContext; }
        set { this.appContext = value; }
    }
    private MainApplication appContext;

    // Porovnávaná data
    public CompanyLookupControl Config {
        get { return this.config; }
        set { this.config = value; }
    }
    private CompanyLookupControl config;

    // Informace o zjištěné změně
    public Boolean NameChanged {
        get { return this.nameChanged; }
        private set { this.nameChanged = value; }
    }
    private Boolean nameChanged;

    // Informace o zjištěné změně
    public Boolean PathChanged {
        get { return this.pathChanged; }
        private set { this.pathChanged = value; }
    }
    private Boolean pathChanged;

    /// <summary>Informace o zjištěné změně</summary>
    public Boolean ValueChanged {
        get { return this.valueChanged; }
        private set { this.valueChanged = value; }
    }
    private Boolean valueChanged;

    /// <summary>Informace o zjištěné změně</summary>
    public Boolean TypeChanged {
        get { return this.typeChanged; }
        private set { this.typeChanged = value; }
    }
    private Boolean typeChanged;

    // METODY TŘÍDY  ====================================================
    // Zjištění zda se porovnávané údaje neliší
    public Boolean IsUnchanged() {
        // Stays false unless all four pairs match.
        Boolean vysl = false;
        // This text is removed from both sides of every comparison, so the same removal applies to
        // all four pairs.
        String odstranit = StringResources.GetString(-1775816299);

        // ToLower uses the current culture; for example "Firma" and "FIRMA" compare as equal here
        // and NameChanged becomes false.
        this.NameChanged = this.Config.Payload().ToLower().Replace(odstranit, String.Empty)
            != this.Config.CompanyName().ToLower().Replace(odstranit, String.Empty);
        this.PathChanged = this.Config.Endpoint().ToLower().Replace(odstranit, String.Empty)
            != this.Config.Address().ToLower().Replace(odstranit, String.Empty);
        this.ValueChanged = this.Config.Title().ToLower().Replace(odstranit, String.Empty)
            != this.Config.RegistrationNumber().ToLower().Replace(odstranit, String.Empty);
        this.TypeChanged = this.Config.Category().ToLower().Replace(odstranit, String.Empty)
            != this.Config.Street().ToLower().Replace(odstranit, String.Empty);

        // All four flags are set before this test, so after a call every flag describes the latest
        // comparison even when the result is false.
        if (this.NameChanged || this.PathChanged || this.ValueChanged || this.TypeChanged) {
            return vysl;
        }

        vysl = true;
        return vysl;
    }

    // Zobrazí dialogové okno a vrátí, zda bylo potvrzeno
    public Boolean ShowEditor(Form owner) {
        Boolean vysl = false;

        // The dialog receives this editor through SetEditor before it is shown, so it can read the
        // flags and Config.
        SettingsDialog dialog = new SettingsDialog();
        try {
            dialog.SetEditor(this);
            if (dialog.ShowDialog(owner) == DialogResult.OK) {
                vysl = true;
            }
        }
        finally {
            // The dialog is disposed in finally, so it is released even if ShowDialog throws.
            dialog.Dispose();
        }
        return vysl;
    }

    // Uvolnění zdrojů
    public void Dispose() {
        DisposeCore(true);
        GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Only sets the flag; no other resources are released, and a second call changes nothing.
    /// </summary>
    protected void DisposeCore(Boolean disposing) {
        if (!disposed) {
            disposed = true;
        }
    }
}
