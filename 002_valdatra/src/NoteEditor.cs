/*
 * A rich-text note editor control. A toolbar toggles bold, italic and underline, and opens a font
 * and color dialog for the selection. Two load buttons let the user pick a stored note and bring
 * its RTF in, either appended at the end or replacing all the text. Right-click menu items mostly
 * act by sending keystrokes to the editor. Each text change is forwarded to handlers added through
 * AddChangedHandler, and the owning MainApplication must be set before a load button is used.
 */
using System;
using Microsoft.Win32;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Diagnostics;

internal sealed class NoteEditor: UserControl
{
	/// <summary>
	/// Fired from OnRichEditTextChanged on every edit, with this control as sender and null
	/// EventArgs, so handlers must not read the arguments.
	/// </summary>
	private EventHandler m_evGrfFocusRequested = null;
	private bool m_bPlainTextMode = false;

	private System.ComponentModel.IContainer m_components = null;
	private System.Windows.Forms.ToolStripButton m_tbtnColor;
	private System.Windows.Forms.ToolStripButton m_tbtnItalic;
	private System.Windows.Forms.ToolStripButton m_tbtnUnderline;
	private System.Windows.Forms.ToolStripButton m_tbtnBold;
	private System.Windows.Forms.ContextMenuStrip m_ctxMenu;
	private System.Windows.Forms.ToolStripMenuItem m_ctxItemEnglish;
	private System.Windows.Forms.ToolStripSeparator m_ctxSep0;
	private System.Windows.Forms.ToolStripMenuItem m_ctxItemCopy;
	private System.Windows.Forms.ToolStripMenuItem m_ctxItemCut;
	private System.Windows.Forms.ToolStripMenuItem m_ctxItemPaste;
	private System.Windows.Forms.ToolStripMenuItem m_ctxItemDelete;
	private System.Windows.Forms.ToolStripSeparator m_ctxSep1;
	private System.Windows.Forms.ToolStripMenuItem m_ctxItemSelectAll;
	internal RtfBox editor;
	private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
	private System.Windows.Forms.ToolStripButton m_btnLoad;
	private System.Windows.Forms.ToolStripButton m_btnClear;
	internal System.Windows.Forms.ToolStrip toolStrip;
	private Panel m_boxRichEdit;

	/// <summary>
	/// Given to the note picker and loader in LoadMenu_Rtf and used to report their errors; null
	/// until SetSource or AssignSource runs.
	/// </summary>
	private MainApplication m_f = null;

	public NoteEditor()
	{
		InitializeComponent();
		// Starts the handler list with an empty handler, which Dispose later removes.
		AddChangedHandler(new EventHandler(this.OnChangedDefault));

		// Focus landing on the control is passed to the inner editor so typing goes straight into
		// the text.
		this.Enter += new EventHandler(this.OnFocusGotten);
	}

	public void AddChangedHandler(EventHandler ev)
	{
		m_evGrfFocusRequested += ev;
	}
	public void RemoveChangedHandler(EventHandler ev)
	{
		m_evGrfFocusRequested -= ev;
	}

	public MainApplication GetSource()
	{
		return m_f;
	}
	public void SetSource(MainApplication f)
	{
		m_f = f;
	}

	public bool GetLocked()
	{
		return m_bPlainTextMode;
	}

	/// <summary>
	/// Only the visibility of the two load buttons changes; formatting and editing stay available.
	/// </summary>
	public void SetLocked(bool bPlainText)
	{
		m_bPlainTextMode = bPlainText;

		m_btnLoad.Visible = !bPlainText;
		m_btnClear.Visible = !bPlainText;
	}

	public void AssignSource(MainApplication f)
	{
		SetSource(f);
	}

	public override string ToString()
	{
		// Plain text only; formatting is in editor.Rtf.
		return editor.Text;
	}

	public void SetEditorFont(Font font)
	{
		editor.Font = font;
	}

	private void OnFocusGotten(object sender, EventArgs e)
	{
		editor.Select();
	}

	private void OnChangedDefault(object sender, EventArgs e)
	{
	}

	/// <summary>
	/// Copy, Cut and Delete need a non-empty selection and Select All needs some text, while Paste
	/// stays enabled. Focus returns to the editor so the keystrokes sent by the menu items land
	/// there.
	/// </summary>
	private void OnCtxMenuPopup(object sender, System.ComponentModel.CancelEventArgs e)
	{
		m_ctxItemCopy.Enabled = (editor.SelectionLength > 0);
		m_ctxItemCut.Enabled = (editor.SelectionLength > 0);

		m_ctxItemDelete.Enabled = m_ctxItemCopy.Enabled;

		m_ctxItemSelectAll.Enabled = (editor.TextLength > 0);
		editor.Select();
	}

