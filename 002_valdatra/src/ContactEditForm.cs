/*
 * Edit dialog for the comment text of a CommentObject. LoadFromObject places the form, fills the
 * text box, makes sure the text ends with a line break and can append a date, time and user-name
 * stamp, so the user types below the existing text. SaveToObject writes the text back and calls
 * Save, showing an error and returning false when it fails. HandleKeyDown keeps a plain Enter
 * inside the text box.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

internal sealed class ContactEditForm : BaseEditForm
{
	private IContainer components;
	private TextLoaderControl xafOkno;

	public ContactEditForm()
	{
		this.InitializeComponent();
	}

	protected override void LoadFromObject()
	{
		base.LoadFromObject();
		// BaseObject is cast to CommentObject throughout, so this form only works with that type.
		if ((BaseObject as CommentObject).UseFormLocation)
		{
			this.Left = (BaseObject as CommentObject).FormLocation_X;
			this.Top = (BaseObject as CommentObject).FormLocation_Y;
		}
		this.Text = StringResources.hic(-1775993917);
		SaveButton.Text = StringResources.hic(-1775993932);
		this.xafOkno.AssignApplication((BaseObject as CommentObject).BaseApplication);
		this.xafOkno.caption.Text = (BaseObject as CommentObject).Caption;
		this.xafOkno.caption.Visible = true;
		this.xafOkno.clearButton.Alignment = ToolStripItemAlignment.Right;
		this.xafOkno.outputBox.Text = (BaseObject as CommentObject).KomentarText;
		// A line break is recognised either as Environment.NewLine or as the resource string, so
		// text ending in either gets no extra break.
		bool endsWithNewLine = this.xafOkno.outputBox.Text.EndsWith(Environment.NewLine) || this.xafOkno.outputBox.Text.EndsWith(StringResources.hic(-1775846558));
		if (!endsWithNewLine)
		{
			// Empty text gets no leading blank line.
			if (!string.IsNullOrEmpty(this.xafOkno.outputBox.Text))
			{
				this.xafOkno.outputBox.AppendText(Environment.NewLine);
			}
		}
		if ((BaseObject as CommentObject).BaseApplication.CurrentGlobalniNastaveni.VlozitZnackuDoKomentare)
		{
			this.xafOkno.outputBox.AppendText(String.Format(StringResources.hic(-1775993967), DateTime.Now.Date.ToShortDateString(), DateTime.Now.ToShortTimeString(), (BaseObject as CommentObject).BaseApplication.CurrentUser.Jmeno));
			this.xafOkno.outputBox.AppendText(Environment.NewLine);
		}
		// Any exception from focusing the text box is ignored so loading still finishes.
		try
		{
			this.xafOkno.outputBox.Select();
		}
		catch
		{
		}
		this.RegisterControls(this.Controls);
	}

	protected override bool SaveToObject()
	{
		bool result = false;
		if (!base.SaveToObject())
		{
			return result;
		}
		(BaseObject as CommentObject).KomentarText = this.xafOkno.outputBox.Text;
		if (!(BaseObject as CommentObject).Save())
		{
			(BaseObject as CommentObject).BaseApplication.ShowErrorMessage(String.Format("Chyba uložení processu. \r\n{0}", (BaseObject as CommentObject).ErrorMessage));
			return result;
		}
		result = true;
		return result;
	}

	protected override void HandleKeyDown(object sender, KeyEventArgs e)
	{
		// Enter without Ctrl while the text box has focus returns before base handling, so it adds
		// a new line in the text.
		if (this.xafOkno.outputBox.Focused && !e.Control && e.KeyCode == Keys.Return)
		{
			return;
		}
		base.HandleKeyDown(sender, e);
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && this.components != null)
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		this.xafOkno = new TextLoaderControl();
		this.SuspendLayout();
		this.xafOkno.SetApplication(null);
		this.xafOkno.SetTextShown(false);
		this.xafOkno.Dock = DockStyle.Fill;
		this.xafOkno.SetClearHidden(false);
		this.xafOkno.SetToolbarHidden(false);
		this.xafOkno.SetAppendHidden(true);
		this.xafOkno.SetLoadHidden(true);
		this.xafOkno.Location = new System.Drawing.Point(0, 25);
		this.xafOkno.Name = "HistoryControl";
		this.xafOkno.Size = new System.Drawing.Size(537, 237);
		this.xafOkno.TabIndex = 2;
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(537, 262);
		base.Controls.Add(this.xafOkno);
		this.Name = "HistoryForm";
		this.Text = "HistoryForm";
		base.Controls.SetChildIndex(this.xafOkno, 0);
		this.ResumeLayout(false);
		this.PerformLayout();
	}
}
