partial class DocumentStateSelector
{
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing) {
            if (EVNTchanged != null) {
                RemoveSelectionChanged(new System.EventHandler(this.DocumentStateSelector_ChangedByEvent));
            }
            if (jcbStav != null) {
                jcbStav.SelectedIndexChanged -= new System.EventHandler(this.jcbStav_SelectedIndexChanged);
            }
        }
        if (disposing && (components != null)) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
    #region Windows Form Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DocumentStateSelector));
        this.imglst28 = new System.Windows.Forms.ImageList(this.components);
        this.jcbStav = new OwnerDrawComboBox();
        this.SuspendLayout();
        // 
        // imglst28
        // 
        this.imglst28.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imglst28.ImageStream")));
        this.imglst28.TransparentColor = System.Drawing.Color.Transparent;
        this.imglst28.Images.SetKeyName(0, "DocVSDropDown.ico");
        this.imglst28.Images.SetKeyName(1, "DocV.ico");
        this.imglst28.Images.SetKeyName(2, "DocQ.ico");
        this.imglst28.Images.SetKeyName(3, "DocC.ico");
        this.imglst28.Images.SetKeyName(4, "DocRR.ico");
        this.imglst28.Images.SetKeyName(5, "DocL.ico");
        this.imglst28.Images.SetKeyName(6, "DocP.ico");
        // 
        // jcbStav
        // 
        this.jcbStav.Dock = System.Windows.Forms.DockStyle.Fill;
        this.jcbStav.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
        this.jcbStav.FormattingEnabled = true;
        this.jcbStav.SetImageList(null);
        this.jcbStav.Location = new System.Drawing.Point(0, 0);
        this.jcbStav.Name = "jcbStav";
        this.jcbStav.Size = new System.Drawing.Size(486, 24);
        this.jcbStav.TabIndex = 6;
        this.jcbStav.SelectedIndexChanged += new System.EventHandler(this.jcbStav_SelectedIndexChanged);
        // 
        // DocumentStateSelector
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.jcbStav);
        this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
        this.Name = "PopInfoStavControl";
        this.Size = new System.Drawing.Size(486, 29);
        this.ResumeLayout(false);

    }

    #endregion

    private System.Windows.Forms.ImageList imglst28;
    private OwnerDrawComboBox jcbStav;
}
