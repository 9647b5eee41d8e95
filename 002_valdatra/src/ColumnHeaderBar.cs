/*
 * Builds a fixed one-row header strip of six dark-gray labels in a table layout. The constructor
 * runs this setup once. The labels are internal so other code can set their texts; only the
 * second, fourth, fifth and sixth get a text here.
 */
using valdatra;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Uživatelský ovládací prvek pro zobrazení obecné vyhrazené položky titulku.
/// </summary>
sealed class ColumnHeaderBar : UserControl
{
    #region PROMENNE=============================================================================================
    private IContainer components = null;
    #endregion

    #region INICIALIZACE KOMPONENTY (TVORBA UZIVATELSKEHO PROSTREDI)=============================================
    /// <summary>
    /// Five columns have absolute widths and the last takes the rest. At the default width of 754
    /// that is 754 − (80+205+140+70+100) = 159 pixels, the size and offset 595 given to the sixth
    /// label.
    /// </summary>
    private TableLayoutPanel layoutPanel;

    /// <summary>
    /// These labels are reachable from outside the control so their texts can be set there. Their
    /// grid cell is given by the column passed when they are added to the layout panel, not by the
    /// name.
    /// </summary>
    internal Label ColumnFiveLabel;
    internal Label ColumnThreeLabel;
    internal Label ColumnFourLabel;
    internal Label ColumnSixLabel;
    internal Label ColumnOneLabel;
    internal Label ColumnTwoLabel;

