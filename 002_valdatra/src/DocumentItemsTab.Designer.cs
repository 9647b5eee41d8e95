partial class DocumentItemsTab {
    private System.Windows.Forms.ToolStripButton btnInsertItems;
    private System.Windows.Forms.ToolStripButton btnInsertHeading;
    private System.Windows.Forms.ToolStripButton btnInsertText;
    private System.Windows.Forms.ToolStripButton btnAgendaRecord;
    private System.Windows.Forms.ToolStripButton btnMoveUp;
    private System.Windows.Forms.ToolStripButton btnMoveDown;
    private System.Windows.Forms.ToolStripLabel lblSelectedCount;
    private System.Windows.Forms.ToolStripLabel lblTotalWithVat;
    private System.Windows.Forms.ToolStripLabel lblTotal;
    private System.Windows.Forms.ToolStripLabel lblOwnTotal;
    private System.Windows.Forms.ToolStripLabel lblOwnRemaining;
    private System.Windows.Forms.ToolStripDropDownButton ddbLock;
    private System.Windows.Forms.ToolStripMenuItem miSetLock;
    private System.Windows.Forms.ToolStripMenuItem miRemoveLock;
    private DocumentTypeHelpControl helpControl;
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.ImageList imageList;
}
