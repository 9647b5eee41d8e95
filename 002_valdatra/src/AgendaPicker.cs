/*
 * Lets the user pick agenda records in a SelectionEditorForm dialog. It holds the binding source,
 * the grid column to show, a multi-select flag and the chosen record Guids. Each public operation
 * first calls its base version and returns false if that refuses. Edit(id), Create and Delete load
 * the record through LoadRecord, which calls LoadObject, and show ErrorMessage when loading fails.
 * ShowEditForm returns true only when the dialog closes with OK. The selected list is released
 * only when ReleaseResources is told fine-tuning completed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

internal sealed class AgendaPicker: BusinessObject
{
	private BindingSource bindList;
	private bool allowMultiSelect=false;
	private List<Guid> selectedIds;
	private string gridColumnForShow;
	private string infoText;
	#region Constructors
	/// <summary>
	/// Fixes the object at the agenda location with an empty name and caption and no access rights,
	/// then initializes it as an existing, not new, object.
	/// </summary>
	public AgendaPicker(MainApplication as_BaseApplication,BindingSource ab_BindList,string as_GridColumnForShow)
	{
		BaseApplication=as_BaseApplication;
		ObjectLocation=valdatra.DBObjectLocationEnum.Agenda;
		ObjectName="";
		ModuleCaption="";
		HasAccessRights=false;
		BindList=ab_BindList;
		GridColumnForShow=as_GridColumnForShow;
		// Starts as an empty list rather than null, so callers can add ids at once; only
		// ReleaseResources sets it back to null.
		SelectedIds=new List<Guid>();
		Initialize(false);
	}
	#endregion Constructors
	#region Properties
	public BindingSource BindList
	{get{return bindList;} set{bindList=value;}}
	public bool AllowMultiSelect
	{get{return allowMultiSelect;} set{allowMultiSelect=value;}}
	public List<Guid> SelectedIds
	{get{return selectedIds;} set{selectedIds=value;}}
	public string GridColumnForShow
	{get{return gridColumnForShow;} set{gridColumnForShow=value;}}
	public string InfoText
	{get{return infoText;} set{infoText=value;}}
	#endregion Properties
	#region Public
	public override bool Edit() 
	{ 
		bool n_Result=false; 
		if (!base.Edit()) return n_Result; 
		n_Result=ShowEditForm();			
		return n_Result; 
	}
	public override bool Edit(Guid as_Id) 
	{
		bool n_Result=false; 
		if (!base.Edit(as_Id)) return n_Result;
		if (!LoadRecord(as_Id))
		{
			BaseApplication.ShowErrorMessage(ErrorMessage); 
			return n_Result; 
		}
		n_Result=ShowEditForm();
		return n_Result;
	}
	public override bool Create(Guid as_Id) 
	{
		bool n_Result=false; 
		if (!base.Create(as_Id)) return n_Result; 
		if (!LoadRecord(as_Id))  
		{
			BaseApplication.ShowErrorMessage(ErrorMessage); 
			return n_Result; 
		}
		// The row is found first and only then marked new, so Initialize sees an existing record.
		IsNew=true; 
		Initialize(true); 
		n_Result=ShowEditForm(); 
		return n_Result;
	}
	public override bool LoadRecord(Guid as_Id) 
	{
		bool n_Result=false; 
		if (!base.LoadRecord(as_Id)) return n_Result; 
		if (!LoadObject(as_Id,this)) return n_Result;
		n_Result=true;
		return n_Result; 
	}
	public override bool Save() 
	{
		bool n_Result=false; 
		if (!base.Save()) return n_Result; 
		if (!SaveObject(this)) return n_Result;
		n_Result=true;
		return n_Result; 
	}
	public override bool Delete(Guid as_Id,bool ab_Flag) 
	{
		bool n_Result=false; 
		if (!base.Delete(as_Id,ab_Flag)) return n_Result;
		if (!LoadRecord(as_Id))
		{
			BaseApplication.ShowErrorMessage(ErrorMessage); 
			return n_Result; 
		}
		// Unlike the other Add overloads, this one completes through DeleteObject rather than the dialog.
		n_Result=DeleteObject(as_Id,this); 
		return n_Result;
	}
	public override bool ShowEditForm() 
	{
		bool n_Result=false; 
		if (!base.ShowEditForm()) return n_Result; 
		// The dialog reaches this object only through BaseObject; the using block disposes the
		// form once ShowDialog returns.
		using (SelectionEditorForm frm_Editor=new SelectionEditorForm())
		{
			frm_Editor.BaseObject=this;
			if (frm_Editor.ShowDialog()==DialogResult.OK) n_Result=true;
		}
		// Runs after the dialog closes, on OK and on cancel alike; it is skipped only when
		// base.ShowEditForm refuses.
		ReleaseLock();
		return n_Result; 
	}
	public bool EditAsInnerObject()
	{
		// This flag and the wrapping data row are set before the dialog opens; they stay set after
		// it closes.
		IsInnerObject=true;
		// Must be set before ShowEditForm, which reads this object through the dialog.
		InnerObjectDataRow=CreateDataRow(new object[]{this});
		bool n_Result=ShowEditForm(); 
		return n_Result; 
	}
	#endregion Public
	#region Protected
	protected override bool Initialize(bool as_IsNew) 
	{
		// The base result is discarded, so Initialize reports success even when base.Initialize
		// fails.
		bool bl_Result=base.Initialize(as_IsNew);
		return true; 
	}
	protected override bool Validate() 
	{
		bool n_Result=false;  
		if (!base.Validate()) return n_Result;  
		n_Result=true; 
		return n_Result;
	}
	protected override void ReleaseResources(bool as_FineTuningWasCompleted)
	{
		// With false, the selected ids stay in place and only the base release runs.
		if (as_FineTuningWasCompleted)
		{
			if (SelectedIds!=null)
			{SelectedIds.Clear(); SelectedIds=null;}
		}
		base.ReleaseResources(as_FineTuningWasCompleted); 
	}
	#endregion Protected
}
