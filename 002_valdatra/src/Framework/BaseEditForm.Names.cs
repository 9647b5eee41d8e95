using System.Collections.Generic;
using System.Windows.Forms;

/// <summary>
/// The cards reach the members of BaseEditForm under several names each; these are those names.
/// </summary>
internal partial class BaseEditForm
{
    // The loading flag (IsLoading).
    protected bool IsLoadingData { get { return IsLoading; } set { IsLoading = value; } }
    /// <summary>
    /// None of these names holds a flag of its own. Each reads and writes IsLoading, so setting any
    /// one of them to false ends loading under every other name as well.
    /// </summary>
    protected bool FormIsOpening { get { return IsLoading; } set { IsLoading = value; } }
    protected bool isLoading { get { return IsLoading; } set { IsLoading = value; } }
    protected bool loadObjectIsInProgress { get { return IsLoading; } set { IsLoading = value; } }
    protected bool IsFillingControls { get { return IsLoading; } set { IsLoading = value; } }
    protected bool IsFormLoading { get { return IsLoading; } set { IsLoading = value; } }
    /// <summary>
    /// LockFormControlEvents and SettingPropertyValue are that same flag, not separate locks. An
    /// inner set to false clears it for an outer caller too.
    /// </summary>
    protected bool LockFormControlEvents { get { return IsLoading; } set { IsLoading = value; } }
    protected bool SettingPropertyValue { get { return IsLoading; } set { IsLoading = value; } }
    protected bool InitializingPageControls { get { return IsLoading; } set { IsLoading = value; } }
    protected bool IsInitializing { get { return IsLoading; } set { IsLoading = value; } }
    /// <summary>
    /// DropExternalLink and jADataEdit also only mirror IsLoading.
    /// </summary>
    protected bool DropExternalLink { get { return IsLoading; } set { IsLoading = value; } }
    protected bool jADataEdit { get { return IsLoading; } set { IsLoading = value; } }
    // The change flag.
    protected bool IsSomethingDirty { get { return WasChangeInComponent; } set { WasChangeInComponent = value; } }
    // The main tool strip (MainToolStrip).
    protected ToolStrip HlavniToolstrip { get { return MainToolStrip; } }
    /// <summary>
    /// All the tool strip names are read-only and return the one MainToolStrip instance. Items
    /// added through any of them land on the same strip.
    /// </summary>
    protected ToolStrip toolStrip { get { return MainToolStrip; } }
    protected ToolStrip tstMain { get { return MainToolStrip; } }
    protected ToolStrip ToolStripBar { get { return MainToolStrip; } }
    protected ToolStrip inToolbarControl { get { return MainToolStrip; } }
    protected ToolStrip ToolBar { get { return MainToolStrip; } }
    protected ToolStrip toolStripMain { get { return MainToolStrip; } }
    protected ToolStrip toolBar { get { return MainToolStrip; } }
    protected ToolStrip tlbForm { get { return MainToolStrip; } }
    protected ToolStrip ToolStrip_ToolStrip { get { return MainToolStrip; } }
    protected ToolStrip ComponentButtons { get { return MainToolStrip; } }
    // The save button (SaveButton).
    protected ToolStripButton ToolStripButtonSave { get { return SaveButton; } }
    protected ToolStripButton tsbtnSave { get { return SaveButton; } }
    // The close button (CloseButton).
    protected ToolStripButton OkButton { get { return CloseButton; } }
    /// <summary>
    /// OkButton returns the close button, not the save button.
    /// </summary>
    protected ToolStripButton tsbClose { get { return CloseButton; } }
    // The help button (HelpToolButton).
    protected ToolStripButton HelpItem { get { return HelpToolButton; } }
    protected ToolStripButton tsbHelp { get { return HelpToolButton; } }
    /// <summary>
    /// ToolStripOtherButton, RefreshTool and tsbAccept all return the help button, whatever their
    /// names suggest.
    /// </summary>
    protected ToolStripButton ToolStripOtherButton { get { return HelpToolButton; } }
    protected ToolStripButton RefreshTool { get { return HelpToolButton; } }
    protected ToolStripButton tsbAccept { get { return HelpToolButton; } }
    // The title label.
    protected Label HeaderLabel { get { return TitleLabel; } }
    protected Label headerLabel { get { return TitleLabel; } }
    protected Label captionLabel { get { return TitleLabel; } }
    protected Label CaptionLabel { get { return TitleLabel; } }
    protected Label titleLabel { get { return TitleLabel; } }
    protected Label lblFormHeader { get { return TitleLabel; } }
    protected Label laFormTitle { get { return TitleLabel; } }
    protected Label TitleItem { get { return TitleLabel; } }
    /// <summary>
    /// ToolStripCaption, GroupCaption, FormDescription and MainMenu_Button are the title label as
    /// well. Writing Text through any of them changes the card title.
    /// </summary>
    protected Label ToolStripCaption { get { return TitleLabel; } }
    protected Label GroupCaption { get { return TitleLabel; } }
    protected Label FormDescription { get { return TitleLabel; } }
    protected Label MainMenu_Button { get { return TitleLabel; } }
    // The detail components (ComponentPages).
    protected Dictionary<string, int> ClassNamesOfDetails { get { return ComponentPages; } }
    /// <summary>
    /// Each name returns the ComponentPages dictionary itself, so a key added or removed through
    /// one is seen through all of them.
    /// </summary>
    protected Dictionary<string, int> perDokumenty { get { return ComponentPages; } }
    protected Dictionary<string, int> languageGlobal { get { return ComponentPages; } }
    protected Dictionary<string, int> dicControls { get { return ComponentPages; } }
    // Hooking the controls for change tracking (RegisterControls).
    protected void SetControls(Control.ControlCollection controls) { RegisterControls(controls); }
    protected void InitializeControls(Control.ControlCollection controls) { RegisterControls(controls); }
    protected void ApplyControlSettings(Control.ControlCollection controls) { RegisterControls(controls); }
    protected void DisplayObject(Control.ControlCollection controls) { RegisterControls(controls); }
    protected void InitControls(Control.ControlCollection controls) { RegisterControls(controls); }
    protected void languageControl(Control.ControlCollection controls) { RegisterControls(controls); }
    protected void ApplyControlStyle(Control.ControlCollection controls) { RegisterControls(controls); }
    protected void InitializeControlStates(Control.ControlCollection controls) { RegisterControls(controls); }
    protected void InitToolTip(Control.ControlCollection controls) { RegisterControls(controls); }
    protected void InternalInitializeComponent(Control.ControlCollection controls) { RegisterControls(controls); }
    protected void InitChanges(Control.ControlCollection controls) { RegisterControls(controls); }
    protected void ActivateControls(Control.ControlCollection controls) { RegisterControls(controls); }
    protected void ExecSetReadOnly(Control.ControlCollection controls) { RegisterControls(controls); }
    protected void SetupControls(Control.ControlCollection controls) { RegisterControls(controls); }
    protected void FillDocumentControls_Custom(Control.ControlCollection controls) { RegisterControls(controls); }
    /// <summary>
    /// This OnLayoutChanged takes a control collection and is not a layout event handler. Calling
    /// it registers the controls like the rest.
    /// </summary>
    protected void OnLayoutChanged(Control.ControlCollection controls) { RegisterControls(controls); }
    protected void PrepareControls(Control.ControlCollection controls) { RegisterControls(controls); }
    protected void ApplyStyles(Control.ControlCollection controls) { RegisterControls(controls); }
    protected void SetControlReadonlyProperty(Control.ControlCollection controls) { RegisterControls(controls); }
    protected void SetTranslation(Control.ControlCollection controls) { RegisterControls(controls); }
    protected void PrepareCultureInfoForDataBinding(Control.ControlCollection controls) { RegisterControls(controls); }
    protected void KeyLayouting(Control.ControlCollection controls) { RegisterControls(controls); }
    protected void ApplyControlStyles(Control.ControlCollection controls) { RegisterControls(controls); }
    protected void SetState(Control.ControlCollection controls) { RegisterControls(controls); }
    protected void IsObjectEvent(Control.ControlCollection controls) { RegisterControls(controls); }
    protected void InitUnifiedEditing(Control.ControlCollection controls) { RegisterControls(controls); }
    protected void AssignToGroupComponents(Control.ControlCollection controls) { RegisterControls(controls); }
    protected void SetupValidation(Control.ControlCollection controls) { RegisterControls(controls); }
    protected void _InitTabStopOrder(Control.ControlCollection controls) { RegisterControls(controls); }
}
