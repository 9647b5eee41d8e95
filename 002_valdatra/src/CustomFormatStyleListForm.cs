/*
 * Lists the custom column styles kept as rows of the base object's InnerObjectDataTable, which is
 * treated as an XmlItemCollection, and edits them through ColumnStyleObject. InitializeLayout
 * binds the grid to that table and adds an orange status label showing CustomFormatStyleMaxCount.
 * FocusGrid creates a new style and adds a row for it, but only while the table is below that
 * limit. SelectGrid edits the focused row in place. Both work on the same DataTable that the grid
 * displays, so changes show up without rebinding.
 */
using System.Windows.Forms;
using System.Data;
using valdatra;
using System.Drawing;
using System.ComponentModel;


internal sealed class CustomFormatStyleListForm : ListForm2
{
	private ToolStripLabel maxCountLabel;
    private IContainer components;
	
	public CustomFormatStyleListForm()
	{
		this.InitializeComponent();
	}
	
    protected override bool InitializeLayout()
    {
    	bool result = false;
    	if (!base.InitializeLayout()) { return result; }
    	
		// This label is added to InfoStatusStrip on each successful InitializeLayout call.
		maxCountLabel = new ToolStripLabel(string.Format(StringResources.hic(-1775856727), (this.BaseObject as XmlItemCollection).CustomFormatStyleMaxCount));
		maxCountLabel.ForeColor = Color.OrangeRed;
		this.BaseObject.InfoStatusStrip.Items.Add(maxCountLabel);
		
    	this.ThirdButton.Visible = false;
    	
    	Grid.AddColumn(StringResources.hic(-1775815155));                
        Grid.AddColumn(StringResources.hic(-1775815170), StringResources.hic(-1775856860), true, 350);
        
        Grid.GridControl.DataSource = this.BaseObject.InnerObjectDataTable;     
        
        Grid.AllowSearch = false;
        // Only one row can be selected, so GetFocusedDataRow and GetFocusedId in SelectGrid refer
        // to the same single row.
        Grid.AllowMultiSelect = false;
        
		Grid.GridView.MoveFirst();
        	
    	UpdateButtonStates();
    	
    	result = true;
    	return result;
    }
    
    protected override void FocusGrid()
    {
    	base.FocusGrid();
    	    	
    	// With a limit of 5, a table holding 5 rows gives 5 >= 5, so an error is shown and no
    	// style is created. At 4 rows the method goes on and the fifth row can be added.
    	if (this.BaseObject.InnerObjectDataTable.Rows.Count >= (this.BaseObject as XmlItemCollection).CustomFormatStyleMaxCount)
    	{
    		this.BaseObject.BaseApplication.ShowErrorMessage(string.Format(StringResources.hic(-1775857118), (this.BaseObject as XmlItemCollection).CustomFormatStyleMaxCount));
    		return;
    	}
    				    	    
    	ColumnStyleObject style = new ColumnStyleObject(this.BaseObject.BaseApplication, this.BaseObject.InnerObjectDataTable, (this.BaseObject as XmlItemCollection).ProgramModule);
    	style.IsInnerObject = true;
    	if (style.Edit())
    	{
    		// A row is created only when Edit returns true. Otherwise the new style is dropped and
    		// the table stays unchanged.
    		this.BaseObject.CreateRowFromObject(style);
    		
    		Grid.FocusRow(style.Id);
    	}
    }
    
    protected override void SelectGrid()
    {
    	base.SelectGrid();
		   
		DataRow row = Grid.GetFocusedDataRow();  
    				    	    
    	ColumnStyleObject style = new ColumnStyleObject(this.BaseObject.BaseApplication, this.BaseObject.InnerObjectDataTable, (this.BaseObject as XmlItemCollection).ProgramModule);
    	style.IsInnerObject = true;
    	// Passing the existing row here and to FillRowFromObject updates that row instead of
    	// adding a new one.
    	style.InnerObjectDataRow = row;
    	if (style.Edit(Grid.GetFocusedId()))
    	{
    		this.BaseObject.FillRowFromObject(style, row);
    		
    		Grid.FocusRow(style.Id);
    	}
    }
    
    protected override void Dispose(bool disposing)
    {
        if (disposing && (this.components != null)) { this.components.Dispose(); }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Text = StringResources.hic(-1775856269);
    }
}
