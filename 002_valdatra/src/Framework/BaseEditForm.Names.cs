using System.Collections.Generic;
using System.Windows.Forms;

/// <summary>
/// The cards reach the members of BaseEditForm under several names each; these are those names.
/// </summary>
internal partial class BaseEditForm
{
    // The loading flag (jfy).
    protected bool IsLoading { get { return jfy; } set { jfy = value; } }
    protected bool IsLoadingData { get { return jfy; } set { jfy = value; } }
    protected bool FormIsOpening { get { return jfy; } set { jfy = value; } }
    protected bool isLoading { get { return jfy; } set { jfy = value; } }
    protected bool loadObjectIsInProgress { get { return jfy; } set { jfy = value; } }
    protected bool IsFillingControls { get { return jfy; } set { jfy = value; } }
    protected bool IsFormLoading { get { return jfy; } set { jfy = value; } }
    protected bool LockFormControlEvents { get { return jfy; } set { jfy = value; } }
    protected bool SettingPropertyValue { get { return jfy; } set { jfy = value; } }
    protected bool InitializingPageControls { get { return jfy; } set { jfy = value; } }
    protected bool IsInitializing { get { return jfy; } set { jfy = value; } }
    protected bool DropExternalLink { get { return jfy; } set { jfy = value; } }
    protected bool jADataEdit { get { return jfy; } set { jfy = value; } }
    // The change flag.
    protected bool IsSomethingDirty { get { return WasChangeInComponent; } set { WasChangeInComponent = value; } }
    // The main tool strip (jgc).
    protected ToolStrip HlavniToolstrip { get { return jgc; } }
    protected ToolStrip toolStrip { get { return jgc; } }
    protected ToolStrip tstMain { get { return jgc; } }
    protected ToolStrip ToolStripBar { get { return jgc; } }
    protected ToolStrip inToolbarControl { get { return jgc; } }
    protected ToolStrip ToolBar { get { return jgc; } }
    protected ToolStrip toolStripMain { get { return jgc; } }
    protected ToolStrip toolBar { get { return jgc; } }
    protected ToolStrip tlbForm { get { return jgc; } }
    protected ToolStrip ToolStrip_ToolStrip { get { return jgc; } }
    protected ToolStrip MainToolStrip { get { return jgc; } }
    protected ToolStrip ComponentButtons { get { return jgc; } }
    // The save button (jgd).
    protected ToolStripButton SaveButton { get { return jgd; } }
    protected ToolStripButton ToolStripButtonSave { get { return jgd; } }
    protected ToolStripButton tsbtnSave { get { return jgd; } }
    // The close button (jge).
    protected ToolStripButton CloseButton { get { return jge; } }
    protected ToolStripButton OkButton { get { return jge; } }
    protected ToolStripButton tsbClose { get { return jge; } }
    // The help button (jgi).
    protected ToolStripButton HelpItem { get { return jgi; } }
    protected ToolStripButton HelpToolButton { get { return jgi; } }
    protected ToolStripButton tsbHelp { get { return jgi; } }
    protected ToolStripButton ToolStripOtherButton { get { return jgi; } }
    protected ToolStripButton RefreshTool { get { return jgi; } }
    protected ToolStripButton tsbAccept { get { return jgi; } }
    // The title label.
    protected Label HeaderLabel { get { return TitleLabel; } }
    protected Label headerLabel { get { return TitleLabel; } }
    protected Label captionLabel { get { return TitleLabel; } }
    protected Label CaptionLabel { get { return TitleLabel; } }
    protected Label titleLabel { get { return TitleLabel; } }
    protected Label lblFormHeader { get { return TitleLabel; } }
    protected Label laFormTitle { get { return TitleLabel; } }
    protected Label TitleItem { get { return TitleLabel; } }
    protected Label ToolStripCaption { get { return TitleLabel; } }
    protected Label GroupCaption { get { return TitleLabel; } }
    protected Label FormDescription { get { return TitleLabel; } }
    protected Label MainMenu_Button { get { return TitleLabel; } }
    // The detail components (jfz).
    protected Dictionary<string, int> ClassNamesOfDetails { get { return jfz; } }
    protected Dictionary<string, int> ComponentPages { get { return jfz; } }
    protected Dictionary<string, int> perDokumenty { get { return jfz; } }
    protected Dictionary<string, int> languageGlobal { get { return jfz; } }
    protected Dictionary<string, int> dicControls { get { return jfz; } }
    // Hooking the controls for change tracking (jgn).
    protected void RegisterControls(Control.ControlCollection controls) { jgn(controls); }
    protected void SetControls(Control.ControlCollection controls) { jgn(controls); }
    protected void InitializeControls(Control.ControlCollection controls) { jgn(controls); }
    protected void ApplyControlSettings(Control.ControlCollection controls) { jgn(controls); }
    protected void DisplayObject(Control.ControlCollection controls) { jgn(controls); }
    protected void InitControls(Control.ControlCollection controls) { jgn(controls); }
    protected void languageControl(Control.ControlCollection controls) { jgn(controls); }
    protected void ApplyControlStyle(Control.ControlCollection controls) { jgn(controls); }
    protected void InitializeControlStates(Control.ControlCollection controls) { jgn(controls); }
    protected void InitToolTip(Control.ControlCollection controls) { jgn(controls); }
    protected void InternalInitializeComponent(Control.ControlCollection controls) { jgn(controls); }
    protected void InitChanges(Control.ControlCollection controls) { jgn(controls); }
    protected void ActivateControls(Control.ControlCollection controls) { jgn(controls); }
    protected void ExecSetReadOnly(Control.ControlCollection controls) { jgn(controls); }
    protected void SetupControls(Control.ControlCollection controls) { jgn(controls); }
    protected void FillDocumentControls_Custom(Control.ControlCollection controls) { jgn(controls); }
    protected void OnLayoutChanged(Control.ControlCollection controls) { jgn(controls); }
    protected void PrepareControls(Control.ControlCollection controls) { jgn(controls); }
    protected void ApplyStyles(Control.ControlCollection controls) { jgn(controls); }
    protected void SetControlReadonlyProperty(Control.ControlCollection controls) { jgn(controls); }
    protected void SetTranslation(Control.ControlCollection controls) { jgn(controls); }
    protected void PrepareCultureInfoForDataBinding(Control.ControlCollection controls) { jgn(controls); }
    protected void KeyLayouting(Control.ControlCollection controls) { jgn(controls); }
    protected void ApplyControlStyles(Control.ControlCollection controls) { jgn(controls); }
    protected void SetState(Control.ControlCollection controls) { jgn(controls); }
    protected void IsObjectEvent(Control.ControlCollection controls) { jgn(controls); }
    protected void InitUnifiedEditing(Control.ControlCollection controls) { jgn(controls); }
    protected void AssignToGroupComponents(Control.ControlCollection controls) { jgn(controls); }
    protected void SetupValidation(Control.ControlCollection controls) { jgn(controls); }
    protected void _InitTabStopOrder(Control.ControlCollection controls) { jgn(controls); }
}
