/*
 * Configures an ObjectListForm for system-located objects, with groups, legend, filtering and
 * multiselect turned off and global find turned on, and shows it inside a UserListForm when
 * opened. RunSelection opens it with no anchor control and reports whether that dialog ended with
 * OK.
 */
using System.Windows.Forms;
using valdatra;

internal sealed class InquiryTemplateList : ObjectListForm {
   public InquiryTemplateList(MainApplication baseApplication) {
      BaseApplication = baseApplication;
      this.ListObjectName = StringResources.GetString(-1776120757);
      this.ListObjectLocation = valdatra.DBObjectLocationEnum.System;
      PersistentObjectType = typeof(UserAccount);
      SupportGroupsAndSheets = false;

      AllowLegenda = false;
      AllowFilter = false;
      AllowGlobalFind = true;
      AllowMultiselect = false;

      //Caption oken a hlavniho formulare 
      this.ModuleCaption = StringResources.GetString(-1776071948);

      //Hack: Prvotni nastaveni na true, aby se mohlo rozebehnout vyhledani pristupovych prav radku.
      HasAccessRights = true;
   }

   public bool RunSelection() {
      return Open(null);
   }

   /// <summary>
   /// base.Open must succeed before any form is shown. The UserListForm is kept in parentForm so
   /// that Dispose can release it.
   /// </summary>
   public override bool Open(System.Windows.Forms.Control activeControl) {
      if (!base.Open(activeControl))
         return false;
      parentForm = new UserListForm();
      return ShowObjectForm(parentForm as UserListForm, activeControl, this) == System.Windows.Forms.DialogResult.OK;
   }


   protected override void SetupPredefinedPreFilters() {
      base.SetupPredefinedPreFilters();
      // Clears the real-time filter list after the base setup, so no predefined filter applies to
      // this list.
      RealTimeFilterExpressionList.Clear();
   }

   protected override void LoadGlobalFindFields() {
      base.LoadGlobalFindFields();
   }

   protected override void Dispose(bool disposing) {
      // Releases the hosting form only on explicit disposal, before the base list cleans up.
      if (disposing && parentForm != null) {
         parentForm.Dispose();
         parentForm = null;
      }
      base.Dispose(disposing);
   }
}
