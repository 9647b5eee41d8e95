using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Layout of the small cards written for this program (labels on the left, their controls on the
/// right, one row each), so each card states only its rows.
/// </summary>
internal static class CardLayout
{
    /// <summary>A two-column table that fills the card below its header and tool strip.</summary>
    public static TableLayoutPanel Create(string name)
    {
        TableLayoutPanel panel = new TableLayoutPanel();
        panel.Name = name;
        panel.ColumnCount = 2;
        panel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 160F));
        panel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        panel.Dock = DockStyle.Fill;
        panel.Padding = new Padding(12, 6, 12, 12);
        panel.AutoScroll = true;
        return panel;
    }

    /// <summary>Adds a row: the caption (none when empty) and the control.</summary>
    public static void AddRow(TableLayoutPanel panel, string caption, Control control)
    {
        int row = panel.RowCount;
        panel.RowCount = row + 1;
        panel.RowStyles.Add(new RowStyle(SizeType.Absolute, control is TextBox && ((TextBox)control).Multiline ? 96F : 27F));
        if (!string.IsNullOrEmpty(caption))
        {
            Label label = new Label();
            label.Text = caption;
            label.Dock = DockStyle.Fill;
            label.TextAlign = ContentAlignment.MiddleLeft;
            panel.Controls.Add(label, 0, row);
        }
        control.Dock = DockStyle.Fill;
        control.TabIndex = row;
        panel.Controls.Add(control, 1, row);
    }

    /// <summary>Puts the table on the card in front of the card's own header and tool strip.</summary>
    public static void Attach(Form card, TableLayoutPanel panel, Size clientSize)
    {
        card.AutoScaleMode = AutoScaleMode.Font;
        card.ClientSize = clientSize;
        card.Controls.Add(panel);
        card.Controls.SetChildIndex(panel, 0);
    }
}