	private void OnBtnLoad(object sender, EventArgs e)
	{
		LoadMenu_Rtf();
	}

	private void LoadMenu_Memo()
	{
		LoadMenu_Rtf(false);
	}

	private void OnBtnClear(object sender, EventArgs e)
	{
		// This passes false, so the picked note replaces the whole text. OnBtnLoad passes true and
		// appends it.
		LoadMenu_Memo();
	}

	private void LoadMenu_Rtf()
	{
		LoadMenu_Rtf(true);
	}

	private void LoadMenu_Rtf(bool bIsMergeAppend)
	{
		// Each exit path resets the cursor, and the using blocks dispose the picker and loader on
		// the early returns as well.
		this.Cursor = Cursors.WaitCursor;

		using(GroupsSheetsList list = new GroupsSheetsList(m_f))
		{
			list.AllowMultiselect = false;
			list.ShowNoRTFInfo = false;

			if(list.OpenSelectionDialog() == false)
			{
				this.Cursor = Cursors.Default;
				return;
			}

			using(AgendaNoteEditor jobRtf = new AgendaNoteEditor(m_f))
			{
				if(jobRtf.LoadRecord(list.SelectedID) == false)
				{
					this.Cursor = Cursors.Default;
					m_f.ShowErrorMessage(jobRtf.ErrorMessage);
					return;
				}

				// Example: with text "abc", a newline is appended, the caret moves to the end, and
				// the note's RTF is inserted there, so the note starts on its own line. With empty
				// text, nothing is added before it.
				if(bIsMergeAppend)
				{
					bool bEndWithNewLine = editor.Text.EndsWith(Environment.NewLine) ||
						editor.Text.EndsWith("\n");

					if (!(bEndWithNewLine) && !string.IsNullOrEmpty(editor.Text))
						editor.AppendText(Environment.NewLine);

					editor.SelectionStart = editor.Text.Length;

					editor.SelectedRtf = jobRtf.MemoText;
				}
				else editor.Rtf = jobRtf.MemoText;
			}
		}

		this.Cursor = Cursors.Default;
	}

	private void OnBtnBold(object sender, EventArgs e)
	{
		// SelectionFont is null when the selection spans more than one font, so the toggle does
		// nothing on mixed selections.
		if(editor.SelectionFont == null) return;

		FontStyle fsNew = editor.SelectionFont.Style;
		// Flips only the bold bit: Bold|Italic becomes Italic, and Italic becomes Bold|Italic.
		if(editor.SelectionFont.Bold) fsNew &= ~FontStyle.Bold;
		else fsNew |= FontStyle.Bold;

		editor.SelectionFont = new Font(editor.SelectionFont, fsNew);
	}

	private void OnBtnBGColor(object sender, EventArgs e)
	{
		// One dialog sets both color and font. It is seeded from the selection's color and, when
		// the selection has a single font, that font.
		FontDialog dlg = new FontDialog();
		dlg.ShowColor = true;
		Color clrFore = editor.SelectionColor;
		dlg.Color = editor.SelectionColor;
		if(editor.SelectionFont != null) dlg.Font = editor.SelectionFont;

		if(dlg.ShowDialog() == DialogResult.OK)
		{
			editor.SelectionColor = dlg.Color;
			editor.SelectionFont = dlg.Font;
		}

		try { editor.Select(); }
		catch(Exception) { }
	}

	private void OnBtnItalic(object sender, EventArgs e)
	{
		if(editor.SelectionFont == null) return;

		FontStyle fsNew = editor.SelectionFont.Style;
		if(editor.SelectionFont.Italic) fsNew &= ~FontStyle.Italic;
		else fsNew |= FontStyle.Italic;

		editor.SelectionFont = new Font(editor.SelectionFont, fsNew);
	}

	private void OnBtnUnderline(object sender, EventArgs e)
	{
		if(editor.SelectionFont == null) return;

		FontStyle fsNew = editor.SelectionFont.Style;
		if(editor.SelectionFont.Underline) fsNew &= ~FontStyle.Underline;
		else fsNew |= FontStyle.Underline;

		editor.SelectionFont = new Font(editor.SelectionFont, fsNew);
	}

