using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using valdatra;

/// <summary>
/// Panel pro zobrazení memo textu záznamu; pouze pro čtení.
/// </summary>
sealed class MemoViewer : UserControl
{
    #region METODY FORMULARE/PANELU==============================================================================

    /// <summary>
    /// Inicializuje nove instance formulare (panelu).
    /// </summary>
    public MemoViewer()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Navazujici (zakladni) aplikace.
    /// </summary>
    public MainApplication BaseApplication
    {
        get
        {
            return baseApplication;
        }
        set
        {
            baseApplication = value;
        }
    }

    /// <summary>
    /// Typ umisteni tabulky s daty (tabulky Agenda|server).
    /// </summary>
    public DBObjectLocationEnum ObjectLocation
    {
        get
        {
            return objectLocation;
        }
        set
        {
            objectLocation = value;
        }
    }

    /// <summary>
    /// Nazev databazove tabulky s navazujicimi daty.
    /// </summary>
    public string ObjectTableName
    {
        get
        {
            return objectTableName;
        }
        set
        {
            objectTableName = value;
        }
    }

    /// <summary>
    /// Nazev sloupce s memo textem v tabulce detailu.
    /// </summary>
    public string MemoTextFieldName
    {
        get
        {
            return memoTextFieldName;
        }
        set
        {
            memoTextFieldName = value;
        }
    }

    /// <summary>
    /// Priznak, zda memo text ulozeny ve sloupci je ve formatu RTF, nebo v prostem textu.
    /// </summary>
    public bool MemoTextFieldIsRTF
    {
        get
        {
            return memoTextFieldIsRtf;
        }
        set
        {
            memoTextFieldIsRtf = value;
        }
    }

    /// <summary>
    /// Metoda provede inicializaci hodnot formulare na zaklade parametru.
    /// </summary>
    /// <param name="application">Navazujici aplikace.</param>
    /// <param name="location">Umisteni tabulky v konkretni databazi.</param>
    /// <param name="tableName">Nazev tabulky s daty.</param>
    /// <param name="memoColumnName">Nazev sloupce pro memo text.</param>
    /// <param name="memoColumnRtf">Priznak RTF memo textu.</param>
    public void Configure(MainApplication application, DBObjectLocationEnum location, string tableName, string memoColumnName, bool memoColumnRtf)
    {
        // Only stores the values; nothing is loaded until LoadMemoText is called with a record id.
        BaseApplication = application;
        ObjectLocation = location;
        ObjectTableName = tableName;

        MemoTextFieldName = memoColumnName;
        MemoTextFieldIsRTF = memoColumnRtf;
    }

    /// <summary>
    /// Metoda zajisti nacteni a vypsani memo textu.
    /// </summary>
    /// <param name="id">Identifikator pozadovaneho zaznamu.</param>
    public void LoadMemoText(Guid id)
    {
        // The connection follows ObjectLocation: Agenda reads through the agenda connection, and
        // any other value reads through the system connection. Configure, or at least
        // BaseApplication, must be set before this call, or the connection lookup throws. The
        // field and table names are put into the command text through string.Format, so they must
        // be valid identifiers.
        object value = SettingsContainer.DatabaseSettings.SelectValue(string.Format(StringResources.GetString(-1776117516), this.MemoTextFieldName, this.ObjectTableName, id.ToString()),
                                                                      (this.ObjectLocation == DBObjectLocationEnum.Agenda) ? BaseApplication.SQLServer.AgendaConnection
                                                                                                                           : BaseApplication.SQLServer.SystemConnection,
                                                                      null,
                                                                      new object[0]);

        // When no value comes back, the box is cleared, so text from an earlier record never stays
        // visible.
        if (value != null)
        {
            // The flag must match the stored content. The RichTextBox.Rtf setter throws
            // ArgumentException on text that is not valid RTF.
            if (this.MemoTextFieldIsRTF)
            {
                memoTextBox.Rtf = value.ToString();
            }
            else
            {
                // Plain text is shown as is, even when the column holds RTF markup.
                memoTextBox.Text = value.ToString();
            }
        }
        else
        {
            memoTextBox.Text = string.Empty;
        }
    }

    /// <summary>
    /// Provede uvolneni spravovanych zdroju pouzivanych formularem.
    /// </summary>
    /// <param name="disposing"><b>True</b> pokud ma dojit k uvolneni spravovanych zdroju, jinak <b>false</b>.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
    #endregion

    #region INICIALIZACE KOMPONENTY (TVORBA UZIVATELSKEHO PROSTREDI)=============================================

    /// <summary>
    /// Metoda, ktera definuje vzhled a rozlozeni formulare.
    /// </summary>
    private void InitializeComponent()
    {
        memoTextBox = new RichTextBox();
        this.SuspendLayout();
        memoTextBox.BorderStyle = BorderStyle.None;
        memoTextBox.Dock = DockStyle.Fill;
        memoTextBox.Location = new Point(9, 9);
        memoTextBox.Name = StringResources.GetString(-1775998029);
        memoTextBox.ReadOnly = true;
        memoTextBox.Size = new Size(575, 244);
        memoTextBox.TabIndex = 2;
        memoTextBox.Text = string.Empty;
        this.AutoScaleDimensions = new SizeF(7F, 15F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.Controls.Add(this.memoTextBox);
        this.Font = new Font(StringResources.GetString(-1775816343), 9F);
        this.Name = StringResources.GetString(-1776117560);
        this.Padding = new Padding(9, 9, 9, 9);
        this.Size = new Size(593, 262);
        this.ResumeLayout(false);
    }

    private IContainer components = null;
    internal RichTextBox memoTextBox;

    private MainApplication baseApplication;
    private DBObjectLocationEnum objectLocation;
    private string objectTableName;
    private string memoTextFieldName;
    private bool memoTextFieldIsRtf;
    #endregion
}
