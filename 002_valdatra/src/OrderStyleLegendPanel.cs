using System.Collections.Generic;
using System.Windows.Forms;
using valdatra;

/// <summary>
/// Panel that lists the custom order styles as coloured labels, one per line.
/// </summary>
internal sealed class OrderStyleLegendPanel : UserControl
{
    #region * Vlastnosti a promìnné *

    private List<System.Windows.Forms.Control> labelControls; //seznam Controlu pro obsah volných informací

    private System.ComponentModel.IContainer components; //Manager pro Container

    private MainApplication baseApplication; //Pøíslušná BaseApplication
    private ProgramModuleEnum programModule; //Pøíslušná ProgramModule
    private int lineHeight; //Promìnná uchovávající velikost výšky pro jednotlivé volné informace
    private bool useEqualsPrefix; //Promìnná uchovávající informaci zda zobrazovat pøed každým jménem volné informace znaèku rovná se

    public MainApplication BaseApplication { get { return this.baseApplication; } set { this.baseApplication = value; } }
    public ProgramModuleEnum ProgramModule { get { return this.programModule; } set { this.programModule = value; } }
    public int LineHeight { get { return this.lineHeight; } set { this.lineHeight = value; } }
    public bool UseEqualsPrefix { get { return this.useEqualsPrefix; } set { this.useEqualsPrefix = value; } }

    #endregion

    #region * public metody *

    public OrderStyleLegendPanel() //Konstruktor
    {
        this.InitializeComponent();
    }

    public void Configure(MainApplication __baseApplication, ProgramModuleEnum __programModule, int __lineHeight, bool __useEqualsPrefix) //Inicializuje uživatelský ovladaè
    {
        this.BaseApplication = __baseApplication;
        this.ProgramModule = __programModule;
        this.LineHeight = __lineHeight;
        this.UseEqualsPrefix = __useEqualsPrefix;
    }

    /// <summary>
    /// Configure must run first: with no BaseApplication set, ShowOrderStyles fails on the null
    /// reference.
    /// </summary>
    public void InitializeLabels() //Zobrazí pøíslušné informace
    {
        // Each call starts a new list but does not remove labels already added to Controls, so
        // calling this twice leaves the earlier labels on the panel and out of the list that
        // Dispose clears.
        this.labelControls = new List<System.Windows.Forms.Control>(); //inicializace seznamu pro ukládání Controlu pro jednotlivé informace

        // Only the Zakazky module shows anything; for any other module the panel stays empty.
        switch (this.ProgramModule) //zobrazení informací dle pøíslušnosti k modulu
        {
            case ProgramModuleEnum.Zakazky: ShowOrderStyles(); break; //zakázky
        }
    }

    #endregion

    #region * private metody *

    private void ShowOrderStyles() // Zobrazí informace pro zakázky
    {
        int __position = 0; //inicializace promìnné pro ukládání surové pozice Controlu
        // Index starts at 1, so names run jhkLabelControl1, jhkLabelControl2 and so on.
        int __index = 1; //inicializace promìnné pro ukládání surového indexu Controlu

        foreach (ColumnStyleObject __item in this.BaseApplication.CurrentGlobalniNastaveni.ZakazkaCustomFormatStyle) //pro každý øádek ze seznamu informací o informacích pro zakázku...
        {
            var __labelControl = new System.Windows.Forms.Label(); //inicializace Controlu

            __labelControl.Name = "jhkLabelControl" + __index.ToString(); //nastavení názvu Controlu
            __labelControl.Location = new System.Drawing.Point(0, __position); //nastavení pozice Controlu
            // With the prefix on, an item with expression X and name N reads "=X: N".
            if (UseEqualsPrefix) __labelControl.Text = string.Format("={0}: {1}", __item.Expression1, __item.Nazev); //nastavení textu Controlu pokud je potøeba znaèka rovná se pøed informací včetně jména
            else __labelControl.Text = __item.Nazev; //nastavení textu Controlu pokud není potøeba znaèka rovná se pøed informací
            __labelControl.AutoSize = true; //nastavení Control spolu s jeho obsahem autmoaticky mìní velikost (není potøeba manuální mìøení velikosti pro kadý jeden z Controlù)
            __labelControl.ForeColor = __item.Color1; //nastavení barvy textu
            // The new font copies the label's current font and keeps only Strikeout, so the style
            // is replaced rather than added to.
            if (__item.UseStrikeoutFont1) __labelControl.Font = new System.Drawing.Font(__labelControl.Font, System.Drawing.FontStyle.Strikeout); //nastavení pøeškrtnutí textu

            Controls.Add(__labelControl); //pøidání Controlu do Panelu
            this.labelControls.Add(__labelControl); //pøidání Controlu do pomocného seznamu Controlù

            // Labels are stacked by the fixed LineHeight, not by their auto-sized height, so a
            // line taller than LineHeight overlaps the next; with LineHeight 20 the tops fall at
            // 0, 20, 40.
            __position = __position + this.LineHeight; //pøièítání napozice Controlu na základì informace o definované výšce jednotlivého Controlu
            __index = __index + 1; //pøièítání hodnoty indexu kvùli uživatelské pojmenování Controlù
        }
    }

    #endregion

    #region * overriding metody *

    protected override void Dispose(bool disposing) //Overriding metoda pro ukonèení vykreslování informací (u zakázky je potøeba smazat Controly jedné používané)
    {

        // The list is null until InitializeLabels has run, so the check keeps Dispose valid for a
        // panel that never showed labels.
        if (disposing && (labelControls != null)) //pokud nakonèíme používání Formu...
        {
            foreach (var __item in this.labelControls) //i pro každý Control z pomocného seznamu Controlù...
            {
                __item.Dispose(); //smazání Controlu
            }

            this.labelControls.Clear(); //vyèištìní seznamu Controlù
            // Nulling the list makes a repeated Dispose skip this block.
            this.labelControls = null; //zrušení seznamu Controlù
        }

        if (disposing && (this.components != null)) this.components.Dispose(); //odstranìní Managera pro Container

        base.Dispose(disposing); //volání metody Dispose èástí base classy
    }

    #endregion

    #region * Form Designer Generated Code *

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.SuspendLayout();
        // 
        // OrderStyleLegendPanel
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Font = new System.Drawing.Font("Arial", 9F);
        this.Name = "OrderStyleLegendPanel";
        this.Size = new System.Drawing.Size(237, 253);
        this.ResumeLayout(false);
    }

    #endregion

}
