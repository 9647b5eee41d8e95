/*
 * Read-only viewer for an import log. LoadFromObject binds a list of log rows from the LogImport
 * business object and hides the save button. Picking a row shows that row's update text in the
 * multiline box below. Dispose unhooks the selection handler before the base class disposes the
 * form.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

internal sealed class LogViewerForm : BaseEditForm
{

#region Create

    private IContainer components = null;
    private ListBox listBox;
    private Splitter splitter;
    private TextBox textBox;

    public LogViewerForm()
    {
        InitializeComponent();
    }
    private void InitializeComponent()
    {
        //-------------------
        //- vlastni control
        //-------------------
        listBox = new ListBox();
        splitter = new Splitter();
        textBox = new TextBox();
        //-------------------
        // zacatek
        //-------------------
        this.SuspendLayout();
        // 
        // listBox
        // 
        this.listBox.Dock = DockStyle.Top;
        this.listBox.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 238);
        this.listBox.FormattingEnabled = true;
        this.listBox.ItemHeight = 15;
        this.listBox.Location = new Point(0, 25);
        this.listBox.Name = "listBox";
        this.listBox.Size = new Size(784, 229);
        this.listBox.TabIndex = 2;
        this.listBox.SelectedIndexChanged += new EventHandler(this.listBox_SelectedIndexChanged);
        // 
        // splitter
        // 
        splitter.Cursor = Cursors.HSplit;
        splitter.Dock = DockStyle.Top;
        splitter.Location = new Point(0, 254);
        splitter.Name = "splitter";
        splitter.Size = new Size(784, 6);
        splitter.TabIndex = 3;
        splitter.TabStop = false;
        // 
        // textBox
        // 
        textBox.BackColor = Color.White;
        textBox.Dock = DockStyle.Fill;
        textBox.Location = new Point(0, 260);
        textBox.Multiline = true;
        textBox.Name = "textBox";
        textBox.ReadOnly = true;
        textBox.ScrollBars = ScrollBars.Vertical;
        textBox.Size = new Size(784, 301);
        textBox.TabIndex = 4;
        // 
        // CardFormLogTable
        // 
        this.AutoScaleDimensions = new SizeF(7F, 15F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size(784, 561);
        this.Controls.Add(textBox);
        this.Controls.Add(splitter);
        this.Controls.Add(listBox);
        this.Name = "CardFormLogTable";
        this.Text = "CardFormLogTable";
        this.Controls.SetChildIndex(listBox, 0);
        this.Controls.SetChildIndex(splitter, 0);
        this.Controls.SetChildIndex(textBox, 0);
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    #endregion


    #region Overrides

    protected override void LoadFromObject()
    {
        base.LoadFromObject();
        // 
        // z kontroleru
        // 
        this.SaveButton.Visible = false;
        this.CloseButton.Text = "&OK";
        // 
        // z databaze
        // 
        this.Text = ((LogImport)this.BaseObject).MainCaption;
        DataView dv = ((LogImport)this.BaseObject).LogTable.DefaultView;
        // DefaultView is the table's own shared view, so this sort stays in place for any other
        // code that reads the same view.
        dv.Sort = "KodObdobi ASC";
        listBox.DataSource = dv;
        listBox.DisplayMember = "KodObdobi";
        // Because the list is bound to a DataView, each item is a DataRowView, which the selection
        // handler relies on.
        listBox.ValueMember = "RadekId";
        dv.ToTable();
        //-------------------
        //- universalni
        //-------------------
        this.RegisterControls(this.Controls);
        // Nothing here is editable, so closing skips the save prompt.
        this.DoNotUseSaveQuestionDialogBeforeClose = true;
    }
    protected override bool SaveToObject()
    {
        Boolean result = false;
        if (!base.SaveToObject()) return result;
        // vse Ok
        result = true;
        return result;
    }

    #endregion

    #region Events

    private void listBox_SelectedIndexChanged(Object sender, EventArgs e)
    {
        // The cast gives null when nothing is selected, and then the text box keeps its previous
        // contents.
        DataRowView drv = this.listBox.SelectedItem as DataRowView;
        if (drv != null)
        {
            textBox.Text = drv["ObsahAktualizace"].ToString();
        }
    }


    #endregion

    #region Pomocne metody

    protected override void Dispose(bool disposing)
    {
        if (disposing && (listBox != null)) listBox.SelectedIndexChanged -= new EventHandler(this.listBox_SelectedIndexChanged);
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #endregion
}
