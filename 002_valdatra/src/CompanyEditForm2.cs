/*
 * Edits the fields of an Agenda object on a single-page form. LoadFromObject copies the object's
 * values into text boxes and check boxes, and SaveToObject writes them back, clears the demo flag,
 * encodes the logo and calls Save. Between those two calls the logo exists only as the picture box
 * image. LoadLogo decodes the stored bytes into that image, the two logo buttons replace or clear
 * it, and saving re-encodes it. UpdateControlStates ties the stretch checkbox to the picture box
 * sizing and the display-name checkbox to the display-name text box's visibility. Dispose detaches
 * the handlers that InitializeComponent attaches.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using valdatra;

internal sealed class CompanyEditForm2 : BaseEditForm
{
    private IContainer components = null;
    private GuardedTabControl tabControl;
    private TabPage tabPageGeneral;
    private IconTextField headerCompany;
    private TextBox textBoxDic;
    private Label labelDic;
    private Label labelIco;
    private Label labelCountry;
    private TextBox textBoxCountry;
    private Label labelCity;
    private TextBox textBoxCity;
    private TextBox textBoxPostCode;
    private Label labelPostCode;
    private Label labelStreet;
    private TextBox textBoxStreet;
    private TextBox textBoxName;
    private Label labelName;
    private TextBox textBoxWeb;
    private TextBox textBoxEmail;
    private TextBox textBoxIco;
    private Label labelWeb;
    private Label labelEmail;
    private Label labelFax;
    private TextBox textBoxFax;
    private TextBox textBoxPhone;
    private Label labelPhone;
    private TextBox textBoxRegistration;
    private CheckBox checkBoxStretchLogo;
    private Button buttonRemoveLogo;
    private Button buttonLoadLogo;
    private IconTextField headerLogo;
    private PictureBox pictureBoxLogo;
    private TextBox textBoxNote;
    private IconTextField headerNote;
    private IconTextField headerRegistration;
    private TextBox textBoxMobile;
    private Label labelMobile;
    private CheckBox checkBoxVatPayer;
    private CheckBox checkBoxDisplayName;
    private TextBox textBoxDisplayName;
    private IconTextField headerDisplayName;
    private TableLayoutPanel tableLayoutPanel;
    private FlowLayoutPanel flowLayoutPanelLogo;
    public CompanyEditForm2()
    {
        InitializeComponent();
    }
    protected override void LoadFromObject()
    {
        base.LoadFromObject();
        SaveButton.Text = StringResources.hic(-1775881388);
        // For a demo agenda under a licence that is not Registered, the save button is hidden and
        // the close button gets other text, so the form can be closed but not saved.
        if ((BaseObject as Agenda).DEMOAgenda)
        {
            if ((BaseObject as Agenda).BaseApplication.LicenceInfo.LicenceStatus != valdatra.LicenceStatusType.Registered)
            {
                SaveButton.Visible = false;
                CloseButton.Text = StringResources.hic(-1775875266);
            }
        }
        textBoxName.Text = (BaseObject as Agenda).Nazev;
        textBoxStreet.Text = (BaseObject as Agenda).Ulice;
        textBoxPostCode.Text = (BaseObject as Agenda).PSC;
        textBoxCity.Text = (BaseObject as Agenda).Misto;
        textBoxCountry.Text = (BaseObject as Agenda).Stat;
        textBoxIco.Text = (BaseObject as Agenda).ICO;
        textBoxDic.Text = (BaseObject as Agenda).DIC;
        textBoxPhone.Text = (BaseObject as Agenda).Telefon;
        textBoxMobile.Text = (BaseObject as Agenda).Mobil;
        textBoxFax.Text = (BaseObject as Agenda).Fax;
        textBoxEmail.Text = (BaseObject as Agenda).Email;
        textBoxWeb.Text = (BaseObject as Agenda).WWW;
        checkBoxVatPayer.Checked = (BaseObject as Agenda).PlatceDPH;
        textBoxRegistration.Text = (BaseObject as Agenda).SpisovaZnacka;
        textBoxDisplayName.Text = (BaseObject as Agenda).ZobrazovanyNazev;
        textBoxNote.Text = (BaseObject as Agenda).Poznamka;
        checkBoxStretchLogo.Checked = (BaseObject as Agenda).ZarovnatLogo;
        // The image is loaded only when the Logo flag is set. LoadLogo returns null for missing or
        // undecodable bytes, which leaves the picture box empty.
        if ((BaseObject as Agenda).Logo)
        {
            pictureBoxLogo.Image = LoadLogo();
        }
        // The checkbox state is derived from the stored text: null or empty leaves it unchecked,
        // and any other text checks it.
        checkBoxDisplayName.Checked = !string.IsNullOrEmpty(textBoxDisplayName.Text);
        this.RegisterControls(this.Controls);
    }
    protected override bool SaveToObject()
    {
        // Stays false on every early return; only a successful Save sets it to true.
        bool result = false;
        if (!base.SaveToObject())
        {
            return result;
        }
        // An unchecked box discards any typed display name, so an empty string is stored. A kept
        // name is trimmed, so "  Shop  " is stored as "Shop".
        if (!checkBoxDisplayName.Checked)
        {
            textBoxDisplayName.Text = string.Empty;
        }
        (BaseObject as Agenda).Nazev = textBoxName.Text;
        (BaseObject as Agenda).Ulice = textBoxStreet.Text;
        (BaseObject as Agenda).PSC = textBoxPostCode.Text;
        (BaseObject as Agenda).Misto = textBoxCity.Text;
        (BaseObject as Agenda).Stat = textBoxCountry.Text;
        (BaseObject as Agenda).ICO = textBoxIco.Text;
        (BaseObject as Agenda).DIC = textBoxDic.Text;
        (BaseObject as Agenda).Telefon = textBoxPhone.Text;
        (BaseObject as Agenda).Mobil = textBoxMobile.Text;
        (BaseObject as Agenda).Fax = textBoxFax.Text;
        (BaseObject as Agenda).Email = textBoxEmail.Text;
        (BaseObject as Agenda).WWW = textBoxWeb.Text;
        (BaseObject as Agenda).PlatceDPH = checkBoxVatPayer.Checked;
        (BaseObject as Agenda).SpisovaZnacka = textBoxRegistration.Text;
        (BaseObject as Agenda).ZobrazovanyNazev = textBoxDisplayName.Text.Trim();
        (BaseObject as Agenda).Poznamka = textBoxNote.Text;
        (BaseObject as Agenda).DEMOAgenda = false;
        (BaseObject as Agenda).ZarovnatLogo = checkBoxStretchLogo.Checked;
        // With no image, only the Logo flag is cleared and LogoData is left as it was. Otherwise
        // the image is re-encoded as PNG, whatever format the file was loaded from.
        if (pictureBoxLogo.Image == null)
        {
            (BaseObject as Agenda).Logo = false;
        }
        else
        {
            using (MemoryStream stream = new MemoryStream())
            {
                pictureBoxLogo.Image.Save(stream, ImageFormat.Png);
                (BaseObject as Agenda).LogoData = stream.ToArray();
            }
            (BaseObject as Agenda).Logo = true;
        }
        // On failure the object's ErrorMessage is formatted into the shown message and false is
        // returned.
        if (!(BaseObject as Agenda).Save())
        {
            (BaseObject as Agenda).BaseApplication.ShowErrorMessage(string.Format(StringResources.hic(-1775824133), ((Agenda)BaseObject).ErrorMessage));
            return result;
        }
        result = true;
        return result;
    }
    /// <summary>
    /// Returns null when there are no bytes and also when decoding throws, so callers see a missing
    /// logo and a corrupt one in the same way.
    /// </summary>
    private Image LoadLogo()
    {
        Image logo = null;
        byte[] logoData = (BaseObject as Agenda).LogoData;
        if (logoData == null)
        {
            return null;
        }
        try
        {
            using (MemoryStream stream = new MemoryStream())
            {
                stream.Write(logoData, 0, logoData.Length);
                // Write leaves the position at the end of the stream; without this rewind
                // FromStream would find no data to read.
                stream.Position = 0;
                using (Image decoded = Image.FromStream(stream))
                {
                    // GDI+ requires the source stream to stay open for the life of an image made
                    // by FromStream. Copying into a new Bitmap detaches the result, so both the
                    // stream and the decoded image can be disposed here.
                    logo = new Bitmap(decoded);
                }
            }
        }
        catch
        {
            logo = null;
        }
        return logo;
    }
    private void Form_Shown(object sender, EventArgs e)
    {
        try
        {
            // Moves focus to the name box once the form is visible; any exception is swallowed.
            textBoxName.Select();
        }
        catch { }
    }
    private void ButtonRemoveLogo_Click(object sender, EventArgs e)
    {
        RemoveLogo();
    }
    private void RemoveLogo()
    {
        pictureBoxLogo.Image = null;
        // Only the displayed image is cleared here; the stored logo is dropped when SaveToObject
        // later finds a null image.
        WasChangeInComponent = true;
    }
    private void ButtonLoadLogo_Click(object sender, EventArgs e)
    {
        SelectLogo();
    }
    private void SelectLogo()
    {
        OpenFileDialog dialog = new OpenFileDialog();
        try
        {
            dialog.Filter = StringResources.hic(-1775919054);
            // A cancelled dialog returns here, and the finally block disposes the dialog before
            // the change flag below is reached.
            if (dialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            try
            {
                pictureBoxLogo.Image = Image.FromFile(dialog.FileName);
            }
            catch
            {
                (BaseObject as Agenda).BaseApplication.ShowErrorMessage(StringResources.hic(-1775918916));
            }
        }
        finally
        {
            dialog.Dispose();
        }
        // Reached whenever the dialog returned OK, including when the file could not be loaded and
        // an error was shown.
        WasChangeInComponent = true;
    }
    private void CheckBoxStretchLogo_CheckedChanged(object sender, EventArgs e)
    {
        // Runs only when IsLoading is false.
        if (!IsLoading)
        {
            UpdateControlStates();
        };
    }
    protected override void UpdateControlStates()
    {
        // StretchImage scales the image to fill the box, ignoring its aspect ratio; Normal draws
        // it at its own size from the top-left corner, clipping anything larger.
        if (checkBoxStretchLogo.Checked)
        {
            pictureBoxLogo.SizeMode = PictureBoxSizeMode.StretchImage;
        }
        else
        {
            pictureBoxLogo.SizeMode = PictureBoxSizeMode.Normal;
        }
        textBoxDisplayName.Visible = checkBoxDisplayName.Checked;
    }
    private void CheckBoxDisplayName_CheckedChanged(object sender, EventArgs e)
    {
        // Runs only when IsLoading is false, the same guard as the stretch checkbox.
        if (!IsLoading)
        {
            UpdateControlStates();
        };
    }
    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            if (checkBoxStretchLogo != null)
            {
                checkBoxStretchLogo.CheckedChanged -= new EventHandler(CheckBoxStretchLogo_CheckedChanged);
            };
            if (checkBoxDisplayName != null)
            {
                checkBoxDisplayName.CheckedChanged -= new EventHandler(CheckBoxDisplayName_CheckedChanged);
            };
            if (buttonRemoveLogo != null)
            {
                buttonRemoveLogo.Click -= new EventHandler(ButtonRemoveLogo_Click);
            };
            if (buttonLoadLogo != null)
            {
                buttonLoadLogo.Click -= new EventHandler(ButtonLoadLogo_Click);
            };
            if (this != null)
            {
                Shown -= new EventHandler(Form_Shown);
            };
        };
        // Releases the container's components only on an explicit dispose, not on the finalizer
        // path.
        if (disposing && components != null)
        {
            components.Dispose();
        };
        base.Dispose(disposing);
    }
    /// <summary>
    /// Builds one tab page whose tab strip is shrunk to 1 pixel high, with selection disabled. The
    /// page holds a table of five columns (60, 100 and 40 pixels, one filling column, and 306
    /// pixels for the logo side) and 24 fixed-height rows, except the last, which fills the
    /// remaining height for the note box. The logo picture spans ten rows, with the button panel
    /// spanning five rows beneath it. Event handlers are attached here and removed in Dispose.
    /// </summary>
    private void InitializeComponent()
    {
        ComponentResourceManager resources;
        resources = new ComponentResourceManager(typeof(CompanyEditForm2));
        tabControl = new GuardedTabControl();
        tabPageGeneral = new TabPage();
        tableLayoutPanel = new TableLayoutPanel();
        flowLayoutPanelLogo = new FlowLayoutPanel();
        buttonLoadLogo = new Button();
        buttonRemoveLogo = new Button();
        checkBoxStretchLogo = new CheckBox();
        textBoxNote = new TextBox();
        textBoxDisplayName = new TextBox();
        headerNote = new IconTextField();
        checkBoxDisplayName = new CheckBox();
        headerCompany = new IconTextField();
        labelName = new Label();
        headerDisplayName = new IconTextField();
        textBoxName = new TextBox();
        labelStreet = new Label();
        textBoxMobile = new TextBox();
        checkBoxVatPayer = new CheckBox();
        headerRegistration = new IconTextField();
        labelMobile = new Label();
        textBoxStreet = new TextBox();
        pictureBoxLogo = new PictureBox();
        headerLogo = new IconTextField();
        labelPostCode = new Label();
        textBoxPostCode = new TextBox();
        textBoxRegistration = new TextBox();
        labelCity = new Label();
        textBoxCity = new TextBox();
        labelCountry = new Label();
        textBoxWeb = new TextBox();
        textBoxCountry = new TextBox();
        labelWeb = new Label();
        textBoxEmail = new TextBox();
        labelIco = new Label();
        textBoxIco = new TextBox();
        labelEmail = new Label();
        labelDic = new Label();
        textBoxFax = new TextBox();
        labelFax = new Label();
        textBoxDic = new TextBox();
        labelPhone = new Label();
        textBoxPhone = new TextBox();
        tabControl.SuspendLayout();
        tabPageGeneral.SuspendLayout();
        tableLayoutPanel.SuspendLayout();
        flowLayoutPanelLogo.SuspendLayout();
        ((ISupportInitialize)pictureBoxLogo).BeginInit();
        this.SuspendLayout();
        tabControl.Controls.Add(tabPageGeneral);
        tabControl.Dock = DockStyle.Fill;
        tabControl.ItemSize = new Size(74, 1);
        tabControl.Location = new Point(0, 25);
        tabControl.Name = StringResources.hic(-1775813084);
        tabControl.SetSelectedIndex(0);
        tabControl.SetSelectionEnabled(false);
        tabControl.Size = new Size(713, 580);
        tabControl.TabIndex = 2;
        tabPageGeneral.BackColor = SystemColors.Control;
        tabPageGeneral.Controls.Add(tableLayoutPanel);
        tabPageGeneral.Location = new Point(4, 5);
        tabPageGeneral.Name = StringResources.hic(-1775888915);
        tabPageGeneral.Padding = new Padding(3);
        tabPageGeneral.Size = new Size(705, 571);
        tabPageGeneral.TabIndex = 0;
        tabPageGeneral.Text = StringResources.hic(-1775888915);
        tableLayoutPanel.ColumnCount = 5;
        tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 60));
        tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100));
        tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 40));
        tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
        tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 306));
        tableLayoutPanel.Controls.Add(flowLayoutPanelLogo, 4, 12);
        tableLayoutPanel.Controls.Add(textBoxNote, 0, 23);
        tableLayoutPanel.Controls.Add(textBoxDisplayName, 4, 19);
        tableLayoutPanel.Controls.Add(headerNote, 0, 21);
        tableLayoutPanel.Controls.Add(checkBoxDisplayName, 0, 19);
        tableLayoutPanel.Controls.Add(headerCompany, 0, 0);
        tableLayoutPanel.Controls.Add(labelName, 0, 2);
        tableLayoutPanel.Controls.Add(headerDisplayName, 0, 18);
        tableLayoutPanel.Controls.Add(textBoxName, 1, 2);
        tableLayoutPanel.Controls.Add(labelStreet, 0, 3);
        tableLayoutPanel.Controls.Add(textBoxMobile, 1, 9);
        tableLayoutPanel.Controls.Add(checkBoxVatPayer, 1, 7);
        tableLayoutPanel.Controls.Add(headerRegistration, 0, 14);
        tableLayoutPanel.Controls.Add(labelMobile, 0, 9);
        tableLayoutPanel.Controls.Add(textBoxStreet, 1, 3);
        tableLayoutPanel.Controls.Add(pictureBoxLogo, 4, 2);
        tableLayoutPanel.Controls.Add(headerLogo, 4, 0);
        tableLayoutPanel.Controls.Add(labelPostCode, 0, 4);
        tableLayoutPanel.Controls.Add(textBoxPostCode, 1, 4);
        tableLayoutPanel.Controls.Add(textBoxRegistration, 0, 16);
        tableLayoutPanel.Controls.Add(labelCity, 2, 4);
        tableLayoutPanel.Controls.Add(textBoxCity, 3, 4);
        tableLayoutPanel.Controls.Add(labelCountry, 0, 5);
        tableLayoutPanel.Controls.Add(textBoxWeb, 1, 12);
        tableLayoutPanel.Controls.Add(textBoxCountry, 1, 5);
        tableLayoutPanel.Controls.Add(labelWeb, 0, 12);
        tableLayoutPanel.Controls.Add(textBoxEmail, 1, 11);
        tableLayoutPanel.Controls.Add(labelIco, 0, 6);
        tableLayoutPanel.Controls.Add(textBoxIco, 1, 6);
        tableLayoutPanel.Controls.Add(labelEmail, 0, 11);
        tableLayoutPanel.Controls.Add(labelDic, 2, 6);
        tableLayoutPanel.Controls.Add(textBoxFax, 1, 10);
        tableLayoutPanel.Controls.Add(labelFax, 0, 10);
        tableLayoutPanel.Controls.Add(textBoxDic, 3, 6);
        tableLayoutPanel.Controls.Add(labelPhone, 0, 8);
        tableLayoutPanel.Controls.Add(textBoxPhone, 1, 8);
        tableLayoutPanel.Dock = DockStyle.Top;
        tableLayoutPanel.Location = new Point(3, 3);
        tableLayoutPanel.Margin = new Padding(0);
        tableLayoutPanel.Name = StringResources.hic(-1775802838);
        tableLayoutPanel.Padding = new Padding(12, 6, 12, 12);
        tableLayoutPanel.RowCount = 24;
        tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 18));
        tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 6));
        tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 24));
        tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 24));
        tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 24));
        tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 24));
        tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 24));
        tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 24));
        tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 24));
        tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 24));
        tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 24));
        tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 24));
        tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 24));
        tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 12));
        tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 18));
        tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 6));
        tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 48));
        tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 12));
        tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 18));
        tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 24));
        tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 12));
        tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 18));
        tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 6));
        tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100));
        tableLayoutPanel.Size = new Size(699, 567);
        tableLayoutPanel.TabIndex = 62;
        flowLayoutPanelLogo.Controls.Add(buttonLoadLogo);
        flowLayoutPanelLogo.Controls.Add(buttonRemoveLogo);
        flowLayoutPanelLogo.Controls.Add(checkBoxStretchLogo);
        flowLayoutPanelLogo.Dock = DockStyle.Fill;
        flowLayoutPanelLogo.Location = new Point(381, 270);
        flowLayoutPanelLogo.Margin = new Padding(0);
        flowLayoutPanelLogo.Name = StringResources.hic(-1775918299);
        tableLayoutPanel.SetRowSpan(flowLayoutPanelLogo, 5);
        flowLayoutPanelLogo.Size = new Size(306, 108);
        flowLayoutPanelLogo.TabIndex = 63;
        buttonLoadLogo.Image = (Image)resources.GetObject(StringResources.hic(-1775918306));
        buttonLoadLogo.ImageAlign = ContentAlignment.MiddleLeft;
        buttonLoadLogo.Location = new Point(0, 3);
        buttonLoadLogo.Margin = new Padding(0, 3, 3, 3);
        buttonLoadLogo.Name = StringResources.hic(-1775918092);
        buttonLoadLogo.Size = new Size(176, 27);
        buttonLoadLogo.TabIndex = 50;
        buttonLoadLogo.Text = StringResources.hic(-1775918112);
        buttonLoadLogo.TextImageRelation = TextImageRelation.ImageBeforeText;
        buttonLoadLogo.UseVisualStyleBackColor = true;
        buttonLoadLogo.Click += new EventHandler(ButtonLoadLogo_Click);
        buttonRemoveLogo.Image = (Image)resources.GetObject(StringResources.hic(-1775918147));
        buttonRemoveLogo.ImageAlign = ContentAlignment.MiddleLeft;
        buttonRemoveLogo.Location = new Point(182, 3);
        buttonRemoveLogo.Margin = new Padding(3, 3, 0, 3);
        buttonRemoveLogo.Name = StringResources.hic(-1775918189);
        buttonRemoveLogo.Size = new Size(118, 27);
        buttonRemoveLogo.TabIndex = 52;
        buttonRemoveLogo.Text = StringResources.hic(-1775918193);
        buttonRemoveLogo.TextImageRelation = TextImageRelation.ImageBeforeText;
        buttonRemoveLogo.UseVisualStyleBackColor = true;
        buttonRemoveLogo.Click += new EventHandler(ButtonRemoveLogo_Click);
        checkBoxStretchLogo.AutoSize = true;
        checkBoxStretchLogo.Location = new Point(3, 36);
        checkBoxStretchLogo.Name = StringResources.hic(-1775918472);
        checkBoxStretchLogo.Size = new Size(209, 19);
        checkBoxStretchLogo.TabIndex = 53;
        checkBoxStretchLogo.Text = StringResources.hic(-1775918509);
        checkBoxStretchLogo.UseVisualStyleBackColor = true;
        checkBoxStretchLogo.CheckedChanged += new EventHandler(CheckBoxStretchLogo_CheckedChanged);
        tableLayoutPanel.SetColumnSpan(textBoxNote, 5);
        textBoxNote.Dock = DockStyle.Fill;
        textBoxNote.Location = new Point(12, 468);
        textBoxNote.Margin = new Padding(0);
        textBoxNote.MaxLength = 0;
        textBoxNote.Multiline = true;
        textBoxNote.Name = StringResources.hic(-1775821697);
        textBoxNote.ScrollBars = ScrollBars.Vertical;
        textBoxNote.Size = new Size(675, 87);
        textBoxNote.TabIndex = 13;
        textBoxDisplayName.Dock = DockStyle.Fill;
        textBoxDisplayName.Font = new Font(StringResources.hic(-1775816343), 9);
        textBoxDisplayName.Location = new Point(381, 408);
        textBoxDisplayName.Margin = new Padding(0);
        textBoxDisplayName.MaxLength = 255;
        textBoxDisplayName.Name = StringResources.hic(-1775918566);
        textBoxDisplayName.Size = new Size(306, 23);
        textBoxDisplayName.TabIndex = 60;
        headerNote.SetText(StringResources.hic(-1775918349));
        tableLayoutPanel.SetColumnSpan(headerNote, 5);
        headerNote.Dock = DockStyle.Fill;
        headerNote.Location = new Point(12, 444);
        headerNote.Margin = new Padding(0);
        headerNote.Name = StringResources.hic(-1775918353);
        headerNote.Size = new Size(675, 18);
        headerNote.TabIndex = 55;
        headerNote.TabStop = false;
        checkBoxDisplayName.AutoSize = true;
        tableLayoutPanel.SetColumnSpan(checkBoxDisplayName, 4);
        checkBoxDisplayName.Dock = DockStyle.Right;
        checkBoxDisplayName.Location = new Point(66, 408);
        checkBoxDisplayName.Margin = new Padding(0);
        checkBoxDisplayName.Name = StringResources.hic(-1775918395);
        checkBoxDisplayName.RightToLeft = RightToLeft.No;
        checkBoxDisplayName.Size = new Size(315, 24);
        checkBoxDisplayName.TabIndex = 61;
        checkBoxDisplayName.Text = StringResources.hic(-1775918425);
        checkBoxDisplayName.UseVisualStyleBackColor = true;
        checkBoxDisplayName.CheckedChanged += new EventHandler(CheckBoxDisplayName_CheckedChanged);
        headerCompany.SetText(StringResources.hic(-1775917770));
        tableLayoutPanel.SetColumnSpan(headerCompany, 4);
        headerCompany.Dock = DockStyle.Fill;
        headerCompany.Location = new Point(12, 6);
        headerCompany.Margin = new Padding(0, 0, 6, 0);
        headerCompany.Name = StringResources.hic(-1775819807);
        headerCompany.Size = new Size(363, 18);
        headerCompany.TabIndex = 1;
        headerCompany.TabStop = false;
        labelName.AutoSize = true;
        labelName.Dock = DockStyle.Fill;
        labelName.Location = new Point(12, 30);
        labelName.Margin = new Padding(0);
        labelName.Name = StringResources.hic(-1775822361);
        labelName.Padding = new Padding(0, 3, 0, 0);
        labelName.Size = new Size(60, 24);
        labelName.TabIndex = 31;
        labelName.Text = StringResources.hic(-1775822378);
        labelName.TextAlign = ContentAlignment.TopRight;
        headerDisplayName.SetText(StringResources.hic(-1775860602));
        tableLayoutPanel.SetColumnSpan(headerDisplayName, 5);
        headerDisplayName.Dock = DockStyle.Fill;
        headerDisplayName.Location = new Point(12, 390);
        headerDisplayName.Margin = new Padding(0);
        headerDisplayName.Name = StringResources.hic(-1775917795);
        headerDisplayName.Size = new Size(675, 18);
        headerDisplayName.TabIndex = 59;
        headerDisplayName.TabStop = false;
        tableLayoutPanel.SetColumnSpan(textBoxName, 3);
        textBoxName.Dock = DockStyle.Fill;
        textBoxName.Font = new Font(StringResources.hic(-1775816343), 9, FontStyle.Bold);
        textBoxName.Location = new Point(72, 30);
        textBoxName.Margin = new Padding(0, 0, 6, 0);
        textBoxName.MaxLength = 255;
        textBoxName.Name = StringResources.hic(-1775822347);
        textBoxName.Size = new Size(303, 23);
        textBoxName.TabIndex = 0;
        labelStreet.AutoSize = true;
        labelStreet.Dock = DockStyle.Fill;
        labelStreet.Location = new Point(12, 54);
        labelStreet.Margin = new Padding(0);
        labelStreet.Name = StringResources.hic(-1775822374);
        labelStreet.Padding = new Padding(0, 3, 0, 0);
        labelStreet.Size = new Size(60, 24);
        labelStreet.TabIndex = 32;
        labelStreet.Text = StringResources.hic(-1775819471);
        labelStreet.TextAlign = ContentAlignment.TopRight;
        tableLayoutPanel.SetColumnSpan(textBoxMobile, 3);
        textBoxMobile.Dock = DockStyle.Fill;
        textBoxMobile.Location = new Point(72, 198);
        textBoxMobile.Margin = new Padding(0, 0, 6, 0);
        textBoxMobile.MaxLength = 30;
        textBoxMobile.Name = StringResources.hic(-1775917581);
        textBoxMobile.Size = new Size(303, 23);
        textBoxMobile.TabIndex = 8;
        checkBoxVatPayer.AutoSize = true;
        tableLayoutPanel.SetColumnSpan(checkBoxVatPayer, 3);
        checkBoxVatPayer.Dock = DockStyle.Fill;
        checkBoxVatPayer.Location = new Point(72, 150);
        checkBoxVatPayer.Margin = new Padding(0);
        checkBoxVatPayer.Name = StringResources.hic(-1775917595);
        checkBoxVatPayer.Size = new Size(309, 24);
        checkBoxVatPayer.TabIndex = 58;
        checkBoxVatPayer.Text = StringResources.hic(-1775917615);
        checkBoxVatPayer.UseVisualStyleBackColor = true;
        headerRegistration.SetText(StringResources.hic(-1775917618));
        tableLayoutPanel.SetColumnSpan(headerRegistration, 4);
        headerRegistration.Dock = DockStyle.Fill;
        headerRegistration.Location = new Point(12, 306);
        headerRegistration.Margin = new Padding(0, 0, 6, 0);
        headerRegistration.Name = StringResources.hic(-1775887146);
        headerRegistration.Size = new Size(363, 18);
        headerRegistration.TabIndex = 54;
        headerRegistration.TabStop = false;
        labelMobile.AutoSize = true;
        labelMobile.Dock = DockStyle.Fill;
        labelMobile.Location = new Point(12, 198);
        labelMobile.Margin = new Padding(0);
        labelMobile.Name = StringResources.hic(-1775917651);
        labelMobile.Padding = new Padding(0, 3, 0, 0);
        labelMobile.Size = new Size(60, 24);
        labelMobile.TabIndex = 57;
        labelMobile.Text = StringResources.hic(-1775802321);
        labelMobile.TextAlign = ContentAlignment.TopRight;
        tableLayoutPanel.SetColumnSpan(textBoxStreet, 3);
        textBoxStreet.Dock = DockStyle.Fill;
        textBoxStreet.Location = new Point(72, 54);
        textBoxStreet.Margin = new Padding(0, 0, 6, 0);
        textBoxStreet.MaxLength = 100;
        textBoxStreet.Name = StringResources.hic(-1775822589);
        textBoxStreet.Size = new Size(303, 23);
        textBoxStreet.TabIndex = 1;
        pictureBoxLogo.BackColor = Color.White;
        pictureBoxLogo.BorderStyle = BorderStyle.FixedSingle;
        pictureBoxLogo.Dock = DockStyle.Fill;
        pictureBoxLogo.Location = new Point(381, 30);
        pictureBoxLogo.Margin = new Padding(0);
        pictureBoxLogo.Name = StringResources.hic(-1775819394);
        tableLayoutPanel.SetRowSpan(pictureBoxLogo, 10);
        pictureBoxLogo.Size = new Size(306, 240);
        pictureBoxLogo.TabIndex = 48;
        pictureBoxLogo.TabStop = false;
        headerLogo.SetText(StringResources.hic(-1775917668));
        headerLogo.Dock = DockStyle.Fill;
        headerLogo.Location = new Point(381, 6);
        headerLogo.Margin = new Padding(0);
        headerLogo.Name = StringResources.hic(-1775893397);
        headerLogo.Size = new Size(306, 18);
        headerLogo.TabIndex = 49;
        headerLogo.TabStop = false;
        labelPostCode.AutoSize = true;
        labelPostCode.Dock = DockStyle.Fill;
        labelPostCode.Location = new Point(12, 78);
        labelPostCode.Margin = new Padding(0);
        labelPostCode.Name = StringResources.hic(-1775822387);
        labelPostCode.Padding = new Padding(0, 3, 0, 0);
        labelPostCode.Size = new Size(60, 24);
        labelPostCode.TabIndex = 33;
        labelPostCode.Text = StringResources.hic(-1775822402);
        labelPostCode.TextAlign = ContentAlignment.TopRight;
        textBoxPostCode.Dock = DockStyle.Fill;
        textBoxPostCode.Location = new Point(72, 78);
        textBoxPostCode.Margin = new Padding(0);
        textBoxPostCode.MaxLength = 10;
        textBoxPostCode.Name = StringResources.hic(-1775822536);
        textBoxPostCode.Size = new Size(100, 23);
        textBoxPostCode.TabIndex = 2;
        tableLayoutPanel.SetColumnSpan(textBoxRegistration, 4);
        textBoxRegistration.Dock = DockStyle.Fill;
        textBoxRegistration.Location = new Point(12, 330);
        textBoxRegistration.Margin = new Padding(0, 0, 6, 0);
        textBoxRegistration.MaxLength = 0;
        textBoxRegistration.Multiline = true;
        textBoxRegistration.Name = StringResources.hic(-1775917693);
        textBoxRegistration.ScrollBars = ScrollBars.Vertical;
        textBoxRegistration.Size = new Size(363, 48);
        textBoxRegistration.TabIndex = 12;
        labelCity.AutoSize = true;
        labelCity.Dock = DockStyle.Fill;
        labelCity.Location = new Point(172, 78);
        labelCity.Margin = new Padding(0);
        labelCity.Name = StringResources.hic(-1775822548);
        labelCity.Padding = new Padding(0, 3, 0, 0);
        labelCity.Size = new Size(40, 24);
        labelCity.TabIndex = 34;
        labelCity.Text = StringResources.hic(-1775822561);
        labelCity.TextAlign = ContentAlignment.TopRight;
        textBoxCity.Dock = DockStyle.Fill;
        textBoxCity.Location = new Point(212, 78);
        textBoxCity.Margin = new Padding(0, 0, 6, 0);
        textBoxCity.MaxLength = 100;
        textBoxCity.Name = StringResources.hic(-1775822538);
        textBoxCity.Size = new Size(163, 23);
        textBoxCity.TabIndex = 3;
        labelCountry.AutoSize = true;
        labelCountry.Dock = DockStyle.Fill;
        labelCountry.Location = new Point(12, 102);
        labelCountry.Margin = new Padding(0);
        labelCountry.Name = StringResources.hic(-1775822429);
        labelCountry.Padding = new Padding(0, 3, 0, 0);
        labelCountry.Size = new Size(60, 24);
        labelCountry.TabIndex = 35;
        labelCountry.Text = StringResources.hic(-1775822443);
        labelCountry.TextAlign = ContentAlignment.TopRight;
        tableLayoutPanel.SetColumnSpan(textBoxWeb, 3);
        textBoxWeb.Dock = DockStyle.Fill;
        textBoxWeb.Location = new Point(72, 270);
        textBoxWeb.Margin = new Padding(0, 0, 6, 0);
        textBoxWeb.MaxLength = 50;
        textBoxWeb.Name = StringResources.hic(-1775917955);
        textBoxWeb.Size = new Size(303, 23);
        textBoxWeb.TabIndex = 11;
        tableLayoutPanel.SetColumnSpan(textBoxCountry, 3);
        textBoxCountry.Dock = DockStyle.Fill;
        textBoxCountry.Location = new Point(72, 102);
        textBoxCountry.Margin = new Padding(0, 0, 6, 0);
        textBoxCountry.MaxLength = 50;
        textBoxCountry.Name = StringResources.hic(-1775822523);
        textBoxCountry.Size = new Size(303, 23);
        textBoxCountry.TabIndex = 4;
        labelWeb.AutoSize = true;
        labelWeb.Dock = DockStyle.Fill;
        labelWeb.Location = new Point(12, 270);
        labelWeb.Margin = new Padding(0);
        labelWeb.Name = StringResources.hic(-1775821445);
        labelWeb.Padding = new Padding(0, 3, 0, 0);
        labelWeb.Size = new Size(60, 24);
        labelWeb.TabIndex = 45;
        labelWeb.Text = StringResources.hic(-1775821460);
        labelWeb.TextAlign = ContentAlignment.TopRight;
        tableLayoutPanel.SetColumnSpan(textBoxEmail, 3);
        textBoxEmail.Dock = DockStyle.Fill;
        textBoxEmail.Location = new Point(72, 246);
        textBoxEmail.Margin = new Padding(0, 0, 6, 0);
        textBoxEmail.MaxLength = 50;
        textBoxEmail.Name = StringResources.hic(-1775917983);
        textBoxEmail.Size = new Size(303, 23);
        textBoxEmail.TabIndex = 10;
        labelIco.AutoSize = true;
        labelIco.Dock = DockStyle.Fill;
        labelIco.Location = new Point(12, 126);
        labelIco.Margin = new Padding(0);
        labelIco.Name = StringResources.hic(-1775821385);
        labelIco.Padding = new Padding(0, 3, 0, 0);
        labelIco.Size = new Size(60, 24);
        labelIco.TabIndex = 36;
        labelIco.Text = StringResources.hic(-1775817275);
        labelIco.TextAlign = ContentAlignment.TopRight;
        textBoxIco.Dock = DockStyle.Fill;
        textBoxIco.Location = new Point(72, 126);
        textBoxIco.Margin = new Padding(0);
        textBoxIco.MaxLength = 10;
        textBoxIco.Name = StringResources.hic(-1775823255);
        textBoxIco.Size = new Size(100, 23);
        textBoxIco.TabIndex = 5;
        labelEmail.AutoSize = true;
        labelEmail.Dock = DockStyle.Fill;
        labelEmail.Location = new Point(12, 246);
        labelEmail.Margin = new Padding(0);
        labelEmail.Name = StringResources.hic(-1775821473);
        labelEmail.Padding = new Padding(0, 3, 0, 0);
        labelEmail.Size = new Size(60, 24);
        labelEmail.TabIndex = 44;
        labelEmail.Text = StringResources.hic(-1775821490);
        labelEmail.TextAlign = ContentAlignment.TopRight;
        labelDic.AutoSize = true;
        labelDic.Dock = DockStyle.Fill;
        labelDic.Location = new Point(172, 126);
        labelDic.Margin = new Padding(0);
        labelDic.Name = StringResources.hic(-1775821359);
        labelDic.Padding = new Padding(0, 3, 0, 0);
        labelDic.Size = new Size(40, 24);
        labelDic.TabIndex = 37;
        labelDic.Text = StringResources.hic(-1775821374);
        labelDic.TextAlign = ContentAlignment.TopRight;
        tableLayoutPanel.SetColumnSpan(textBoxFax, 3);
        textBoxFax.Dock = DockStyle.Fill;
        textBoxFax.Location = new Point(72, 222);
        textBoxFax.Margin = new Padding(0, 0, 6, 0);
        textBoxFax.MaxLength = 30;
        textBoxFax.Name = StringResources.hic(-1775821532);
        textBoxFax.Size = new Size(303, 23);
        textBoxFax.TabIndex = 9;
        labelFax.AutoSize = true;
        labelFax.Dock = DockStyle.Fill;
        labelFax.Location = new Point(12, 222);
        labelFax.Margin = new Padding(0);
        labelFax.Name = StringResources.hic(-1775821517);
        labelFax.Padding = new Padding(0, 3, 0, 0);
        labelFax.Size = new Size(60, 24);
        labelFax.TabIndex = 43;
        labelFax.Text = StringResources.hic(-1775819296);
        labelFax.TextAlign = ContentAlignment.TopRight;
        textBoxDic.Dock = DockStyle.Fill;
        textBoxDic.Location = new Point(212, 126);
        textBoxDic.Margin = new Padding(0, 0, 6, 0);
        textBoxDic.MaxLength = 20;
        textBoxDic.Name = StringResources.hic(-1775821331);
        textBoxDic.Size = new Size(163, 23);
        textBoxDic.TabIndex = 6;
        labelPhone.AutoSize = true;
        labelPhone.Dock = DockStyle.Fill;
        labelPhone.Location = new Point(12, 174);
        labelPhone.Margin = new Padding(0);
        labelPhone.Name = StringResources.hic(-1775821544);
        labelPhone.Padding = new Padding(0, 3, 0, 0);
        labelPhone.Size = new Size(60, 24);
        labelPhone.TabIndex = 42;
        labelPhone.Text = StringResources.hic(-1775819266);
        labelPhone.TextAlign = ContentAlignment.TopRight;
        tableLayoutPanel.SetColumnSpan(textBoxPhone, 3);
        textBoxPhone.Dock = DockStyle.Fill;
        textBoxPhone.Location = new Point(72, 174);
        textBoxPhone.Margin = new Padding(0, 0, 6, 0);
        textBoxPhone.MaxLength = 30;
        textBoxPhone.Name = StringResources.hic(-1775821528);
        textBoxPhone.Size = new Size(303, 23);
        textBoxPhone.TabIndex = 7;
        this.AutoScaleDimensions = new SizeF(7f, 15f);
        this.AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(713, 605);
        this.Controls.Add(tabControl);
        this.Name = StringResources.hic(-1775917997);
        this.Text = StringResources.hic(-1775917997);
        Shown += new EventHandler(Form_Shown);
        this.Controls.SetChildIndex(tabControl, 0);
        tabControl.ResumeLayout(false);
        tabPageGeneral.ResumeLayout(false);
        tableLayoutPanel.ResumeLayout(false);
        tableLayoutPanel.PerformLayout();
        flowLayoutPanelLogo.ResumeLayout(false);
        flowLayoutPanelLogo.PerformLayout();
        ((ISupportInitialize)pictureBoxLogo).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
