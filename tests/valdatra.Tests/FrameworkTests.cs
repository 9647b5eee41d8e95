/*
 * Tests the BusinessObject framework and the settings helpers: VAT rate and availability checks,
 * the SQL built for inserts and updates, length validation, refusal to save read-only records,
 * list rows, XML round trips, record locks, licence and password rules, and row styles kept in
 * XML. Most tests use FrameworkTestRecord. Its attributes decide which properties are persisted,
 * length-checked, left out of list rows or shown in them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using valdatra;
using Xunit;

public class FrameworkTests
{
    [Fact]
    public void VatRatesMustBeBelowHundredAndDifferWhereSet()
    {
        string error;
        Assert.True(SettingsContainer.DatabaseSettings.CheckVatRates(21m, 12m, 0m, out error));
        // Zero counts as an unset rate, so two zero rates do not clash.
        Assert.True(SettingsContainer.DatabaseSettings.CheckVatRates(21m, 0m, 0m, out error));
        // Two equal non-zero rates are refused, and the error text is filled in.
        Assert.False(SettingsContainer.DatabaseSettings.CheckVatRates(21m, 12m, 12m, out error));
        Assert.False(string.IsNullOrEmpty(error));
        // A rate of 100 is refused because every rate must be below 100.
        Assert.False(SettingsContainer.DatabaseSettings.CheckVatRates(100m, 12m, 0m, out error));
    }

    [Fact]
    public void AvailabilityCodeAndComboIndexTranslateBothWays()
    {
        // Converting the index to a code and back must return the same index, 3.
        string code = SettingsContainer.DatabaseSettings.GetAvailabilityCode(3);
        Assert.Equal(3, SettingsContainer.DatabaseSettings.GetAvailabilityIndex(code));
        // Index 0 is "none": no code; an unknown code is refused as 0.
        Assert.Equal(string.Empty, SettingsContainer.DatabaseSettings.GetAvailabilityCode(0));
        Assert.Equal(0, SettingsContainer.DatabaseSettings.GetAvailabilityIndex("neznamy"));
    }

    [Fact]
    public void NewRecordIsInsertedWithAllPersistedColumnsAsParameters()
    {
        var record = new FrameworkTestRecord { Kod = "A1", Flag = KomentarFlagTypeEnum.Green };
        using (SqlCommand command = BusinessObject.BuildSaveCommand(record, new List<string>()))
        {
            // Id comes first, followed by the Persisted properties in declaration order, while
            // Nazev, which has no Persisted attribute, is left out. Values go as parameters, so
            // "A1" never appears in the SQL text.
            Assert.StartsWith("INSERT INTO [Zkouska] ([Id], [Kod], [TextPred], [Flag], [Datum]) VALUES (@Id", command.CommandText);
            Assert.DoesNotContain("A1", command.CommandText);
            Assert.Equal(record.Id, command.Parameters["@Id"].Value);
            // The enum is sent as its int value.
            Assert.Contains(command.Parameters.Cast<SqlParameter>(), p => Equals(p.Value, (int)KomentarFlagTypeEnum.Green));
            // A date never set cannot be stored by SQL Server and goes as NULL.
            Assert.Contains(command.Parameters.Cast<SqlParameter>(), p => p.Value == DBNull.Value);
        }
    }

    [Fact]
    public void LoadedRecordIsUpdatedByIdAndKeepsItsCreator()
    {
        // IsNew false produces an UPDATE. The schema-qualified ObjectName is bracketed part by
        // part, as [dbo].[Zkouska].
        var record = new FrameworkTestRecord { Kod = "B2", IsNew = false, ObjectName = "dbo.Zkouska" };
        var common = new List<string> { "CreateUser_ID", "CreateUser_Jmeno", "LastModifyDate", "UserLock" };
        using (SqlCommand command = BusinessObject.BuildSaveCommand(record, common))
        {
            Assert.StartsWith("UPDATE [dbo].[Zkouska] SET [Kod] = @p0", command.CommandText);
            Assert.EndsWith("WHERE [Id] = @Id", command.CommandText);
            Assert.Contains("[LastModifyDate] = ", command.CommandText);
            // An update leaves out the creator columns, still sets LastModifyDate, and selects the
            // row by [Id].
            Assert.DoesNotContain("CreateUser", command.CommandText);
        }
        record.IsNew = true;
        using (SqlCommand command = BusinessObject.BuildSaveCommand(record, common))
            Assert.Contains("[CreateUser_ID], [CreateUser_Jmeno], [LastModifyDate], [UserLock]", command.CommandText);
    }

    [Fact]
    public void TextLongerThanItsLengthFieldFailsValidation()
    {
        // Kod has 6 characters against LengthField(5), so validation fails with the ValueTooLong
        // text even though TextPred is 5000 characters long.
        var record = new FrameworkTestRecord { Kod = "123456", TextPred = new string('x', 5000) };
        Assert.False(record.RunValidate());
        Assert.Equal(StringResources.GetString("BusinessObject_ValueTooLong"), record.ErrorMessage);

        // LengthField(0) sets no limit.
        record.Kod = "12345";
        // "12345" fits exactly 5 characters, so the same record with the 5000-character TextPred
        // now passes.
        Assert.True(record.RunValidate());
    }

    [Fact]
    public void ReadOnlyRecordIsNotSaved()
    {
        var record = new FrameworkTestRecord { Kod = "R", IsReadOnly = true };
        // IsReadOnly turns into ReadOnly rights, and Save then refuses and fills ErrorMessage.
        Assert.Equal(AccessRightsEnum.ReadOnly, record.GetAccessRights());
        Assert.False(record.Save());
        Assert.False(string.IsNullOrEmpty(record.ErrorMessage));
    }

    [Fact]
    public void ListRowLeavesOutExcludedFieldsAndShowsDisplayFields()
    {
        var record = new FrameworkTestRecord { Kod = "K", Nazev = "N", TextPred = "T", Flag = KomentarFlagTypeEnum.Red };
        DataRow row = record.CreateInnerObjectDataRow(new object[] { record });
        DataTable table = row.Table;
        Assert.True(table.Columns.Contains("Nazev"));
        // The row's columns come from the record's attributes: DisplayField Nazev has a column,
        // and ExcludedField TextPred has none.
        Assert.False(table.Columns.Contains("TextPred"));
        Assert.Equal(KomentarFlagTypeEnum.Red, (KomentarFlagTypeEnum)row["Flag"]);
        Assert.Equal(record.Id, (Guid)row["Id"]);
    }

    /// <summary>
    /// A row style edited from its row of the row-style list lives in that row: its card reads it
    /// from the row and the save writes it back there, with no table behind it.
    /// </summary>
    [Fact]
    public void RowStyleEditedFromItsListRowComesBackIntoTheRow()
    {
        MainApplication application = new MainApplication();
        string styles = "<CustomFormatStyles><CustomFormatStyle><Id>" + Guid.NewGuid() + "</Id></CustomFormatStyle></CustomFormatStyles>";
        using (Form host = new Form())
        using (XmlItemCollection list = new XmlItemCollection(application, styles, 5, ProgramModuleEnum.Zakazky))
        using (Timer closer = new Timer { Interval = 200 })
        {
            list.LoadTable();
            // ShowEditDialog places the list form inside host, where it is found further down.
            Assert.True(list.ShowEditDialog(host));
            int changes = 0;
            list.AddChangedHandler(delegate { changes++; });
            // Color1 is changed in the row before the card opens, so the final colour check passes
            // only if the card reads the row and writes the colour back.
            list.InnerObjectDataTable.Rows[0]["Color1"] = Color.Red;
            string other = null;
            // The card is modal, so this handler runs from inside PerformClick's message loop. Any
            // other dialog is cancelled and its type recorded, while the style editor gets the
            // name "Late" and is accepted through the private AcceptAndClose.
            closer.Tick += delegate
            {
                foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.TopLevel && f.Visible && f != host).ToList())
                {
                    if (!(dialog is ColumnStyleEditorForm))
                    {
                        other = dialog.GetType().Name;
                        dialog.DialogResult = DialogResult.Cancel;
                        continue;
                    }
                    ((TextBox)typeof(ColumnStyleEditorForm).GetField("nameTextBox", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog)).Text = "Late";
                    typeof(BaseEditForm).GetMethod("AcceptAndClose", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dialog, null);
                }
            };
            closer.Start();
            CustomFormatStyleListForm form = host.Controls.OfType<CustomFormatStyleListForm>().Single();
            ((ToolStripButton)typeof(ListForm2).GetField("SecondButton", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).PerformClick();

            Assert.Null(other);
            // Exactly one change notification is expected from the edit.
            Assert.Equal(1, changes);
            DataRow row = list.InnerObjectDataTable.Rows[0];
            Assert.Equal("Late", row["Nazev"]);
            // Colours are compared by ToArgb because Color equality also compares how the colour
            // was named.
            Assert.Equal(Color.Red.ToArgb(), ((Color)row["Color1"]).ToArgb());
        }
    }

    /// <summary>A copy made from a list row (a new Id) leaves that row as it was; its caller adds the copy's own row.</summary>
    [Fact]
    public void CopyOfARowRecordLeavesTheOriginalRow()
    {
        var original = new FrameworkTestRecord { Kod = "O" };
        DataRow row = original.CreateInnerObjectDataRow(new object[] { original });
        var copy = new FrameworkTestRecord { InnerObjectDataRow = row };
        // LoadObject fills the copy from the row, because InnerObjectDataRow is set.
        Assert.True(copy.LoadObject(original.Id, copy));
        Assert.Equal("O", copy.Kod);
        copy.Id = Guid.NewGuid();
        copy.Kod = "C";
        Assert.True(copy.SaveObject(copy));
        // After the copy's Id changes, its save leaves the original row holding Kod "O" and the
        // original Id.
        Assert.Equal("O", row["Kod"]);
        Assert.Equal(original.Id, row["Id"]);
    }

    [Fact]
    public void XmlExportSkipsEmptyAndExcludedValuesAndReadsBack()
    {
        var record = new FrameworkTestRecord { Kod = "X9", Flag = KomentarFlagTypeEnum.Blue };
        record.XMLExportExcludePropertyList.Add("Datum");
        var doc = new XmlDocument();
        XmlNode node;
        Assert.True(record.ExportToXml(doc, out node));
        // TextPred and Nazev are unset and Datum is excluded by name, so none of the three gets a
        // node.
        Assert.Null(node["TextPred"]);
        Assert.Null(node["Datum"]);
        Assert.Null(node["Nazev"]);

        var copy = new FrameworkTestRecord();
        Assert.True(copy.ImportFromXml(node));
        Assert.Equal("X9", copy.Kod);
        Assert.Equal(KomentarFlagTypeEnum.Blue, copy.Flag);
        // Kod, Flag and Id all come back, so the Id travels in the XML too.
        Assert.Equal(record.Id, copy.Id);
    }

    [Fact]
    public void EmptyValueIsRefusedOnlyWhenTheCheckForbidsIt()
    {
        var record = new FrameworkTestRecord();
        Assert.True(record.CheckEmptyValue("Kod", "", RecordCheckTypeEnum.None, false));
        Assert.True(record.CheckEmptyValue("Kod", "", RecordCheckTypeEnum.Warning, false));
        // Only DoNotAllow refuses, and it treats a single space as empty.
        Assert.False(record.CheckEmptyValue("Kod", " ", RecordCheckTypeEnum.DoNotAllow, false));
        Assert.True(record.CheckEmptyValue("Kod", "A", RecordCheckTypeEnum.DoNotAllow, false));
    }

    [Fact]
    public void OpenCardLocksItsRecordUntilReleased()
    {
        MainApplication application = new MainApplication();
        var first = new FrameworkTestRecord { BaseApplication = application, IsNew = false };
        // The second record shares the first record's Id, so both compete for the same lock.
        var second = new FrameworkTestRecord { BaseApplication = application, IsNew = false, Id = first.Id };
        Assert.True(first.ShowEditForm());
        // While the first card holds the lock, CanLockRecord reports false for that Id.
        Assert.False(SettingsContainer.DatabaseSettings.CanLockRecord(first.Id, ProgramModuleEnum.Adresar, null, null, application));
        first.ReleaseLock();
        Assert.True(SettingsContainer.DatabaseSettings.CanLockRecord(first.Id, ProgramModuleEnum.Adresar, null, null, application));
        // After the lock is released, a second card on the same Id opens.
        Assert.True(second.ShowEditForm());
        second.ReleaseLock();
    }

    [Fact]
    public void LicenceIsRefusedWithoutARegisteredLicence()
    {
        using (LicenceManager licence = new LicenceManager(null))
        {
            string message;
            // With no registered licence, the module is refused with a message and is missing from
            // the module list.
            Assert.False(licence.CheckLicence("Adresar", out message, null));
            Assert.False(string.IsNullOrEmpty(message));
            Assert.False(licence.InModulList("Adresar"));
        }
    }

    [Fact]
    public void StrongPasswordNeedsAllKindsOfCharactersAndIsStoredEncrypted()
    {
        using (UserRecord user = new UserRecord(null))
        {
            user.RequireStrongPwd = true;
            // Lowercase letters alone fail the strong rule, while "Abcdef1!" mixes upper case,
            // lower case, a digit and a symbol and passes.
            Assert.False(user.SetPassword("abcdefgh"));
            Assert.True(user.SetPassword("Abcdef1!"));
            // LoginPwd holds a stored form that differs from the input, while LoginPwdPlainText
            // keeps the input.
            Assert.NotEqual("Abcdef1!", user.LoginPwd);
            Assert.Equal("Abcdef1!", user.LoginPwdPlainText);
        }
    }

    /// <summary>
    /// A row style written by its own export (the colour as R, G and B) is read back by the
    /// settings' style list with its colour.
    /// </summary>
    [Fact]
    public void ExportedRowStyleComesBackWithItsColour()
    {
        MainApplication application = new MainApplication();
        ColumnStyleObject style = new ColumnStyleObject(application, null, ProgramModuleEnum.Zakazky);
        style.Color1 = Color.Red;
        XmlDocument document = new XmlDocument();
        XmlNode node;
        Assert.True(style.ExportToXml(document, out node), style.ErrorMessage);
        // The exported node's children are wrapped in the same two elements that the style list
        // reads, as built by hand in RowStyleEditedFromItsListRowComesBackIntoTheRow.
        string stored = "<CustomFormatStyles><CustomFormatStyle>" + node.InnerXml + "</CustomFormatStyle></CustomFormatStyles>";

        List<ColumnStyleObject> read;
        string error;
        Assert.True(XmlItemCollection.ParseXml(stored, application, out read, out error, ProgramModuleEnum.Zakazky), error);
        Assert.Equal(Color.Red.ToArgb(), read.Single().Color1.ToArgb());
    }
}

internal sealed class FrameworkTestRecord : BusinessObject
{
    /// <summary>
    /// ObjectName "Zkouska" becomes the table name in the generated INSERT.
    /// </summary>
    public FrameworkTestRecord()
    {
        ObjectName = "Zkouska";
        ModuleCaption = "Zkouska";
    }

    [Persisted]
    [LengthField(5)]
    public string Kod { get; set; }

    [Persisted, LengthField(0), ExcludedField]
    public string TextPred { get; set; }

    [Persisted]
    public KomentarFlagTypeEnum Flag { get; set; }

    [Persisted]
    public DateTime Datum { get; set; }

    /// <summary>
    /// DisplayField without Persisted puts Nazev in list rows but keeps it out of the SQL.
    /// </summary>
    [DisplayField]
    public string Nazev { get; set; }

    /// <summary>
    /// Validate is protected, so this wrapper exposes it to the tests.
    /// </summary>
    public bool RunValidate() { return Validate(); }
}