    /// <summary>
    /// Inicializuje tvorbu uzivatelskeho rozhrani.
    /// </summary>
    public ColumnHeaderBar()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Provede uvolneni spravovanych zdroju pouzivanych komponentou.
    /// </summary>
    /// <param name="disposing"><b>True</b> pokud ma dojit k uvolneni spravovanych prostredku; jinak <b>false</b>.</param>
    protected override void Dispose(bool disposing)
    {
        // The shown setup never assigns components, so this check keeps Dispose from failing while
        // base.Dispose still runs.
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Metoda, ktera definuje vzhled a rozlozeni komponenty.
    /// </summary>
    private void InitializeComponent()
    {
        layoutPanel = new TableLayoutPanel();
        ColumnThreeLabel = new Label();
        ColumnTwoLabel = new Label();
        ColumnOneLabel = new Label();
        ColumnSixLabel = new Label();
        ColumnFiveLabel = new Label();
        ColumnFourLabel = new Label();
        layoutPanel.SuspendLayout();
        this.SuspendLayout();
        layoutPanel.ColumnCount = 6;
        layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80));
        layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 205));
        layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 140));
        layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 70));
        layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100));
        layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
        layoutPanel.Controls.Add(this.ColumnFourLabel, 3, 0);
        layoutPanel.Controls.Add(this.ColumnFiveLabel, 4, 0);
        layoutPanel.Controls.Add(this.ColumnSixLabel, 5, 0);
        layoutPanel.Controls.Add(this.ColumnOneLabel, 0, 0);
        layoutPanel.Controls.Add(this.ColumnTwoLabel, 1, 0);
        layoutPanel.Controls.Add(this.ColumnThreeLabel, 2, 0);
        layoutPanel.Dock = DockStyle.Fill;
        layoutPanel.Location = new Point(0, 0);
        layoutPanel.Margin = new Padding(0);
        layoutPanel.Name = StringResources.GetString(-1775802838);
        layoutPanel.RowCount = 1;
        layoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100));
        layoutPanel.Size = new System.Drawing.Size(754, 24);
        layoutPanel.TabIndex = 105;
        ColumnThreeLabel.AutoSize = true;
        ColumnThreeLabel.BackColor = System.Drawing.Color.DarkGray;
        ColumnThreeLabel.Dock = DockStyle.Fill;
        ColumnThreeLabel.Location = new Point(285, 0);
        ColumnThreeLabel.Margin = new Padding(0);
        ColumnThreeLabel.Name = StringResources.GetString(-1776121420);
        ColumnThreeLabel.Padding = new Padding(0, 4, 0, 0);
        ColumnThreeLabel.Size = new System.Drawing.Size(140, 24);
        ColumnThreeLabel.TabIndex = 0;
        ColumnTwoLabel.AutoSize = true;
        ColumnTwoLabel.BackColor = System.Drawing.Color.DarkGray;
        ColumnTwoLabel.Dock = DockStyle.Fill;
        ColumnTwoLabel.ForeColor = System.Drawing.Color.White;
        ColumnTwoLabel.Location = new Point(80, 0);
        ColumnTwoLabel.Margin = new Padding(0);
        ColumnTwoLabel.Name = StringResources.GetString(-1776121428);
        ColumnTwoLabel.Padding = new Padding(0, 4, 0, 0);
        ColumnTwoLabel.Size = new System.Drawing.Size(205, 24);
        ColumnTwoLabel.TabIndex = 1;
        ColumnTwoLabel.Text = StringResources.GetString(-1776121467);
        ColumnOneLabel.AutoSize = true;
        ColumnOneLabel.BackColor = System.Drawing.Color.DarkGray;
        ColumnOneLabel.Dock = DockStyle.Fill;
        ColumnOneLabel.ForeColor = System.Drawing.Color.White;
        ColumnOneLabel.Location = new Point(0, 0);
        ColumnOneLabel.Margin = new Padding(0);
        ColumnOneLabel.Name = StringResources.GetString(-1776011751);
        ColumnOneLabel.Padding = new Padding(0, 4, 0, 0);
        ColumnOneLabel.Size = new System.Drawing.Size(80, 24);
        ColumnOneLabel.TabIndex = 2;
        ColumnSixLabel.AutoSize = true;
        ColumnSixLabel.BackColor = System.Drawing.Color.DarkGray;
        ColumnSixLabel.Dock = DockStyle.Fill;
        ColumnSixLabel.ForeColor = System.Drawing.Color.White;
        ColumnSixLabel.Location = new Point(595, 0);
        ColumnSixLabel.Margin = new Padding(0);
        ColumnSixLabel.Name = StringResources.GetString(-1776121739);
        ColumnSixLabel.Padding = new Padding(0, 4, 0, 0);
        ColumnSixLabel.Size = new System.Drawing.Size(159, 24);
        ColumnSixLabel.TabIndex = 3;
        ColumnSixLabel.Text = StringResources.GetString(-1775965011);
        ColumnFiveLabel.AutoSize = true;
        ColumnFiveLabel.BackColor = System.Drawing.Color.DarkGray;
        ColumnFiveLabel.Dock = DockStyle.Fill;
        ColumnFiveLabel.ForeColor = System.Drawing.Color.White;
        ColumnFiveLabel.Location = new Point(495, 0);
        ColumnFiveLabel.Margin = new Padding(0);
        ColumnFiveLabel.Name = StringResources.GetString(-1776121748);
        ColumnFiveLabel.Padding = new Padding(0, 4, 0, 0);
        ColumnFiveLabel.Size = new System.Drawing.Size(100, 24);
        ColumnFiveLabel.TabIndex = 4;
        ColumnFiveLabel.Text = StringResources.GetString(-1776135356);
        ColumnFourLabel.AutoSize = true;
        ColumnFourLabel.BackColor = System.Drawing.Color.DarkGray;
        ColumnFourLabel.Dock = DockStyle.Fill;
        ColumnFourLabel.ForeColor = System.Drawing.Color.White;
        ColumnFourLabel.Location = new Point(425, 0);
        ColumnFourLabel.Margin = new Padding(0);
        ColumnFourLabel.Name = StringResources.GetString(-1776121788);
        ColumnFourLabel.Padding = new Padding(0, 4, 0, 0);
        ColumnFourLabel.Size = new System.Drawing.Size(70, 24);
        ColumnFourLabel.TabIndex = 5;
        ColumnFourLabel.Text = StringResources.GetString(-1775804371);
        this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.Controls.Add(this.layoutPanel);
        this.Font = new Font(StringResources.GetString(-1775816343), 9F);
        this.Name = StringResources.GetString(-1776121807);
        this.Size = new System.Drawing.Size(754, 24);
        layoutPanel.ResumeLayout(false);
        layoutPanel.PerformLayout();
        this.ResumeLayout(false);
    }
    #endregion
}
