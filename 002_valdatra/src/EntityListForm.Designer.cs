using System.Drawing;
using System.Drawing.Printing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;

using DevExpress.Xpo;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.Data.Filtering;
using DevExpress.Xpo.Logger;

partial class EntityListForm
{
        private System.ComponentModel.IContainer components;

        public EntityListForm()
        {
            InitializeComponent();
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EntityListForm));
            this.contentPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbarImageList
            // 
            this.toolbarImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(StringResources.Get(-1775797800))));
            this.toolbarImageList.Images.SetKeyName(0, StringResources.Get(-1775797827));
            this.toolbarImageList.Images.SetKeyName(1, StringResources.Get(-1775797843));
            this.toolbarImageList.Images.SetKeyName(2, StringResources.Get(-1775797864));
            this.toolbarImageList.Images.SetKeyName(3, StringResources.Get(-1775798155));
            this.toolbarImageList.Images.SetKeyName(4, StringResources.Get(-1775798175));
            this.toolbarImageList.Images.SetKeyName(5, StringResources.Get(-1775798179));
            this.toolbarImageList.Images.SetKeyName(6, StringResources.Get(-1775798217));
            this.toolbarImageList.Images.SetKeyName(7, StringResources.Get(-1775798239));
            this.toolbarImageList.Images.SetKeyName(8, StringResources.Get(-1775798241));
            this.toolbarImageList.Images.SetKeyName(9, StringResources.Get(-1775798263));
            this.toolbarImageList.Images.SetKeyName(10, StringResources.Get(-1775798047));
            this.toolbarImageList.Images.SetKeyName(11, StringResources.Get(-1775798056));
            this.toolbarImageList.Images.SetKeyName(12, StringResources.Get(-1775798093));
            this.toolbarImageList.Images.SetKeyName(13, StringResources.Get(-1775798104));
            this.toolbarImageList.Images.SetKeyName(14, StringResources.Get(-1775798143));
            // 
            // EntityListForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1065, 467);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringResources.Get(-1775815097))));
            this.Name = StringResources.Get(-1775842141);
            this.Text = StringResources.Get(-1775842141);
            this.contentPanel.ResumeLayout(false);
            this.contentPanel.PerformLayout();
            this.ResumeLayout(false);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
}
