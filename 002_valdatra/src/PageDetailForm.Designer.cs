internal sealed partial class PageDetailForm {
    private global::System.ComponentModel.IContainer components;
    private global::GuardedTabControl tabControl;
    private global::System.Windows.Forms.TabPage tabPageZaznam;
    private global::System.Windows.Forms.TextBox tbxNazev;
    private global::IconTextField captionNazev;
    private global::IconTextField captionPoznamka;
    private global::NoteEditor rtbx;
    internal global::DevExpress.XtraEditors.LabelControl NoRtfInfoLabel;
}
