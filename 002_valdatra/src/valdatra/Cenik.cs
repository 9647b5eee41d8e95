/*
 * Maps two database tables, Cenik and Category, as XPO persistent objects so that a session can
 * load, query and save their rows. Each class derives from XPLiteObject, so neither carries
 * optimistic-locking or deferred-deletion columns. Every property pairs a private backing field
 * with a setter that goes through SetPropertyValue, which stores the value and raises change
 * notification so the owning session writes the object on commit. The column name passed to each
 * setter comes from StringResources.hic with a numeric argument rather than a literal. The classes
 * share no state and declare no XPO association to each other.
 */
#region Using

using System;
using System.ComponentModel;
using System.Windows.Forms;

using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Selection;

using PluginContracts;
using DevExpress.XtraReports.UI;
using FlexCel.Core;
using FlexCel.Render;
using FlexCel.XlsAdapter;
using ICSharpCode.SharpZipLib.Zip;
using DevExpress.Xpo.Metadata;
using DevExpress.Xpo.DB;

#endregion

namespace valdatra
{
    #region TABLES DEF
    //Tabulka:      Cenik
    [Persistent("Cenik")]
    internal sealed class Cenik : XPLiteObject
    {
        #region Definice
        private Guid idField;
        /// <summary>
        /// The key is a Guid under the plain Key attribute, which leaves AutoGenerate off. Code
        /// creating a row must therefore assign ID itself; otherwise it stays Guid.Empty, and a
        /// second unassigned row would collide on that key.
        /// </summary>
        [DevExpress.Xpo.Key]
        public Guid ID
        {
            get { return idField; }
            // Assigning ID goes through SetPropertyValue like any other column and marks the
            // object modified; Category2 passes the same hic argument in its own ID setter.
            set { SetPropertyValue<Guid>(StringResources.hic(-1775816048), ref idField, value); }
        }
        private Guid groupIdField;
        /// <summary>
        /// Group_ID is a plain Guid column with no Association attribute, so XPO neither loads nor
        /// checks a related group row. A new object holds Guid.Empty here until it is assigned.
        /// </summary>
        public Guid Group_ID
        {
            get { return groupIdField; }
            set { SetPropertyValue<Guid>(StringResources.hic(-1775819425), ref groupIdField, value); }
        }
        private Guid sheetIdField;
        /// <summary>
        /// Sheet_ID works the same way as Group_ID: it is a bare Guid reference that XPO does not
        /// resolve or validate.
        /// </summary>
        public Guid Sheet_ID
        {
            get { return sheetIdField; }
            set { SetPropertyValue<Guid>(StringResources.hic(-1775819442), ref sheetIdField, value); }
        }
        private string popisField;
        /// <summary>
        /// Popis through Popis4, and Katalog through Katalog4 below, are independent nullable
        /// string columns. Nothing in this class copies or checks one numbered variant against
        /// another, and without a Size attribute each one gets XPO's default string column length.
        /// </summary>
        public string Popis
        {
            get { return popisField; }
            set { SetPropertyValue<string>(StringResources.hic(-1775796994), ref popisField, value); }
        }
        private string popis2Field;
        public string Popis2
        {
            get { return popis2Field; }
            set { SetPropertyValue<string>(StringResources.hic(-1775773030), ref popis2Field, value); }
        }
        private string popis3Field;
        public string Popis3
        {
            get { return popis3Field; }
            set { SetPropertyValue<string>(StringResources.hic(-1775773041), ref popis3Field, value); }
        }
        private string popis4Field;
        public string Popis4
        {
            get { return popis4Field; }
            set { SetPropertyValue<string>(StringResources.hic(-1775772304), ref popis4Field, value); }
        }
        private string katalogField;
        public string Katalog
        {
            get { return katalogField; }
            set { SetPropertyValue<string>(StringResources.hic(-1775796694), ref katalogField, value); }
        }
        private string katalog2Field;
        public string Katalog2
        {
            get { return katalog2Field; }
            set { SetPropertyValue<string>(StringResources.hic(-1775772315), ref katalog2Field, value); }
        }
        private string katalog3Field;
        public string Katalog3
        {
            get { return katalog3Field; }
            set { SetPropertyValue<string>(StringResources.hic(-1775772332), ref katalog3Field, value); }
        }
        private string katalog4Field;
        public string Katalog4
        {
            get { return katalog4Field; }
            set { SetPropertyValue<string>(StringResources.hic(-1775772345), ref katalog4Field, value); }
        }
        private string pluField;
        public string PLU
        {
            get { return pluField; }
            set { SetPropertyValue<string>(StringResources.hic(-1775772362), ref pluField, value); }
        }
        private string zkratkaField;
        public string Zkratka
        {
            get { return zkratkaField; }
            set { SetPropertyValue<string>(StringResources.hic(-1775816740), ref zkratkaField, value); }
        }
        private string carovyKodField;
        public string CarovyKod
        {
            get { return carovyKodField; }
            set { SetPropertyValue<string>(StringResources.hic(-1775772356), ref carovyKodField, value); }
        }
        private string textMJField;
        public string TextMJ
        {
            get { return textMJField; }
            set { SetPropertyValue<string>(StringResources.hic(-1775796708), ref textMJField, value); }
        }
        private string dostupnostField;
        public string Dostupnost
        {
            get { return dostupnostField; }
            set { SetPropertyValue<string>(StringResources.hic(-1775772372), ref dostupnostField, value); }
        }
        private decimal mnozstviNaSkladeField;
        /// <summary>
        /// Decimal columns start at 0 on a new object, so an unfilled stock quantity or price
        /// cannot be told apart from a real zero.
        /// </summary>
        public decimal MnozstviNaSklade
        {
            get { return mnozstviNaSkladeField; }
            set { SetPropertyValue<decimal>(StringResources.hic(-1775772387), ref mnozstviNaSkladeField, value); }
        }
        private string identifikatoryField;
        public string Identifikatory
        {
            get { return identifikatoryField; }
            set { SetPropertyValue<string>(StringResources.hic(-1775772172), ref identifikatoryField, value); }
        }
        private decimal sazbaDPHProdejField;
        /// <summary>
        /// SazbaDPHProdej and the three _DM prices are stored as separate values. No setter derives
        /// ProdejniCenaSDPH_DM from ProdejniCenaBDPH_DM and this rate, so code that changes one of
        /// them must update the others itself.
        /// </summary>
        public decimal SazbaDPHProdej
        {
            get { return sazbaDPHProdejField; }
            set { SetPropertyValue<decimal>(StringResources.hic(-1775772191), ref sazbaDPHProdejField, value); }
        }
        private decimal nakupniCenaBDPHField;
        public decimal NakupniCenaBDPH_DM
        {
            get { return nakupniCenaBDPHField; }
            set { SetPropertyValue<decimal>(StringResources.hic(-1775772198), ref nakupniCenaBDPHField, value); }
        }
        private decimal prodejniCenaBDPHField;
        public decimal ProdejniCenaBDPH_DM
        {
            get { return prodejniCenaBDPHField; }
            set { SetPropertyValue<decimal>(StringResources.hic(-1775772237), ref prodejniCenaBDPHField, value); }
        }
        private decimal prodejniCenaSDPHField;
        public decimal ProdejniCenaSDPH_DM
        {
            get { return prodejniCenaSDPHField; }
            set { SetPropertyValue<decimal>(StringResources.hic(-1775772247), ref prodejniCenaSDPHField, value); }
        }
        private string komentarTextField;
        public string KomentarText
        {
            get { return komentarTextField; }
            set { SetPropertyValue<string>(StringResources.hic(-1775819726), ref komentarTextField, value); }
        }
        private int komentarFlagField;
        /// <summary>
        /// KomentarFlag is stored as an int with no range check in the setter, and nothing here
        /// ties its value to KomentarText.
        /// </summary>
        public int KomentarFlag
        {
            get { return komentarFlagField; }
            set { SetPropertyValue<int>(StringResources.hic(-1775819743), ref komentarFlagField, value); }
        }
        private DateTime poslZmenaNakupniCenaBDPHField;
        /// <summary>
        /// The three PoslZmena timestamps are not touched when the matching price setter runs; each
        /// has to be assigned explicitly. An unset one holds DateTime.MinValue.
        /// </summary>
        public DateTime PoslZmenaNakupniCenaBDPH_DM
        {
            get { return poslZmenaNakupniCenaBDPHField; }
            set { SetPropertyValue<DateTime>(StringResources.hic(-1775772273), ref poslZmenaNakupniCenaBDPHField, value); }
        }
        private DateTime poslZmenaProdejniCenaBDPHField;
        public DateTime PoslZmenaProdejniCenaBDPH_DM
        {
            get { return poslZmenaProdejniCenaBDPHField; }
            set { SetPropertyValue<DateTime>(StringResources.hic(-1775772563), ref poslZmenaProdejniCenaBDPHField, value); }
        }
        private DateTime poslZmenaProdejniCenaSDPHField;
        public DateTime PoslZmenaProdejniCenaSDPH_DM
        {
            get { return poslZmenaProdejniCenaSDPHField; }
            set { SetPropertyValue<DateTime>(StringResources.hic(-1775772600), ref poslZmenaProdejniCenaSDPHField, value); }
        }
        #endregion
    }
    //Tabulka:      Category
    [Persistent("Category")]
    internal sealed class Category2 : XPLiteObject
    {
        #region Definice
        /// <summary>
        /// Category2 is mapped to the Category table by its Persistent attribute, so its class name
        /// and table name differ. Its Guid key follows the same rule as in Cenik: the caller must
        /// assign it before saving.
        /// </summary>
        private Guid idField;
        [DevExpress.Xpo.Key]
        public Guid ID
        {
            get { return idField; }
            set { SetPropertyValue<Guid>(StringResources.hic(-1775816048), ref idField, value); }
        }
        private string nazevField;
        public string Nazev
        {
            get { return nazevField; }
            // Nazev and Kod carry no Indexed or unique attribute in this class, so duplicate names
            // or codes are not rejected when objects are saved through it.
            set { SetPropertyValue<string>(StringResources.hic(-1775815170), ref nazevField, value); }
        }
        private string kodField;
        public string Kod
        {
            get { return kodField; }
            set { SetPropertyValue<string>(StringResources.hic(-1775806987), ref kodField, value); }
        }
        private string entityNameField;
        public string EntityName
        {
            get { return entityNameField; }
            // EntityName is a plain nullable string column. As with every setter here, assigning
            // it only changes the object in memory; the row is written when the session commits.
            set { SetPropertyValue<string>(StringResources.hic(-1775808402), ref entityNameField, value); }
        }
        #endregion
    }
    #endregion
}
