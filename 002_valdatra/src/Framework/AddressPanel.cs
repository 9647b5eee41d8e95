using System;
using System.Drawing;
using System.Windows.Forms;
using valdatra;

/// <summary>
/// Detail of the action selected in the action history (AddressInfoTab): the action's name and
/// the data it recorded (ActionRecord2).
/// </summary>
internal sealed class AddressPanel : UserControl
{
    private MainApplication application;
    private Label nameLabel;
    private TextBox dataTextBox;

    public AddressPanel()
    {
        InitializeComponent();
    }

    public void SetApplication(MainApplication value)
    {
        application = value;
    }

    /// <summary>Shows the action with the given ID; an empty ID or a failed load clears the panel.</summary>
    public void ShowAction(Guid id)
    {
        nameLabel.Text = string.Empty;
        dataTextBox.Text = string.Empty;
        if (id == Guid.Empty)
            return;
        using (ActionRecord2 action = new ActionRecord2(application, Guid.Empty, string.Empty))
        {
            if (!action.LoadRecord(id))
            {
                nameLabel.Text = action.ErrorMessage;
                return;
            }
            nameLabel.Text = action.NazevAkce;
            dataTextBox.Text = action.DataAkce;
        }
    }

    private void InitializeComponent()
    {
        nameLabel = new Label();
        dataTextBox = new TextBox();
        SuspendLayout();
        nameLabel.Dock = DockStyle.Top;
        nameLabel.Height = 24;
        nameLabel.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold);
        dataTextBox.Dock = DockStyle.Fill;
        dataTextBox.Multiline = true;
        dataTextBox.ReadOnly = true;
        dataTextBox.ScrollBars = ScrollBars.Both;
        dataTextBox.WordWrap = false;
        Controls.Add(dataTextBox);
        Controls.Add(nameLabel);
        Name = "AddressPanel";
        Size = new Size(600, 300);
        ResumeLayout(false);
        PerformLayout();
    }
}
