/*
 * Edits one BankAccount. LoadFromObject copies its six text fields into the text boxes, and
 * SaveToObject copies them back and saves the account itself, returning false if that save fails.
 */
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Card of a bank account (BankAccount): name, account number, bank code, IBAN, SWIFT and bank
/// name. Saving writes the fields back and saves the account.
/// </summary>
internal sealed class AccountPickerDialog : BaseEditForm
{
    private TableLayoutPanel layoutPanel;
    private TextBox nameTextBox;
    private TextBox accountNumberTextBox;
    private TextBox bankCodeTextBox;
    private TextBox ibanTextBox;
    private TextBox swiftTextBox;
    private TextBox bankNameTextBox;

    public AccountPickerDialog()
    {
        InitializeComponent();
    }

    protected override void LoadFromObject()
    {
        base.LoadFromObject();
        // BaseObject must be a BankAccount; any other object makes this cast throw
        // InvalidCastException.
        BankAccount account = (BankAccount)BaseObject;
        TitleLabel.Text = account.ModuleCaption;
        nameTextBox.Text = account.Nazev;
        accountNumberTextBox.Text = account.CisloUctu;
        bankCodeTextBox.Text = account.KodBanky;
        ibanTextBox.Text = account.IBAN;
        swiftTextBox.Text = account.SWIFT;
        bankNameTextBox.Text = account.NazevBanky;
        RegisterControls(Controls);
    }

    protected override bool SaveToObject()
    {
        if (!base.SaveToObject())
            return false;
        BankAccount account = (BankAccount)BaseObject;
        // All six fields are copied without trimming or checks, so empty boxes become empty values
        // on the account.
        account.Nazev = nameTextBox.Text;
        account.CisloUctu = accountNumberTextBox.Text;
        account.KodBanky = bankCodeTextBox.Text;
        account.IBAN = ibanTextBox.Text;
        account.SWIFT = swiftTextBox.Text;
        account.NazevBanky = bankNameTextBox.Text;
        // On a failed save the account's own error is shown; the values already copied stay on the
        // account object.
        if (!account.Save())
        {
            account.BaseApplication.ShowErrorMessage(account.ErrorMessage);
            return false;
        }
        return true;
    }

    /// <summary>
    /// Each field gets one labelled row from CardLayout, in the same order in which LoadFromObject
    /// fills them.
    /// </summary>
    private void InitializeComponent()
    {
        layoutPanel = CardLayout.Create("layoutPanel");
        nameTextBox = new TextBox();
        accountNumberTextBox = new TextBox();
        bankCodeTextBox = new TextBox();
        ibanTextBox = new TextBox();
        swiftTextBox = new TextBox();
        bankNameTextBox = new TextBox();
        SuspendLayout();
        CardLayout.AddRow(layoutPanel, StringResources.GetString("AccountPickerDialog_Name"), nameTextBox);
        CardLayout.AddRow(layoutPanel, StringResources.GetString("AccountPickerDialog_AccountNumber"), accountNumberTextBox);
        CardLayout.AddRow(layoutPanel, StringResources.GetString("AccountPickerDialog_BankCode"), bankCodeTextBox);
        CardLayout.AddRow(layoutPanel, StringResources.GetString("AccountPickerDialog_Iban"), ibanTextBox);
        CardLayout.AddRow(layoutPanel, StringResources.GetString("AccountPickerDialog_Swift"), swiftTextBox);
        CardLayout.AddRow(layoutPanel, StringResources.GetString("AccountPickerDialog_BankName"), bankNameTextBox);
        CardLayout.Attach(this, layoutPanel, new Size(420, 260));
        Name = "AccountPickerDialog";
        ResumeLayout(false);
        PerformLayout();
    }
}