	private void OnNotesSelChanged(object sender, EventArgs e)
	{
		if(editor.SelectionFont != null)
		{
			m_tbtnBold.Checked = editor.SelectionFont.Bold;
			m_tbtnItalic.Checked = editor.SelectionFont.Italic;
			m_tbtnUnderline.Checked = editor.SelectionFont.Underline;
		}
	}

	private void OnNotesLinkClicked(object sender, LinkClickedEventArgs e)
	{
		try
		{
			Uri uriLink;
			// Relative or malformed link texts are ignored, as are schemes other than http, https,
			// ftp and mailto.
			if(!Uri.TryCreate(e.LinkText, UriKind.Absolute, out uriLink)) return;
			if((uriLink.Scheme != Uri.UriSchemeHttp) && (uriLink.Scheme != Uri.UriSchemeHttps) &&
				(uriLink.Scheme != Uri.UriSchemeFtp) && (uriLink.Scheme != Uri.UriSchemeMailto))
				return;

			// Hands the absolute URI to the shell to open; any failure is caught and dropped.
			Process pWeb = Process.Start(uriLink.AbsoluteUri);
		}
		catch(Exception) { }
	}

	private void OnRichEditKeyDown(object sender, KeyEventArgs e)
	{
		if(e.Control && (e.KeyCode == Keys.B))
		{
			// A shortcut acts only when its toolbar button is visible, and PerformClick runs the
			// same handler as a mouse click.
			if(m_tbtnBold.Visible) m_tbtnBold.PerformClick();
		}
		else if(e.Control && (e.KeyCode == Keys.I))
		{
			if(m_tbtnItalic.Visible)
			{
				m_tbtnItalic.PerformClick();
				e.SuppressKeyPress = true;
			}
		}
		else if(e.Control && (e.KeyCode == Keys.U))
		{
			if(m_tbtnUnderline.Visible) m_tbtnUnderline.PerformClick();
		}
	}

	private void OnRichEditTextChanged(object sender, EventArgs e)
	{
		if(m_evGrfFocusRequested != null)
			m_evGrfFocusRequested(this, null);
	}

	private void OnCtxMenuItemEnglish(object sender, EventArgs e)
	{
		SendKeys.Send("{F6}");
	}

	private void OnCtxMenuItemCopy(object sender, EventArgs e)
	{
		SendKeys.Send("^c");
	}

	private void OnCtxMenuItemCut(object sender, EventArgs e)
	{
		SendKeys.Send("^x");
	}

	private void OnCtxMenuItemPaste(object sender, EventArgs e)
	{
		SendKeys.Send("^v");
	}

	private void OnCtxMenuItemDelete(object sender, EventArgs e)
	{
		// A backspace removes the selected text; this item is enabled only while something is
		// selected.
		SendKeys.Send("\b");
	}

	private void OnCtxMenuItemSelectAll(object sender, EventArgs e)
	{
		editor.SelectAll();
	}

	protected override void Dispose(bool disposing)
	{
		if(disposing)
		{
			// Delegates compare by target and method, so this new delegate removes the one added
			// in the constructor.
			if(m_evGrfFocusRequested != null)
				this.RemoveChangedHandler(new EventHandler(this.OnChangedDefault));

			this.Enter -= new EventHandler(this.OnFocusGotten);

			if(m_tbtnColor != null) m_tbtnColor.Click -= new EventHandler(this.OnBtnBGColor);
			if(m_tbtnUnderline != null) m_tbtnUnderline.Click -= new EventHandler(this.OnBtnUnderline);
			if(m_tbtnItalic != null) m_tbtnItalic.Click -= new EventHandler(this.OnBtnItalic);
			if(m_tbtnBold != null) m_tbtnBold.Click -= new EventHandler(this.OnBtnBold);

			if(m_btnLoad != null) m_btnLoad.Click -= new EventHandler(this.OnBtnLoad);
			if(m_btnClear != null) m_btnClear.Click -= new EventHandler(this.OnBtnClear);

			if(editor != null) editor.LinkClicked -= new LinkClickedEventHandler(this.OnNotesLinkClicked);
			if(editor != null) editor.SelectionChanged -= new EventHandler(this.OnNotesSelChanged);
			if(editor != null) editor.TextChanged -= new EventHandler(this.OnRichEditTextChanged);
			if(editor != null) editor.KeyDown -= new KeyEventHandler(this.OnRichEditKeyDown);

			if(m_ctxMenu != null) m_ctxMenu.Opening -= new System.ComponentModel.CancelEventHandler(this.OnCtxMenuPopup);
			if(m_ctxItemEnglish != null) m_ctxItemEnglish.Click -= new EventHandler(this.OnCtxMenuItemEnglish);
			if(m_ctxItemCopy != null) m_ctxItemCopy.Click -= new EventHandler(this.OnCtxMenuItemCopy);
			if(m_ctxItemCut != null) m_ctxItemCut.Click -= new EventHandler(this.OnCtxMenuItemCut);
			if(m_ctxItemPaste != null) m_ctxItemPaste.Click -= new EventHandler(this.OnCtxMenuItemPaste);
			if(m_ctxItemDelete != null) m_ctxItemDelete.Click -= new EventHandler(this.OnCtxMenuItemDelete);
			if(m_ctxItemSelectAll != null) m_ctxItemSelectAll.Click -= new System.EventHandler(this.OnCtxMenuItemSelectAll);
		}

		// The container owns the context menu, so disposing it disposes the menu too.
		if(disposing && (m_components != null)) m_components.Dispose();
		base.Dispose(disposing);
	}

