using System;
using System.Windows.Forms;

internal sealed partial class ImportSettingsEditor
{
  /// <summary>
  /// This method is required for Windows Forms designer support. Do not change the method contents inside the source code editor. The Forms designer might not be able to load this method if it was changed manually.
  /// </summary>
  private void InitializeComponent()
  {
    this.components = new System.ComponentModel.Container();

    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportSettingsEditor));
    this.tabControl_Main = new GuardedTabControl();
    this.tabPage_Main = new System.Windows.Forms.TabPage();
    this.panel_Main = new System.Windows.Forms.Panel();
    this.checkBox_AddPrislusenstvi = new System.Windows.Forms.CheckBox();
    this.checkBox_AddPoplatky = new System.Windows.Forms.CheckBox();
    this.button_ClearFields = new System.Windows.Forms.Button();
    this.button_RemoveFields = new System.Windows.Forms.Button();
    this.button_AddFields = new System.Windows.Forms.Button();
    this.textBox_CenikSelectedFields = new System.Windows.Forms.TextBox();
    this.checkBox_FoundCenikUseSelectedFields = new System.Windows.Forms.CheckBox();
    this.checkBox_IgnoreConversionErrors = new System.Windows.Forms.CheckBox();
    this.checkBox_NotFoundCenikUseVolnaPolozka = new System.Windows.Forms.CheckBox();
    this.helpLink = new DevExpress.XtraEditors.LabelControl();
    this.button_OpenFile = new System.Windows.Forms.Button();
    this.filePathBox_SourceFile = new FilePathBox();
    this.comboBox_DecimalSeparator = new System.Windows.Forms.ComboBox();
    this.label_DecimalSeparator = new System.Windows.Forms.Label();
    this.comboBox_ColumnFindType = new System.Windows.Forms.ComboBox();
    this.label_ColumnFindType = new System.Windows.Forms.Label();
    this.checkBox_FirstRowIsColHeader = new System.Windows.Forms.CheckBox();
    this.tabControl_Fields = new GuardedTabControl();
    this.tabPage_Fields = new System.Windows.Forms.TabPage();
    this.scrollableControl_Fields = new DevExpress.XtraEditors.XtraScrollableControl();
    this.fieldEditor_VatChoice = new ValueEditorControl();
    this.fieldEditor_Number3 = new ValueEditorControl();
    this.fieldEditor_VatValue = new ValueEditorControl();
    this.fieldEditor_Number2 = new ValueEditorControl();
    this.fieldEditor_Number1 = new ValueEditorControl();
    this.fieldEditor_Price = new ValueEditorControl();
    this.fieldEditor_ID = new ValueEditorControl();
    this.fieldEditor_Note = new ValueEditorControl();
    this.fieldEditor_Zkratka = new ValueEditorControl();
    this.fieldEditor_AgendaReference = new ValueEditorControl();
    this.fieldEditor_Code2 = new ValueEditorControl();
    this.fieldEditor_PLU = new ValueEditorControl();
    this.fieldEditor_Code1 = new ValueEditorControl();
    this.fieldEditor_CarovyKod = new ValueEditorControl();
    this.fieldEditor_Katalog4 = new ValueEditorControl();
    this.fieldEditor_Katalog3 = new ValueEditorControl();
    this.fieldEditor_Katalog2 = new ValueEditorControl();
    this.fieldEditor_Katalog = new ValueEditorControl();
    this.fieldEditor_Popis4 = new ValueEditorControl();
    this.fieldEditor_Popis3 = new ValueEditorControl();
    this.fieldEditor_Popis2 = new ValueEditorControl();
    this.fieldEditor_Popis = new ValueEditorControl();
    this.panel_FieldsHeader = new System.Windows.Forms.Panel();
    this.tableLayoutPanel_FieldsHeader = new System.Windows.Forms.TableLayoutPanel();
    this.header_Fields = new IconTextField();
    this.label_FieldsDescription = new System.Windows.Forms.Label();
    this.comboBox_SourceType = new System.Windows.Forms.ComboBox();
    this.label_SourceType = new System.Windows.Forms.Label();
    this.comboBox_PrimaryKey = new System.Windows.Forms.ComboBox();
    this.label_PrimaryKey = new System.Windows.Forms.Label();
    this.label_FileName = new System.Windows.Forms.Label();
    this.header_Source = new IconTextField();
    this.panel_Info = new System.Windows.Forms.Panel();
    this.tableLayoutPanel_Info = new System.Windows.Forms.TableLayoutPanel();
    this.header_Info = new IconTextField();
    this.label_Info = new System.Windows.Forms.Label();
    this.pictureBox_Info = new System.Windows.Forms.PictureBox();
    this.tabPage_Progress = new System.Windows.Forms.TabPage();
    this.label_Progress = new System.Windows.Forms.Label();
    this.contextMenuStrip_Fields = new System.Windows.Forms.ContextMenuStrip(this.components);
    this.tabControl_Main.SuspendLayout();
    this.tabPage_Main.SuspendLayout();
    this.panel_Main.SuspendLayout();
    this.tabControl_Fields.SuspendLayout();
    this.tabPage_Fields.SuspendLayout();
    this.scrollableControl_Fields.SuspendLayout();
    this.panel_FieldsHeader.SuspendLayout();
    this.tableLayoutPanel_FieldsHeader.SuspendLayout();
    this.panel_Info.SuspendLayout();
    this.tableLayoutPanel_Info.SuspendLayout();
    ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Info)).BeginInit();
    this.tabPage_Progress.SuspendLayout();
    this.SuspendLayout();
    // 
    // tabControl_Main
    // 
    this.tabControl_Main.Controls.Add(this.tabPage_Main);
    this.tabControl_Main.Controls.Add(this.tabPage_Progress);
    this.tabControl_Main.Dock = System.Windows.Forms.DockStyle.Fill;
    this.tabControl_Main.ItemSize = new System.Drawing.Size(74, 1);
    this.tabControl_Main.Location = new System.Drawing.Point(0, 25);
    this.tabControl_Main.Name = StringResources.GetString(-1775813084);
    this.tabControl_Main.SetSelectedIndex(0);
    this.tabControl_Main.SetSelectionEnabled(false);
    this.tabControl_Main.Size = new System.Drawing.Size(1139, 674);
    this.tabControl_Main.TabIndex = 11;
    // 
    // tabPage_Main
    // 
    this.tabPage_Main.BackColor = System.Drawing.SystemColors.Control;
    this.tabPage_Main.Controls.Add(this.panel_Main);
    this.tabPage_Main.Controls.Add(this.panel_Info);
    this.tabPage_Main.Location = new System.Drawing.Point(4, 5);
    this.tabPage_Main.Name = StringResources.GetString(-1775801459);
    this.tabPage_Main.Padding = new System.Windows.Forms.Padding(3);
    this.tabPage_Main.Size = new System.Drawing.Size(1131, 665);
    this.tabPage_Main.TabIndex = 0;
    this.tabPage_Main.Text = StringResources.GetString(-1775801459);
    // 
    // panel_Main
    // 
    this.panel_Main.Controls.Add(this.checkBox_AddPrislusenstvi);
    this.panel_Main.Controls.Add(this.checkBox_AddPoplatky);
    this.panel_Main.Controls.Add(this.button_ClearFields);
    this.panel_Main.Controls.Add(this.button_RemoveFields);
    this.panel_Main.Controls.Add(this.button_AddFields);
    this.panel_Main.Controls.Add(this.textBox_CenikSelectedFields);
    this.panel_Main.Controls.Add(this.checkBox_FoundCenikUseSelectedFields);
    this.panel_Main.Controls.Add(this.checkBox_IgnoreConversionErrors);
    this.panel_Main.Controls.Add(this.checkBox_NotFoundCenikUseVolnaPolozka);
    this.panel_Main.Controls.Add(this.helpLink);
    this.panel_Main.Controls.Add(this.button_OpenFile);
    this.panel_Main.Controls.Add(this.filePathBox_SourceFile);
    this.panel_Main.Controls.Add(this.comboBox_DecimalSeparator);
    this.panel_Main.Controls.Add(this.label_DecimalSeparator);
    this.panel_Main.Controls.Add(this.comboBox_ColumnFindType);
    this.panel_Main.Controls.Add(this.label_ColumnFindType);
    this.panel_Main.Controls.Add(this.checkBox_FirstRowIsColHeader);
    this.panel_Main.Controls.Add(this.tabControl_Fields);
    this.panel_Main.Controls.Add(this.panel_FieldsHeader);
    this.panel_Main.Controls.Add(this.comboBox_SourceType);
    this.panel_Main.Controls.Add(this.label_SourceType);
    this.panel_Main.Controls.Add(this.comboBox_PrimaryKey);
    this.panel_Main.Controls.Add(this.label_PrimaryKey);
    this.panel_Main.Controls.Add(this.label_FileName);
    this.panel_Main.Controls.Add(this.header_Source);
    this.panel_Main.Dock = System.Windows.Forms.DockStyle.Fill;
    this.panel_Main.Location = new System.Drawing.Point(3, 88);
    this.panel_Main.Name = StringResources.GetString(-1775811745);
    this.panel_Main.Size = new System.Drawing.Size(1125, 574);
    this.panel_Main.TabIndex = 4;
    // 
    // checkBox_AddPrislusenstvi
    // 
    this.checkBox_AddPrislusenstvi.AutoSize = true;
    this.checkBox_AddPrislusenstvi.Location = new System.Drawing.Point(826, 206);
    this.checkBox_AddPrislusenstvi.Name = StringResources.GetString(-1776018792);
    this.checkBox_AddPrislusenstvi.Size = new System.Drawing.Size(177, 19);
    this.checkBox_AddPrislusenstvi.TabIndex = 211;
    this.checkBox_AddPrislusenstvi.Text = StringResources.GetString(-1776018049);
    this.checkBox_AddPrislusenstvi.UseVisualStyleBackColor = true;
    // 
    // checkBox_AddPoplatky
    // 
    this.checkBox_AddPoplatky.AutoSize = true;
    this.checkBox_AddPoplatky.Location = new System.Drawing.Point(594, 206);
    this.checkBox_AddPoplatky.Name = StringResources.GetString(-1776018116);
    this.checkBox_AddPoplatky.Size = new System.Drawing.Size(158, 19);
    this.checkBox_AddPoplatky.TabIndex = 210;
    this.checkBox_AddPoplatky.Text = StringResources.GetString(-1776018154);
    this.checkBox_AddPoplatky.UseVisualStyleBackColor = true;
    // 
    // button_ClearFields
    // 
    this.button_ClearFields.Location = new System.Drawing.Point(1027, 170);
    this.button_ClearFields.Margin = new System.Windows.Forms.Padding(0);
    this.button_ClearFields.Name = StringResources.GetString(-1776017951);
    this.button_ClearFields.Size = new System.Drawing.Size(87, 23);
    this.button_ClearFields.TabIndex = 209;
    this.button_ClearFields.Text = StringResources.GetString(-1775790866);
    this.button_ClearFields.UseVisualStyleBackColor = true;
    this.button_ClearFields.Click += new System.EventHandler(this.button_ClearFields_Click);
    // 
    // button_RemoveFields
    // 
    this.button_RemoveFields.Location = new System.Drawing.Point(967, 170);
    this.button_RemoveFields.Margin = new System.Windows.Forms.Padding(0);
    this.button_RemoveFields.Name = StringResources.GetString(-1776017973);
    this.button_RemoveFields.Size = new System.Drawing.Size(60, 23);
    this.button_RemoveFields.TabIndex = 208;
    this.button_RemoveFields.Text = StringResources.GetString(-1775791053);
    this.button_RemoveFields.UseVisualStyleBackColor = true;
    this.button_RemoveFields.Click += new System.EventHandler(this.button_RemoveFields_Click);
    // 
    // button_AddFields
    // 
    this.button_AddFields.Location = new System.Drawing.Point(907, 170);
    this.button_AddFields.Margin = new System.Windows.Forms.Padding(0);
    this.button_AddFields.Name = StringResources.GetString(-1776018026);
    this.button_AddFields.Size = new System.Drawing.Size(60, 23);
    this.button_AddFields.TabIndex = 207;
    this.button_AddFields.Text = StringResources.GetString(-1775790699);
    this.button_AddFields.UseVisualStyleBackColor = true;
    this.button_AddFields.Click += new System.EventHandler(this.button_AddFields_Click);
    // 
    // textBox_CenikSelectedFields
    // 
    this.textBox_CenikSelectedFields.Location = new System.Drawing.Point(613, 170);
    this.textBox_CenikSelectedFields.Name = StringResources.GetString(-1776018315);
    this.textBox_CenikSelectedFields.ReadOnly = true;
    this.textBox_CenikSelectedFields.Size = new System.Drawing.Size(291, 23);
    this.textBox_CenikSelectedFields.TabIndex = 206;
    // 
    // checkBox_FoundCenikUseSelectedFields
    // 
    this.checkBox_FoundCenikUseSelectedFields.AutoSize = true;
    this.checkBox_FoundCenikUseSelectedFields.Location = new System.Drawing.Point(594, 146);
    this.checkBox_FoundCenikUseSelectedFields.Name = StringResources.GetString(-1776018327);
    this.checkBox_FoundCenikUseSelectedFields.Size = new System.Drawing.Size(464, 19);
    this.checkBox_FoundCenikUseSelectedFields.TabIndex = 204;
    this.checkBox_FoundCenikUseSelectedFields.Text = StringResources.GetString(-1776018381);
    this.checkBox_FoundCenikUseSelectedFields.UseVisualStyleBackColor = true;
    this.checkBox_FoundCenikUseSelectedFields.CheckedChanged += new System.EventHandler(this.checkBox_FoundCenikUseSelectedFields_CheckedChanged);
    // 
    // checkBox_IgnoreConversionErrors
    // 
    this.checkBox_IgnoreConversionErrors.AutoSize = true;
    this.checkBox_IgnoreConversionErrors.Location = new System.Drawing.Point(738, 51);
    this.checkBox_IgnoreConversionErrors.Name = StringResources.GetString(-1776018298);
    this.checkBox_IgnoreConversionErrors.Size = new System.Drawing.Size(246, 19);
    this.checkBox_IgnoreConversionErrors.TabIndex = 203;
    this.checkBox_IgnoreConversionErrors.Text = StringResources.GetString(-1776017561);
    this.checkBox_IgnoreConversionErrors.UseVisualStyleBackColor = true;
    // 
    // checkBox_NotFoundCenikUseVolnaPolozka
    // 
    this.checkBox_NotFoundCenikUseVolnaPolozka.AutoSize = true;
    this.checkBox_NotFoundCenikUseVolnaPolozka.Location = new System.Drawing.Point(594, 122);
    this.checkBox_NotFoundCenikUseVolnaPolozka.Name = StringResources.GetString(-1776017640);
    this.checkBox_NotFoundCenikUseVolnaPolozka.Size = new System.Drawing.Size(523, 19);
    this.checkBox_NotFoundCenikUseVolnaPolozka.TabIndex = 202;
    this.checkBox_NotFoundCenikUseVolnaPolozka.Text = StringResources.GetString(-1776017437);
    this.checkBox_NotFoundCenikUseVolnaPolozka.UseVisualStyleBackColor = true;
    this.checkBox_NotFoundCenikUseVolnaPolozka.CheckedChanged += new System.EventHandler(this.checkBox_NotFoundCenikUseVolnaPolozka_CheckedChanged);
    // 
    // helpLink
    // 
    this.helpLink.AllowHtmlString = true;
    this.helpLink.Appearance.Font = new System.Drawing.Font(StringResources.GetString(-1775816343), 9F);
    this.helpLink.Appearance.ForeColor = System.Drawing.Color.Black;
    this.helpLink.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
    this.helpLink.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
    this.helpLink.Cursor = System.Windows.Forms.Cursors.Hand;
    this.helpLink.Location = new System.Drawing.Point(14, 96);
    this.helpLink.Name = StringResources.GetString(-1775838828);
    this.helpLink.Padding = new System.Windows.Forms.Padding(3, 1, 0, 0);
    this.helpLink.Size = new System.Drawing.Size(401, 16);
    this.helpLink.TabIndex = 201;
    this.helpLink.Text = StringResources.GetString(-1775838833);
    this.helpLink.HyperlinkClick += new DevExpress.Utils.HyperlinkClickEventHandler(this.helpLink_HyperlinkClick);
    // 
    // button_OpenFile
    // 
    this.button_OpenFile.Location = new System.Drawing.Point(558, 90);
    this.button_OpenFile.Name = StringResources.GetString(-1775837611);
    this.button_OpenFile.Size = new System.Drawing.Size(28, 28);
    this.button_OpenFile.TabIndex = 62;
    this.button_OpenFile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
    this.button_OpenFile.UseVisualStyleBackColor = true;
    this.button_OpenFile.Click += new System.EventHandler(this.button_OpenFile_Click);
    // 
    // filePathBox_SourceFile
    // 
    this.filePathBox_SourceFile.SetPath(string.Empty);
    this.filePathBox_SourceFile.SetReadOnly(false);
    this.filePathBox_SourceFile.Font = new System.Drawing.Font(StringResources.GetString(-1775816343), 9F);
    this.filePathBox_SourceFile.Location = new System.Drawing.Point(14, 92);
    this.filePathBox_SourceFile.MaximumSize = new System.Drawing.Size(2333, 23);
    this.filePathBox_SourceFile.SetMaxLength(255);
    this.filePathBox_SourceFile.Name = StringResources.GetString(-1775837461);
    this.filePathBox_SourceFile.SetBrowseEnabled(true);
    this.filePathBox_SourceFile.SetButtonImage(((System.Drawing.Image)(resources.GetObject(StringResources.GetString(-1775837502)))));
    this.filePathBox_SourceFile.Size = new System.Drawing.Size(542, 23);
    this.filePathBox_SourceFile.TabIndex = 61;
    this.filePathBox_SourceFile.SetToolTipText(StringResources.GetString(-1775875043));
    this.filePathBox_SourceFile.AddBrowseRequested(new System.EventHandler(this.filePathBox_SourceFile_BrowseRequested));
    // 
    // comboBox_DecimalSeparator
    // 
    this.comboBox_DecimalSeparator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
    this.comboBox_DecimalSeparator.FormattingEnabled = true;
    this.comboBox_DecimalSeparator.Items.AddRange(new object[] {
          StringResources.GetString(-1775837525),
          StringResources.GetString(-1775837556),
          StringResources.GetString(-1775844995)});
    this.comboBox_DecimalSeparator.Location = new System.Drawing.Point(180, 48);
    this.comboBox_DecimalSeparator.Name = StringResources.GetString(-1775845014);
    this.comboBox_DecimalSeparator.Size = new System.Drawing.Size(160, 23);
    this.comboBox_DecimalSeparator.TabIndex = 60;
    // 
    // label_DecimalSeparator
    // 
    this.label_DecimalSeparator.AutoSize = true;
    this.label_DecimalSeparator.Location = new System.Drawing.Point(180, 30);
    this.label_DecimalSeparator.Name = StringResources.GetString(-1775845066);
    this.label_DecimalSeparator.Size = new System.Drawing.Size(114, 15);
    this.label_DecimalSeparator.TabIndex = 59;
    this.label_DecimalSeparator.Text = StringResources.GetString(-1775845102);
    // 
    // comboBox_ColumnFindType
    // 
    this.comboBox_ColumnFindType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
    this.comboBox_ColumnFindType.FormattingEnabled = true;
    this.comboBox_ColumnFindType.Items.AddRange(new object[] {
          StringResources.GetString(-1775844889),
          StringResources.GetString(-1775844899)});
    this.comboBox_ColumnFindType.Location = new System.Drawing.Point(591, 48);
    this.comboBox_ColumnFindType.Name = StringResources.GetString(-1775844946);
    this.comboBox_ColumnFindType.Size = new System.Drawing.Size(135, 23);
    this.comboBox_ColumnFindType.TabIndex = 58;
    this.comboBox_ColumnFindType.SelectedIndexChanged += new System.EventHandler(this.comboBox_ColumnFindType_SelectedIndexChanged);
    // 
    // label_ColumnFindType
    // 
    this.label_ColumnFindType.AutoSize = true;
    this.label_ColumnFindType.Location = new System.Drawing.Point(591, 30);
    this.label_ColumnFindType.Name = StringResources.GetString(-1775844987);
    this.label_ColumnFindType.Size = new System.Drawing.Size(109, 15);
    this.label_ColumnFindType.TabIndex = 57;
    this.label_ColumnFindType.Text = StringResources.GetString(-1775845256);
    // 
    // checkBox_FirstRowIsColHeader
    // 
    this.checkBox_FirstRowIsColHeader.AutoSize = true;
    this.checkBox_FirstRowIsColHeader.Location = new System.Drawing.Point(348, 51);
    this.checkBox_FirstRowIsColHeader.Name = StringResources.GetString(-1775845295);
    this.checkBox_FirstRowIsColHeader.Size = new System.Drawing.Size(225, 19);
    this.checkBox_FirstRowIsColHeader.TabIndex = 56;
    this.checkBox_FirstRowIsColHeader.Text = StringResources.GetString(-1775845325);
    this.checkBox_FirstRowIsColHeader.UseVisualStyleBackColor = true;
    // 
    // tabControl_Fields
    // 
    this.tabControl_Fields.Controls.Add(this.tabPage_Fields);
    this.tabControl_Fields.ItemSize = new System.Drawing.Size(71, 1);
    this.tabControl_Fields.Location = new System.Drawing.Point(0, 293);
    this.tabControl_Fields.Name = StringResources.GetString(-1775845150);
    this.tabControl_Fields.SetSelectedIndex(0);
    this.tabControl_Fields.SetSelectionEnabled(false);
    this.tabControl_Fields.Size = new System.Drawing.Size(1118, 274);
    this.tabControl_Fields.TabIndex = 50;
    // 
    // tabPage_Fields
    // 
    this.tabPage_Fields.BackColor = System.Drawing.SystemColors.Control;
    this.tabPage_Fields.Controls.Add(this.scrollableControl_Fields);
    this.tabPage_Fields.Location = new System.Drawing.Point(4, 5);
    this.tabPage_Fields.Name = StringResources.GetString(-1776017888);
    this.tabPage_Fields.Padding = new System.Windows.Forms.Padding(3);
    this.tabPage_Fields.Size = new System.Drawing.Size(1110, 265);
    this.tabPage_Fields.TabIndex = 1;
    this.tabPage_Fields.Text = StringResources.GetString(-1775844293);
    // 
    // scrollableControl_Fields
    // 
    this.scrollableControl_Fields.Controls.Add(this.fieldEditor_VatChoice);
    this.scrollableControl_Fields.Controls.Add(this.fieldEditor_Number3);
    this.scrollableControl_Fields.Controls.Add(this.fieldEditor_VatValue);
    this.scrollableControl_Fields.Controls.Add(this.fieldEditor_Number2);
    this.scrollableControl_Fields.Controls.Add(this.fieldEditor_Number1);
    this.scrollableControl_Fields.Controls.Add(this.fieldEditor_Price);
    this.scrollableControl_Fields.Controls.Add(this.fieldEditor_ID);
    this.scrollableControl_Fields.Controls.Add(this.fieldEditor_Note);
    this.scrollableControl_Fields.Controls.Add(this.fieldEditor_Zkratka);
    this.scrollableControl_Fields.Controls.Add(this.fieldEditor_AgendaReference);
    this.scrollableControl_Fields.Controls.Add(this.fieldEditor_Code2);
    this.scrollableControl_Fields.Controls.Add(this.fieldEditor_PLU);
    this.scrollableControl_Fields.Controls.Add(this.fieldEditor_Code1);
    this.scrollableControl_Fields.Controls.Add(this.fieldEditor_CarovyKod);
    this.scrollableControl_Fields.Controls.Add(this.fieldEditor_Katalog4);
    this.scrollableControl_Fields.Controls.Add(this.fieldEditor_Katalog3);
    this.scrollableControl_Fields.Controls.Add(this.fieldEditor_Katalog2);
    this.scrollableControl_Fields.Controls.Add(this.fieldEditor_Katalog);
    this.scrollableControl_Fields.Controls.Add(this.fieldEditor_Popis4);
    this.scrollableControl_Fields.Controls.Add(this.fieldEditor_Popis3);
    this.scrollableControl_Fields.Controls.Add(this.fieldEditor_Popis2);
    this.scrollableControl_Fields.Controls.Add(this.fieldEditor_Popis);
    this.scrollableControl_Fields.Dock = System.Windows.Forms.DockStyle.Fill;
    this.scrollableControl_Fields.Location = new System.Drawing.Point(3, 3);
    this.scrollableControl_Fields.Name = StringResources.GetString(-1776017889);
    this.scrollableControl_Fields.Size = new System.Drawing.Size(1104, 259);
    this.scrollableControl_Fields.TabIndex = 0;
    // 
    // fieldEditor_VatChoice
    // 
    this.fieldEditor_VatChoice.SetRequired(false);
    this.fieldEditor_VatChoice.SetFieldEnabled(false);
    this.fieldEditor_VatChoice.SetCaption(StringResources.GetString(-1776017910));
    this.fieldEditor_VatChoice.SetFixValueType(ValueEditorControl.FixValueTypeEnum.Combo);
    this.fieldEditor_VatChoice.SetPickerVisible(false);
    this.fieldEditor_VatChoice.Location = new System.Drawing.Point(552, 58);
    this.fieldEditor_VatChoice.SetMaxLength(0);
    this.fieldEditor_VatChoice.Name = StringResources.GetString(-1776017694);
    this.fieldEditor_VatChoice.Size = new System.Drawing.Size(520, 25);
    this.fieldEditor_VatChoice.TabIndex = 100;
    this.fieldEditor_VatChoice.SetUseFixValue(true);
    // 
    // fieldEditor_Number3
    // 
    this.fieldEditor_Number3.SetRequired(false);
    this.fieldEditor_Number3.SetFieldEnabled(false);
    this.fieldEditor_Number3.SetCaption(StringResources.GetString(-1775804237));
    this.fieldEditor_Number3.SetFixValueType(ValueEditorControl.FixValueTypeEnum.Number);
    this.fieldEditor_Number3.SetPickerVisible(false);
    this.fieldEditor_Number3.Location = new System.Drawing.Point(552, 145);
    this.fieldEditor_Number3.SetMaxLength(0);
    this.fieldEditor_Number3.Name = StringResources.GetString(-1776017701);
    this.fieldEditor_Number3.Size = new System.Drawing.Size(520, 25);
    this.fieldEditor_Number3.TabIndex = 99;
    this.fieldEditor_Number3.SetUseFixValue(false);
    // 
    // fieldEditor_VatValue
    // 
    this.fieldEditor_VatValue.SetRequired(false);
    this.fieldEditor_VatValue.SetFieldEnabled(false);
    this.fieldEditor_VatValue.SetCaption(StringResources.GetString(-1776017720));
    this.fieldEditor_VatValue.SetFixValueType(ValueEditorControl.FixValueTypeEnum.Number);
    this.fieldEditor_VatValue.SetPickerVisible(false);
    this.fieldEditor_VatValue.Location = new System.Drawing.Point(552, 87);
    this.fieldEditor_VatValue.SetMaxLength(0);
    this.fieldEditor_VatValue.Name = StringResources.GetString(-1776017756);
    this.fieldEditor_VatValue.Size = new System.Drawing.Size(520, 25);
    this.fieldEditor_VatValue.TabIndex = 98;
    this.fieldEditor_VatValue.SetUseFixValue(false);
    // 
    // fieldEditor_Number2
    // 
    this.fieldEditor_Number2.SetRequired(false);
    this.fieldEditor_Number2.SetFieldEnabled(false);
    this.fieldEditor_Number2.SetCaption(StringResources.GetString(-1776017774));
    this.fieldEditor_Number2.SetFixValueType(ValueEditorControl.FixValueTypeEnum.Number);
    this.fieldEditor_Number2.SetPickerVisible(false);
    this.fieldEditor_Number2.Location = new System.Drawing.Point(552, 116);
    this.fieldEditor_Number2.SetMaxLength(0);
    this.fieldEditor_Number2.Name = StringResources.GetString(-1776017790);
    this.fieldEditor_Number2.Size = new System.Drawing.Size(520, 25);
    this.fieldEditor_Number2.TabIndex = 90;
    this.fieldEditor_Number2.SetUseFixValue(false);
    // 
    // fieldEditor_Number1
    // 
    this.fieldEditor_Number1.SetRequired(false);
    this.fieldEditor_Number1.SetFieldEnabled(false);
    this.fieldEditor_Number1.SetCaption(StringResources.GetString(-1776025227));
    this.fieldEditor_Number1.SetFixValueType(ValueEditorControl.FixValueTypeEnum.Number);
    this.fieldEditor_Number1.SetPickerVisible(false);
    this.fieldEditor_Number1.Location = new System.Drawing.Point(552, 29);
    this.fieldEditor_Number1.SetMaxLength(0);
    this.fieldEditor_Number1.Name = StringResources.GetString(-1776025270);
    this.fieldEditor_Number1.Size = new System.Drawing.Size(520, 25);
    this.fieldEditor_Number1.TabIndex = 89;
    this.fieldEditor_Number1.SetUseFixValue(false);
    // 
    // fieldEditor_Price
    // 
    this.fieldEditor_Price.SetRequired(false);
    this.fieldEditor_Price.SetFieldEnabled(false);
    this.fieldEditor_Price.SetCaption(StringResources.GetString(-1775815831));
    this.fieldEditor_Price.SetFixValueType(ValueEditorControl.FixValueTypeEnum.Number);
    this.fieldEditor_Price.SetPickerVisible(false);
    this.fieldEditor_Price.Location = new System.Drawing.Point(552, 0);
    this.fieldEditor_Price.SetMaxLength(0);
    this.fieldEditor_Price.Name = StringResources.GetString(-1776025308);
    this.fieldEditor_Price.Size = new System.Drawing.Size(520, 25);
    this.fieldEditor_Price.TabIndex = 76;
    this.fieldEditor_Price.SetUseFixValue(false);
    // 
    // fieldEditor_ID
    // 
    this.fieldEditor_ID.SetRequired(false);
    this.fieldEditor_ID.SetFieldEnabled(false);
    this.fieldEditor_ID.SetCaption(StringResources.GetString(-1776025315));
    this.fieldEditor_ID.SetFixValueType(ValueEditorControl.FixValueTypeEnum.Text);
    this.fieldEditor_ID.SetPickerVisible(false);
    this.fieldEditor_ID.Location = new System.Drawing.Point(14, 406);
    this.fieldEditor_ID.SetMaxLength(0);
    this.fieldEditor_ID.Name = StringResources.GetString(-1775843041);
    this.fieldEditor_ID.Size = new System.Drawing.Size(520, 25);
    this.fieldEditor_ID.TabIndex = 75;
    this.fieldEditor_ID.SetUseFixValue(false);
    // 
    // fieldEditor_Note
    // 
    this.fieldEditor_Note.SetRequired(false);
    this.fieldEditor_Note.SetFieldEnabled(false);
    this.fieldEditor_Note.SetCaption(StringResources.GetString(-1776025152));
    this.fieldEditor_Note.SetFixValueType(ValueEditorControl.FixValueTypeEnum.Text);
    this.fieldEditor_Note.SetPickerVisible(false);
    this.fieldEditor_Note.Location = new System.Drawing.Point(14, 377);
    this.fieldEditor_Note.SetMaxLength(0);
    this.fieldEditor_Note.Name = StringResources.GetString(-1776025195);
    this.fieldEditor_Note.Size = new System.Drawing.Size(520, 25);
    this.fieldEditor_Note.TabIndex = 74;
    this.fieldEditor_Note.SetUseFixValue(false);
    // 
    // fieldEditor_Zkratka
    // 
    this.fieldEditor_Zkratka.SetRequired(false);
    this.fieldEditor_Zkratka.SetFieldEnabled(false);
    this.fieldEditor_Zkratka.SetCaption(StringResources.GetString(-1775816740));
    this.fieldEditor_Zkratka.SetFixValueType(ValueEditorControl.FixValueTypeEnum.Text);
    this.fieldEditor_Zkratka.SetPickerVisible(false);
    this.fieldEditor_Zkratka.Location = new System.Drawing.Point(14, 348);
    this.fieldEditor_Zkratka.SetMaxLength(0);
    this.fieldEditor_Zkratka.Name = StringResources.GetString(-1776025215);
    this.fieldEditor_Zkratka.Size = new System.Drawing.Size(520, 25);
    this.fieldEditor_Zkratka.TabIndex = 67;
    this.fieldEditor_Zkratka.SetUseFixValue(false);
    // 
    // fieldEditor_AgendaReference
    // 
    this.fieldEditor_AgendaReference.SetRequired(false);
    this.fieldEditor_AgendaReference.SetFieldEnabled(false);
    this.fieldEditor_AgendaReference.SetCaption(StringResources.GetString(-1775880469));
    this.fieldEditor_AgendaReference.SetFixValueType(ValueEditorControl.FixValueTypeEnum.ButtonText);
    this.fieldEditor_AgendaReference.SetPickerVisible(true);
    this.fieldEditor_AgendaReference.Location = new System.Drawing.Point(14, 319);
    this.fieldEditor_AgendaReference.SetMaxLength(0);
    this.fieldEditor_AgendaReference.Name = StringResources.GetString(-1776025474);
    this.fieldEditor_AgendaReference.Size = new System.Drawing.Size(520, 25);
    this.fieldEditor_AgendaReference.TabIndex = 65;
    this.fieldEditor_AgendaReference.SetUseFixValue(false);
    // 
    // fieldEditor_Code2
    // 
    this.fieldEditor_Code2.SetRequired(false);
    this.fieldEditor_Code2.SetFieldEnabled(false);
    this.fieldEditor_Code2.SetCaption(StringResources.GetString(-1775879752));
    this.fieldEditor_Code2.SetFixValueType(ValueEditorControl.FixValueTypeEnum.Text);
    this.fieldEditor_Code2.SetPickerVisible(false);
    this.fieldEditor_Code2.Location = new System.Drawing.Point(552, 174);
    this.fieldEditor_Code2.SetMaxLength(10);
    this.fieldEditor_Code2.Name = StringResources.GetString(-1776025514);
    this.fieldEditor_Code2.Size = new System.Drawing.Size(520, 25);
    this.fieldEditor_Code2.TabIndex = 64;
    this.fieldEditor_Code2.SetUseFixValue(false);
    // 
    // fieldEditor_PLU
    // 
    this.fieldEditor_PLU.SetRequired(false);
    this.fieldEditor_PLU.SetFieldEnabled(false);
    this.fieldEditor_PLU.SetCaption(StringResources.GetString(-1775778238));
    this.fieldEditor_PLU.SetFixValueType(ValueEditorControl.FixValueTypeEnum.Text);
    this.fieldEditor_PLU.SetPickerVisible(false);
    this.fieldEditor_PLU.Location = new System.Drawing.Point(14, 290);
    this.fieldEditor_PLU.SetMaxLength(20);
    this.fieldEditor_PLU.Name = StringResources.GetString(-1776025530);
    this.fieldEditor_PLU.Size = new System.Drawing.Size(520, 25);
    this.fieldEditor_PLU.TabIndex = 63;
    this.fieldEditor_PLU.SetUseFixValue(false);
    // 
    // fieldEditor_Code1
    // 
    this.fieldEditor_Code1.SetRequired(false);
    this.fieldEditor_Code1.SetFieldEnabled(false);
    this.fieldEditor_Code1.SetCaption(StringResources.GetString(-1775821716));
    this.fieldEditor_Code1.SetFixValueType(ValueEditorControl.FixValueTypeEnum.Text);
    this.fieldEditor_Code1.SetPickerVisible(false);
    this.fieldEditor_Code1.Location = new System.Drawing.Point(14, 261);
    this.fieldEditor_Code1.SetMaxLength(10);
    this.fieldEditor_Code1.Name = StringResources.GetString(-1776025525);
    this.fieldEditor_Code1.Size = new System.Drawing.Size(520, 25);
    this.fieldEditor_Code1.TabIndex = 62;
    this.fieldEditor_Code1.SetUseFixValue(false);
    // 
    // fieldEditor_CarovyKod
    // 
    this.fieldEditor_CarovyKod.SetRequired(false);
    this.fieldEditor_CarovyKod.SetFieldEnabled(false);
    this.fieldEditor_CarovyKod.SetCaption(StringResources.GetString(-1775778193));
    this.fieldEditor_CarovyKod.SetFixValueType(ValueEditorControl.FixValueTypeEnum.Text);
    this.fieldEditor_CarovyKod.SetPickerVisible(false);
    this.fieldEditor_CarovyKod.Location = new System.Drawing.Point(14, 232);
    this.fieldEditor_CarovyKod.SetMaxLength(20);
    this.fieldEditor_CarovyKod.Name = StringResources.GetString(-1776025543);
    this.fieldEditor_CarovyKod.Size = new System.Drawing.Size(520, 25);
    this.fieldEditor_CarovyKod.TabIndex = 61;
    this.fieldEditor_CarovyKod.SetUseFixValue(false);
    // 
    // fieldEditor_Katalog4
    // 
    this.fieldEditor_Katalog4.SetRequired(false);
    this.fieldEditor_Katalog4.SetFieldEnabled(false);
    this.fieldEditor_Katalog4.SetCaption(StringResources.GetString(-1775837025));
    this.fieldEditor_Katalog4.SetFixValueType(ValueEditorControl.FixValueTypeEnum.Text);
    this.fieldEditor_Katalog4.SetPickerVisible(false);
    this.fieldEditor_Katalog4.Location = new System.Drawing.Point(14, 203);
    this.fieldEditor_Katalog4.SetMaxLength(20);
    this.fieldEditor_Katalog4.Name = StringResources.GetString(-1776025580);
    this.fieldEditor_Katalog4.Size = new System.Drawing.Size(520, 25);
    this.fieldEditor_Katalog4.TabIndex = 60;
    this.fieldEditor_Katalog4.SetUseFixValue(false);
    // 
    // fieldEditor_Katalog3
    // 
    this.fieldEditor_Katalog3.SetRequired(false);
    this.fieldEditor_Katalog3.SetFieldEnabled(false);
    this.fieldEditor_Katalog3.SetCaption(StringResources.GetString(-1775837010));
    this.fieldEditor_Katalog3.SetFixValueType(ValueEditorControl.FixValueTypeEnum.Text);
    this.fieldEditor_Katalog3.SetPickerVisible(false);
    this.fieldEditor_Katalog3.Location = new System.Drawing.Point(14, 174);
    this.fieldEditor_Katalog3.SetMaxLength(20);
    this.fieldEditor_Katalog3.Name = StringResources.GetString(-1776025598);
    this.fieldEditor_Katalog3.Size = new System.Drawing.Size(520, 25);
    this.fieldEditor_Katalog3.TabIndex = 59;
    this.fieldEditor_Katalog3.SetUseFixValue(false);
    // 
    // fieldEditor_Katalog2
    // 
    this.fieldEditor_Katalog2.SetRequired(false);
    this.fieldEditor_Katalog2.SetFieldEnabled(false);
    this.fieldEditor_Katalog2.SetCaption(StringResources.GetString(-1775837007));
    this.fieldEditor_Katalog2.SetFixValueType(ValueEditorControl.FixValueTypeEnum.Text);
    this.fieldEditor_Katalog2.SetPickerVisible(false);
    this.fieldEditor_Katalog2.Location = new System.Drawing.Point(14, 145);
    this.fieldEditor_Katalog2.SetMaxLength(20);
    this.fieldEditor_Katalog2.Name = StringResources.GetString(-1776025360);
    this.fieldEditor_Katalog2.Size = new System.Drawing.Size(520, 25);
    this.fieldEditor_Katalog2.TabIndex = 58;
    this.fieldEditor_Katalog2.SetUseFixValue(false);
    // 
    // fieldEditor_Katalog
    // 
    this.fieldEditor_Katalog.SetRequired(false);
    this.fieldEditor_Katalog.SetFieldEnabled(false);
    this.fieldEditor_Katalog.SetCaption(StringResources.GetString(-1775796694));
    this.fieldEditor_Katalog.SetFixValueType(ValueEditorControl.FixValueTypeEnum.Text);
    this.fieldEditor_Katalog.SetPickerVisible(false);
    this.fieldEditor_Katalog.Location = new System.Drawing.Point(14, 116);
    this.fieldEditor_Katalog.SetMaxLength(20);
    this.fieldEditor_Katalog.Name = StringResources.GetString(-1776025362);
    this.fieldEditor_Katalog.Size = new System.Drawing.Size(520, 25);
    this.fieldEditor_Katalog.TabIndex = 57;
    this.fieldEditor_Katalog.SetUseFixValue(false);
    // 
    // fieldEditor_Popis4
    // 
    this.fieldEditor_Popis4.SetRequired(false);
    this.fieldEditor_Popis4.SetFieldEnabled(false);
    this.fieldEditor_Popis4.SetCaption(StringResources.GetString(-1775836336));
    this.fieldEditor_Popis4.SetFixValueType(ValueEditorControl.FixValueTypeEnum.Text);
    this.fieldEditor_Popis4.SetPickerVisible(false);
    this.fieldEditor_Popis4.Location = new System.Drawing.Point(14, 87);
    this.fieldEditor_Popis4.SetMaxLength(100);
    this.fieldEditor_Popis4.Name = StringResources.GetString(-1776025377);
    this.fieldEditor_Popis4.Size = new System.Drawing.Size(520, 25);
    this.fieldEditor_Popis4.TabIndex = 56;
    this.fieldEditor_Popis4.SetUseFixValue(false);
    // 
    // fieldEditor_Popis3
    // 
    this.fieldEditor_Popis3.SetRequired(false);
    this.fieldEditor_Popis3.SetFieldEnabled(false);
    this.fieldEditor_Popis3.SetCaption(StringResources.GetString(-1775836319));
    this.fieldEditor_Popis3.SetFixValueType(ValueEditorControl.FixValueTypeEnum.Text);
    this.fieldEditor_Popis3.SetPickerVisible(false);
    this.fieldEditor_Popis3.Location = new System.Drawing.Point(14, 58);
    this.fieldEditor_Popis3.SetMaxLength(100);
    this.fieldEditor_Popis3.Name = StringResources.GetString(-1776025393);
    this.fieldEditor_Popis3.Size = new System.Drawing.Size(520, 25);
    this.fieldEditor_Popis3.TabIndex = 55;
    this.fieldEditor_Popis3.SetUseFixValue(false);
    // 
    // fieldEditor_Popis2
    // 
    this.fieldEditor_Popis2.SetRequired(false);
    this.fieldEditor_Popis2.SetFieldEnabled(false);
    this.fieldEditor_Popis2.SetCaption(StringResources.GetString(-1775836290));
    this.fieldEditor_Popis2.SetFixValueType(ValueEditorControl.FixValueTypeEnum.Text);
    this.fieldEditor_Popis2.SetPickerVisible(false);
    this.fieldEditor_Popis2.Location = new System.Drawing.Point(14, 29);
    this.fieldEditor_Popis2.SetMaxLength(100);
    this.fieldEditor_Popis2.Name = StringResources.GetString(-1776025409);
    this.fieldEditor_Popis2.Size = new System.Drawing.Size(520, 25);
    this.fieldEditor_Popis2.TabIndex = 54;
    this.fieldEditor_Popis2.SetUseFixValue(false);
    // 
    // fieldEditor_Popis
    // 
    this.fieldEditor_Popis.SetRequired(false);
    this.fieldEditor_Popis.SetFieldEnabled(false);
    this.fieldEditor_Popis.SetCaption(StringResources.GetString(-1775804206));
    this.fieldEditor_Popis.SetFixValueType(ValueEditorControl.FixValueTypeEnum.Text);
    this.fieldEditor_Popis.SetPickerVisible(false);
    this.fieldEditor_Popis.Location = new System.Drawing.Point(14, 0);
    this.fieldEditor_Popis.SetMaxLength(100);
    this.fieldEditor_Popis.Name = StringResources.GetString(-1776025425);
    this.fieldEditor_Popis.Size = new System.Drawing.Size(520, 25);
    this.fieldEditor_Popis.TabIndex = 53;
    this.fieldEditor_Popis.SetUseFixValue(false);
    // 
    // panel_FieldsHeader
    // 
    this.panel_FieldsHeader.Controls.Add(this.tableLayoutPanel_FieldsHeader);
    this.panel_FieldsHeader.Location = new System.Drawing.Point(0, 231);
    this.panel_FieldsHeader.Name = StringResources.GetString(-1775842494);
    this.panel_FieldsHeader.Size = new System.Drawing.Size(1118, 61);
    this.panel_FieldsHeader.TabIndex = 49;
    // 
    // tableLayoutPanel_FieldsHeader
    // 
    this.tableLayoutPanel_FieldsHeader.ColumnCount = 1;
    this.tableLayoutPanel_FieldsHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
    this.tableLayoutPanel_FieldsHeader.Controls.Add(this.header_Fields, 0, 0);
    this.tableLayoutPanel_FieldsHeader.Controls.Add(this.label_FieldsDescription, 0, 2);
    this.tableLayoutPanel_FieldsHeader.Dock = System.Windows.Forms.DockStyle.Fill;
    this.tableLayoutPanel_FieldsHeader.Location = new System.Drawing.Point(0, 0);
    this.tableLayoutPanel_FieldsHeader.Margin = new System.Windows.Forms.Padding(0);
    this.tableLayoutPanel_FieldsHeader.Name = StringResources.GetString(-1775883168);
    this.tableLayoutPanel_FieldsHeader.RowCount = 3;
    this.tableLayoutPanel_FieldsHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 18F));
    this.tableLayoutPanel_FieldsHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
    this.tableLayoutPanel_FieldsHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
    this.tableLayoutPanel_FieldsHeader.Size = new System.Drawing.Size(1118, 61);
    this.tableLayoutPanel_FieldsHeader.TabIndex = 6;
    // 
    // header_Fields
    // 
    this.header_Fields.SetText(StringResources.GetString(-1775842509));
    this.header_Fields.Dock = System.Windows.Forms.DockStyle.Fill;
    this.header_Fields.Location = new System.Drawing.Point(0, 0);
    this.header_Fields.Margin = new System.Windows.Forms.Padding(0);
    this.header_Fields.Name = StringResources.GetString(-1775887146);
    this.header_Fields.Padding = new System.Windows.Forms.Padding(7, 0, 0, 0);
    this.header_Fields.Size = new System.Drawing.Size(1118, 18);
    this.header_Fields.TabIndex = 5;
    // 
    // label_FieldsDescription
    // 
    this.label_FieldsDescription.Dock = System.Windows.Forms.DockStyle.Fill;
    this.label_FieldsDescription.Location = new System.Drawing.Point(14, 26);
    this.label_FieldsDescription.Margin = new System.Windows.Forms.Padding(14, 0, 0, 0);
    this.label_FieldsDescription.Name = StringResources.GetString(-1775842536);
    this.label_FieldsDescription.Size = new System.Drawing.Size(1104, 35);
    this.label_FieldsDescription.TabIndex = 0;
    this.label_FieldsDescription.Text = resources.GetString(StringResources.GetString(-1776025442));
    // 
    // comboBox_SourceType
    // 
    this.comboBox_SourceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
    this.comboBox_SourceType.FormattingEnabled = true;
    this.comboBox_SourceType.Items.AddRange(new object[] {
          StringResources.GetString(-1775842551),
          StringResources.GetString(-1775842326),
          StringResources.GetString(-1775842356)});
    this.comboBox_SourceType.Location = new System.Drawing.Point(14, 48);
    this.comboBox_SourceType.Name = StringResources.GetString(-1775842426);
    this.comboBox_SourceType.Size = new System.Drawing.Size(158, 23);
    this.comboBox_SourceType.TabIndex = 14;
    this.comboBox_SourceType.SelectedIndexChanged += new System.EventHandler(this.comboBox_SourceType_SelectedIndexChanged);
    // 
    // label_SourceType
    // 
    this.label_SourceType.AutoSize = true;
    this.label_SourceType.Location = new System.Drawing.Point(14, 30);
    this.label_SourceType.Name = StringResources.GetString(-1775842692);
    this.label_SourceType.Size = new System.Drawing.Size(72, 15);
    this.label_SourceType.TabIndex = 13;
    this.label_SourceType.Text = StringResources.GetString(-1775842734);
    // 
    // comboBox_PrimaryKey
    // 
    this.comboBox_PrimaryKey.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
    this.comboBox_PrimaryKey.FormattingEnabled = true;
    this.comboBox_PrimaryKey.Location = new System.Drawing.Point(593, 92);
    this.comboBox_PrimaryKey.Name = StringResources.GetString(-1775842752);
    this.comboBox_PrimaryKey.Size = new System.Drawing.Size(452, 23);
    this.comboBox_PrimaryKey.TabIndex = 10;
    this.comboBox_PrimaryKey.SelectedIndexChanged += new System.EventHandler(this.comboBox_PrimaryKey_SelectedIndexChanged);
    // 
    // label_PrimaryKey
    // 
    this.label_PrimaryKey.AutoSize = true;
    this.label_PrimaryKey.Location = new System.Drawing.Point(593, 74);
    this.label_PrimaryKey.Name = StringResources.GetString(-1775880474);
    this.label_PrimaryKey.Size = new System.Drawing.Size(181, 15);
    this.label_PrimaryKey.TabIndex = 9;
    this.label_PrimaryKey.Text = StringResources.GetString(-1776025464);
    // 
    // label_FileName
    // 
    this.label_FileName.AutoSize = true;
    this.label_FileName.Location = new System.Drawing.Point(14, 74);
    this.label_FileName.Name = StringResources.GetString(-1775842815);
    this.label_FileName.Size = new System.Drawing.Size(127, 15);
    this.label_FileName.TabIndex = 7;
    this.label_FileName.Text = StringResources.GetString(-1775875967);
    // 
    // header_Source
    // 
    this.header_Source.SetText(StringResources.GetString(-1775805421));
    this.header_Source.Location = new System.Drawing.Point(7, 7);
    this.header_Source.Name = StringResources.GetString(-1775858361);
    this.header_Source.Size = new System.Drawing.Size(1107, 21);
    this.header_Source.TabIndex = 3;
    // 
    // panel_Info
    // 
    this.panel_Info.Controls.Add(this.tableLayoutPanel_Info);
    this.panel_Info.Dock = System.Windows.Forms.DockStyle.Top;
    this.panel_Info.Location = new System.Drawing.Point(3, 3);
    this.panel_Info.Name = StringResources.GetString(-1775810672);
    this.panel_Info.Size = new System.Drawing.Size(1125, 85);
    this.panel_Info.TabIndex = 3;
    // 
    // tableLayoutPanel_Info
    // 
    this.tableLayoutPanel_Info.ColumnCount = 2;
    this.tableLayoutPanel_Info.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 44F));
    this.tableLayoutPanel_Info.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
    this.tableLayoutPanel_Info.Controls.Add(this.header_Info, 0, 0);
    this.tableLayoutPanel_Info.Controls.Add(this.label_Info, 1, 1);
    this.tableLayoutPanel_Info.Controls.Add(this.pictureBox_Info, 0, 1);
    this.tableLayoutPanel_Info.Dock = System.Windows.Forms.DockStyle.Fill;
    this.tableLayoutPanel_Info.Location = new System.Drawing.Point(0, 0);
    this.tableLayoutPanel_Info.Margin = new System.Windows.Forms.Padding(0);
    this.tableLayoutPanel_Info.Name = StringResources.GetString(-1775802838);
    this.tableLayoutPanel_Info.Padding = new System.Windows.Forms.Padding(7, 0, 15, 0);
    this.tableLayoutPanel_Info.RowCount = 2;
    this.tableLayoutPanel_Info.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 18F));
    this.tableLayoutPanel_Info.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
    this.tableLayoutPanel_Info.Size = new System.Drawing.Size(1125, 85);
    this.tableLayoutPanel_Info.TabIndex = 6;
    // 
    // header_Info
    // 
    this.header_Info.SetText(StringResources.GetString(-1775810686));
    this.tableLayoutPanel_Info.SetColumnSpan(this.header_Info, 2);
    this.header_Info.Dock = System.Windows.Forms.DockStyle.Fill;
    this.header_Info.Location = new System.Drawing.Point(7, 0);
    this.header_Info.Margin = new System.Windows.Forms.Padding(0);
    this.header_Info.Name = StringResources.GetString(-1775810679);
    this.header_Info.Size = new System.Drawing.Size(1103, 18);
    this.header_Info.TabIndex = 3;
    // 
    // label_Info
    // 
    this.label_Info.Dock = System.Windows.Forms.DockStyle.Fill;
    this.label_Info.ForeColor = System.Drawing.SystemColors.ControlText;
    this.label_Info.Location = new System.Drawing.Point(51, 18);
    this.label_Info.Margin = new System.Windows.Forms.Padding(0);
    this.label_Info.Name = StringResources.GetString(-1775801787);
    this.label_Info.Size = new System.Drawing.Size(1059, 67);
    this.label_Info.TabIndex = 5;
    this.label_Info.Text = resources.GetString(StringResources.GetString(-1775810971));
    // 
    // pictureBox_Info
    // 
    this.pictureBox_Info.Dock = System.Windows.Forms.DockStyle.Fill;
    this.pictureBox_Info.Image = ((System.Drawing.Image)(resources.GetObject(StringResources.GetString(-1775810992))));
    this.pictureBox_Info.Location = new System.Drawing.Point(15, 18);
    this.pictureBox_Info.Margin = new System.Windows.Forms.Padding(8, 0, 0, 0);
    this.pictureBox_Info.Name = StringResources.GetString(-1775810993);
    this.pictureBox_Info.Size = new System.Drawing.Size(36, 67);
    this.pictureBox_Info.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
    this.pictureBox_Info.TabIndex = 4;
    this.pictureBox_Info.TabStop = false;
    // 
    // tabPage_Progress
    // 
    this.tabPage_Progress.BackColor = System.Drawing.SystemColors.Control;
    this.tabPage_Progress.Controls.Add(this.label_Progress);
    this.tabPage_Progress.Location = new System.Drawing.Point(4, 5);
    this.tabPage_Progress.Name = StringResources.GetString(-1776024783);
    this.tabPage_Progress.Padding = new System.Windows.Forms.Padding(3);
    this.tabPage_Progress.Size = new System.Drawing.Size(1131, 665);
    this.tabPage_Progress.TabIndex = 1;
    this.tabPage_Progress.Text = StringResources.GetString(-1776024783);
    // 
    // label_Progress
    // 
    this.label_Progress.Dock = System.Windows.Forms.DockStyle.Fill;
    this.label_Progress.Font = new System.Drawing.Font(StringResources.GetString(-1775816343), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
    this.label_Progress.ForeColor = System.Drawing.Color.SteelBlue;
    this.label_Progress.Location = new System.Drawing.Point(3, 3);
    this.label_Progress.Name = StringResources.GetString(-1776024799);
    this.label_Progress.Size = new System.Drawing.Size(1125, 659);
    this.label_Progress.TabIndex = 0;
    this.label_Progress.Text = StringResources.GetString(-1776024806);
    this.label_Progress.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
    this.label_Progress.Click += new System.EventHandler(this.label_Progress_Click);
    // 
    // contextMenuStrip_Fields
    // 
    this.contextMenuStrip_Fields.Name = StringResources.GetString(-1776024679);
    this.contextMenuStrip_Fields.Size = new System.Drawing.Size(61, 4);
    // 
    // ImportSettingsEditor
    // 
    this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
    this.ClientSize = new System.Drawing.Size(1139, 699);
    this.Controls.Add(this.tabControl_Main);
    this.Name = StringResources.GetString(-1776024966);
    this.Text = StringResources.GetString(-1776024966);
    this.Controls.SetChildIndex(this.tabControl_Main, 0);
    this.tabControl_Main.ResumeLayout(false);
    this.tabPage_Main.ResumeLayout(false);
    this.panel_Main.ResumeLayout(false);
    this.panel_Main.PerformLayout();
    this.tabControl_Fields.ResumeLayout(false);
    this.tabPage_Fields.ResumeLayout(false);
    this.scrollableControl_Fields.ResumeLayout(false);
    this.panel_FieldsHeader.ResumeLayout(false);
    this.tableLayoutPanel_FieldsHeader.ResumeLayout(false);
    this.panel_Info.ResumeLayout(false);
    this.tableLayoutPanel_Info.ResumeLayout(false);
    this.tableLayoutPanel_Info.PerformLayout();
    ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Info)).EndInit();
    this.tabPage_Progress.ResumeLayout(false);
    this.ResumeLayout(false);
    this.PerformLayout();

  }

  private System.ComponentModel.IContainer components;
  private GuardedTabControl tabControl_Main;
  private TabPage tabPage_Main;
  private Panel panel_Main;
  internal DevExpress.XtraEditors.LabelControl helpLink;
  private Button button_OpenFile;
  private FilePathBox filePathBox_SourceFile;
  private ComboBox comboBox_DecimalSeparator;
  private Label label_DecimalSeparator;
  private ComboBox comboBox_ColumnFindType;
  private Label label_ColumnFindType;
  private CheckBox checkBox_FirstRowIsColHeader;
  private GuardedTabControl tabControl_Fields;
  private TabPage tabPage_Fields;
  private DevExpress.XtraEditors.XtraScrollableControl scrollableControl_Fields;
  private ValueEditorControl fieldEditor_Price;
  private ValueEditorControl fieldEditor_ID;
  private ValueEditorControl fieldEditor_Note;
  private ValueEditorControl fieldEditor_Zkratka;
  private ValueEditorControl fieldEditor_AgendaReference;
  private ValueEditorControl fieldEditor_Code2;
  private ValueEditorControl fieldEditor_PLU;
  private ValueEditorControl fieldEditor_Code1;
  private ValueEditorControl fieldEditor_CarovyKod;
  private ValueEditorControl fieldEditor_Katalog4;
  private ValueEditorControl fieldEditor_Katalog3;
  private ValueEditorControl fieldEditor_Katalog2;
  private ValueEditorControl fieldEditor_Katalog;
  private ValueEditorControl fieldEditor_Popis4;
  private ValueEditorControl fieldEditor_Popis3;
  private ValueEditorControl fieldEditor_Popis2;
  private ValueEditorControl fieldEditor_Popis;
  private Panel panel_FieldsHeader;
  private TableLayoutPanel tableLayoutPanel_FieldsHeader;
  private IconTextField header_Fields;
  private Label label_FieldsDescription;
  private ComboBox comboBox_SourceType;
  private Label label_SourceType;
  private ComboBox comboBox_PrimaryKey;
  private Label label_PrimaryKey;
  private Label label_FileName;
  private IconTextField header_Source;
  private Panel panel_Info;
  private TableLayoutPanel tableLayoutPanel_Info;
  private IconTextField header_Info;
  private Label label_Info;
  private PictureBox pictureBox_Info;
  private CheckBox checkBox_NotFoundCenikUseVolnaPolozka;
  private ValueEditorControl fieldEditor_Number1;
  private ValueEditorControl fieldEditor_Number2;
  private ValueEditorControl fieldEditor_Number3;
  private ValueEditorControl fieldEditor_VatValue;
  private ValueEditorControl fieldEditor_VatChoice;
  private CheckBox checkBox_IgnoreConversionErrors;
  private TabPage tabPage_Progress;
  private Label label_Progress;
  private CheckBox checkBox_FoundCenikUseSelectedFields;
  private Button button_RemoveFields;
  private Button button_AddFields;
  private TextBox textBox_CenikSelectedFields;
  private ContextMenuStrip contextMenuStrip_Fields;
  private Button button_ClearFields;
  private CheckBox checkBox_AddPrislusenstvi;
  private CheckBox checkBox_AddPoplatky;
}
