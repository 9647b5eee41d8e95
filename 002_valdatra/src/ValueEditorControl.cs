using System;
using System.Windows.Forms;
using System.ComponentModel;

using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Views.Layout.ViewInfo;
using DevExpress.XtraGrid.Views.Layout.Customization;

using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Drawing;
using DevExpress.XtraGrid.Views.Base.ViewInfo;

using DevExpress.XtraEditors.Controls;

#pragma warning disable 1591

/// <summary>
/// Dev ovladaci prvek pro vypln/kontrolu hodnoty atributu.
/// </summary>
internal sealed partial class ValueEditorControl : System.Windows.Forms.UserControl {
    /// <summary>
    /// Delegate used to fill the value choices; the constructor sets it to LoadValues.
    /// </summary>
    private System.EventHandler valueLoader;
    private FixValueTypeEnum valueType;
    private bool isEnabled;
    private bool isModified;

    private System.ComponentModel.IContainer components;

    internal System.Windows.Forms.CheckBox enableCheckBox;
    internal System.Windows.Forms.ComboBox typeComboBox;
    internal System.Windows.Forms.TextBox valueTextBox;

    internal DecimalTextBox numberBox;

    internal System.Windows.Forms.ComboBox choiceComboBox;

    internal FilePathBox leftValuePicker;
    internal FilePathBox rightValuePicker;

    /// <summary>
    /// Vychozi konstruktor.
    /// </summary>
    public ValueEditorControl() {
        InitializeComponent();

        // The defaults are disabled, plain text input, and LoadValues as the value loader. The
        // order matches the calls below.
        SetFieldEnabled(false);
        SetValueType(ValueEditorControl.FixValueTypeEnum.Text);
        SetValueLoader(LoadValues);
    }

    /// <summary>
    /// Odstraneni pouzitych zdroju.
    /// </summary>
    /// <param name="disposing">Povaha odstraneni.</param>
    protected override void Dispose(bool disposing){
        if (disposing && components != null){ components.Dispose(); }

        base.Dispose(disposing);
    }

    /// <summary>
    /// Hl_typ hodnoty ovladaciho prvku.
    /// </summary>
    internal enum FixValueTypeEnum : int {
        /// <summary>
        /// Text.
        /// </summary>
        Text = 0,
        /// <summary>
        /// Cislo.
        /// </summary>
        Number = 1,
        /// <summary>
        /// seznam.
        /// </summary>
        Combo = 2,
        /// <summary>
        /// Tlacitkem otevrete vyber hodnot ze seznamu.
        /// </summary>
        ButtonText = 3,
    }
}