	/// <summary>
	/// Builds the toolbar, the editor docked inside a panel with 8-pixel padding, and the context
	/// menu, and wires the event handlers that Dispose removes.
	/// </summary>
	private void InitializeComponent()
	{
		m_components = new System.ComponentModel.Container();
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NoteEditor));
		this.toolStrip = new System.Windows.Forms.ToolStrip();
		this.m_tbtnColor = new System.Windows.Forms.ToolStripButton();
		this.m_tbtnUnderline = new System.Windows.Forms.ToolStripButton();
		this.m_tbtnItalic = new System.Windows.Forms.ToolStripButton();
		this.m_tbtnBold = new System.Windows.Forms.ToolStripButton();
		this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
		this.m_btnLoad = new System.Windows.Forms.ToolStripButton();
		this.m_btnClear = new System.Windows.Forms.ToolStripButton();
		this.editor = new RtfBox();
		this.m_ctxMenu = new System.Windows.Forms.ContextMenuStrip(this.m_components);
		this.m_ctxItemEnglish = new System.Windows.Forms.ToolStripMenuItem();
		this.m_ctxSep0 = new System.Windows.Forms.ToolStripSeparator();
		this.m_ctxItemCopy = new System.Windows.Forms.ToolStripMenuItem();
		this.m_ctxItemCut = new System.Windows.Forms.ToolStripMenuItem();
		this.m_ctxItemPaste = new System.Windows.Forms.ToolStripMenuItem();
		this.m_ctxItemDelete = new System.Windows.Forms.ToolStripMenuItem();
		this.m_ctxSep1 = new System.Windows.Forms.ToolStripSeparator();
		this.m_ctxItemSelectAll = new System.Windows.Forms.ToolStripMenuItem();
		this.m_boxRichEdit = new System.Windows.Forms.Panel();
		this.toolStrip.SuspendLayout();
		this.m_ctxMenu.SuspendLayout();
		this.m_boxRichEdit.SuspendLayout();
		this.SuspendLayout();
		// 
		// toolStrip
		// 
		this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.m_tbtnColor,
        this.m_tbtnUnderline,
        this.m_tbtnItalic,
        this.m_tbtnBold,
        this.toolStripSeparator1,
        this.m_btnLoad,
        this.m_btnClear});
		this.toolStrip.Location = new System.Drawing.Point(0, 0);
		this.toolStrip.Name = "m_tools";
		this.toolStrip.Size = new System.Drawing.Size(489, 25);
		this.toolStrip.TabIndex = 0;
		this.toolStrip.Text = "toolStrip1";
		// 
		// m_tbtnColor
		// 
		this.m_tbtnColor.AutoToolTip = false;
		this.m_tbtnColor.Image = ((System.Drawing.Image)(resources.GetObject("m_tbtnColor.Image")));
		this.m_tbtnColor.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.m_tbtnColor.Name = "m_tbtnColor";
		this.m_tbtnColor.Size = new System.Drawing.Size(60, 22);
		this.m_tbtnColor.Text = "Co&lor";
		this.m_tbtnColor.Click += new System.EventHandler(this.OnBtnBGColor);
		// 
		// m_tbtnUnderline
		// 
		this.m_tbtnUnderline.AutoToolTip = false;
		this.m_tbtnUnderline.Image = ((System.Drawing.Image)(resources.GetObject("m_tbtnUnderline.Image")));
		this.m_tbtnUnderline.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.m_tbtnUnderline.Name = "m_tbtnUnderline";
		this.m_tbtnUnderline.Size = new System.Drawing.Size(77, 22);
		this.m_tbtnUnderline.Text = "&Underline";
		this.m_tbtnUnderline.Click += new System.EventHandler(this.OnBtnUnderline);
		// 
		// m_tbtnItalic
		// 
		this.m_tbtnItalic.AutoToolTip = false;
		this.m_tbtnItalic.Image = ((System.Drawing.Image)(resources.GetObject("m_tbtnItalic.Image")));
		this.m_tbtnItalic.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.m_tbtnItalic.Name = "m_tbtnItalic";
		this.m_tbtnItalic.Size = new System.Drawing.Size(65, 22);
		this.m_tbtnItalic.Text = "&Italic";
		this.m_tbtnItalic.Click += new System.EventHandler(this.OnBtnItalic);
		// 
		// m_tbtnBold
		// 
		this.m_tbtnBold.AutoToolTip = false;
		this.m_tbtnBold.Image = ((System.Drawing.Image)(resources.GetObject("m_tbtnBold.Image")));
		this.m_tbtnBold.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.m_tbtnBold.Name = "m_tbtnBold";
		this.m_tbtnBold.Size = new System.Drawing.Size(60, 22);
		this.m_tbtnBold.Text = "&Bold";
		this.m_tbtnBold.Click += new System.EventHandler(this.OnBtnBold);
		// 
		// toolStripSeparator1
		// 
		this.toolStripSeparator1.Name = "toolStripSeparator1";
		this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
		// 
		// m_btnLoad
		// 
		this.m_btnLoad.AutoToolTip = false;
		this.m_btnLoad.Image = ((System.Drawing.Image)(resources.GetObject("m_btnLoad.Image")));
		this.m_btnLoad.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.m_btnLoad.Name = "m_btnLoad";
		this.m_btnLoad.Size = new System.Drawing.Size(141, 22);
		this.m_btnLoad.Text = "Load Note Rich Text (RTF)";
		this.m_btnLoad.ToolTipText = "Load and merge a note (rich text formatted) in RTF format";
		this.m_btnLoad.Click += new System.EventHandler(this.OnBtnLoad);
		// 
		// m_btnClear
		// 
		this.m_btnClear.AutoToolTip = false;
		this.m_btnClear.Image = ((System.Drawing.Image)(resources.GetObject("m_btnClear.Image")));
		this.m_btnClear.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.m_btnClear.Name = "m_btnClear";
		this.m_btnClear.Size = new System.Drawing.Size(196, 20);
		this.m_btnClear.Text = "Load New Rich Text (RTF) Note";
		this.m_btnClear.ToolTipText = "Clear note and replace it with new note (clears current text first!)";
		this.m_btnClear.Click += new System.EventHandler(this.OnBtnClear);
		// 
		// editor
		// 
		this.editor.BorderStyle = System.Windows.Forms.BorderStyle.None;
		this.editor.ContextMenuStrip = this.m_ctxMenu;
		this.editor.Dock = System.Windows.Forms.DockStyle.Fill;
		this.editor.Location = new System.Drawing.Point(8, 8);
		this.editor.Name = "m_richEdit";
		this.editor.Size = new System.Drawing.Size(473, 109);
		this.editor.TabIndex = 1;
		this.editor.Text = "";
		this.editor.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.OnNotesLinkClicked);
		this.editor.SelectionChanged += new System.EventHandler(this.OnNotesSelChanged);
		this.editor.TextChanged += new System.EventHandler(this.OnRichEditTextChanged);
		this.editor.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnRichEditKeyDown);
		// 
		// m_ctxMenu
		// 
		this.m_ctxMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.m_ctxItemEnglish,
        this.m_ctxSep0,
        this.m_ctxItemCopy,
        this.m_ctxItemCut,
        this.m_ctxItemPaste,
        this.m_ctxItemDelete,
        this.m_ctxSep1,
        this.m_ctxItemSelectAll});
		this.m_ctxMenu.Name = "m_ctxMenu";
		this.m_ctxMenu.Size = new System.Drawing.Size(129, 148);
		this.m_ctxMenu.Opening += new System.ComponentModel.CancelEventHandler(this.OnCtxMenuPopup);
		// 
		// m_ctxItemEnglish
		// 
		this.m_ctxItemEnglish.Name = "m_ctxItemEnglish";
		this.m_ctxItemEnglish.Size = new System.Drawing.Size(128, 22);
		this.m_ctxItemEnglish.Text = "&English";
		this.m_ctxItemEnglish.Click += new System.EventHandler(this.OnCtxMenuItemEnglish);
		// 
		// m_ctxSep0
		// 
		this.m_ctxSep0.Name = "m_ctxSep0";
		this.m_ctxSep0.Size = new System.Drawing.Size(125, 6);
		// 
		// m_ctxItemCopy
		// 
		this.m_ctxItemCopy.Name = "m_ctxItemCopy";
		this.m_ctxItemCopy.Size = new System.Drawing.Size(128, 22);
		this.m_ctxItemCopy.Text = "      &Copy";
		this.m_ctxItemCopy.Click += new System.EventHandler(this.OnCtxMenuItemCopy);
		// 
		// m_ctxItemCut
		// 
		this.m_ctxItemCut.Name = "m_ctxItemCut";
		this.m_ctxItemCut.Size = new System.Drawing.Size(128, 22);
		this.m_ctxItemCut.Text = "      Cu&t";
		this.m_ctxItemCut.Click += new System.EventHandler(this.OnCtxMenuItemCut);
		// 
		// m_ctxItemPaste
		// 
		this.m_ctxItemPaste.Name = "m_ctxItemPaste";
		this.m_ctxItemPaste.Size = new System.Drawing.Size(128, 22);
		this.m_ctxItemPaste.Text = "      &Paste";
		this.m_ctxItemPaste.Click += new System.EventHandler(this.OnCtxMenuItemPaste);
		// 
		// m_ctxItemDelete
		// 
		this.m_ctxItemDelete.Name = "m_ctxItemDelete";
		this.m_ctxItemDelete.Size = new System.Drawing.Size(128, 22);
		this.m_ctxItemDelete.Text = "      &Delete";
		this.m_ctxItemDelete.Click += new System.EventHandler(this.OnCtxMenuItemDelete);
		// 
		// m_ctxSep1
		// 
		this.m_ctxSep1.Name = "m_ctxSep1";
		this.m_ctxSep1.Size = new System.Drawing.Size(125, 6);
		// 
		// m_ctxItemSelectAll
		// 
		this.m_ctxItemSelectAll.Name = "m_ctxItemSelectAll";
		this.m_ctxItemSelectAll.Size = new System.Drawing.Size(128, 22);
		this.m_ctxItemSelectAll.Text = "Select A&ll";
		this.m_ctxItemSelectAll.Click += new System.EventHandler(this.OnCtxMenuItemSelectAll);
		// 
		// m_boxRichEdit
		// 
		this.m_boxRichEdit.BackColor = System.Drawing.Color.White;
		this.m_boxRichEdit.Controls.Add(this.editor);
		this.m_boxRichEdit.Dock = System.Windows.Forms.DockStyle.Fill;
		this.m_boxRichEdit.Location = new System.Drawing.Point(0, 25);
		this.m_boxRichEdit.Name = "m_boxRichEdit";
		this.m_boxRichEdit.Padding = new System.Windows.Forms.Padding(8);
		this.m_boxRichEdit.Size = new System.Drawing.Size(489, 125);
		this.m_boxRichEdit.TabIndex = 2;
		// 
		// NoteEditor
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.Controls.Add(this.m_boxRichEdit);
		this.Controls.Add(this.toolStrip);
		this.Name = "MemoControl";
		this.Size = new System.Drawing.Size(489, 150);
		this.toolStrip.ResumeLayout(false);
		this.toolStrip.PerformLayout();
		this.m_ctxMenu.ResumeLayout(false);
		this.m_boxRichEdit.ResumeLayout(false);
		this.ResumeLayout(false);
		this.PerformLayout();
	}

	/// <summary>A RichTextBox that takes a null Rtf as empty text, as the .NET one does (Mono's throws).</summary>
	internal sealed class RtfBox : System.Windows.Forms.RichTextBox
	{
		/// <summary>
		/// A null value becomes an empty string before it reaches the base setter.
		/// </summary>
		public new string Rtf { get { return base.Rtf; } set { base.Rtf = value ?? string.Empty; } }
	}
}
