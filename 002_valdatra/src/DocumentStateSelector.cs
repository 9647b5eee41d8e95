/*
 * Fills an owner-drawn combo box with the states of one document type, translates between state
 * enum values and combo indexes, and raises a change event when the user picks another state.
 * SetDocumentType must run first, because it stores the type in fint_typdok and adds the items.
 * SelectState and GetSelectedState both branch on that type, and their index tables must match the
 * order in which SetDocumentType adds the items. On each selection change the handler first works
 * out CurrentBackColor from the selected item's GetCount() value and then invokes EVNTchanged.
 * Callers read CurrentBackColor and CurrentCaption; the control does not apply them to itself.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using valdatra;
using DevExpress.Xpo;

internal sealed partial class DocumentStateSelector : UserControl
{
    /// <summary>
    /// Chooses which item list and which index mapping the other methods use; it is set only in
    /// SetDocumentType.
    /// </summary>
    private ObjRalsalioPopDokladTypeEnum fint_typdok;
    /// <summary>
    /// Invocation list for selection changes. The constructor adds an empty handler, so the field
    /// is not null when jcbStav_SelectedIndexChanged invokes it.
    /// </summary>
    private EventHandler EVNTchanged;
    /// <summary>
    /// Stays at its default value until a selection change runs ModifyStavData.
    /// </summary>
    private Color fclr_CurrentBackColor;
    private string fstr_CurrentCaption;
    public DocumentStateSelector()
    {
        InitializeComponent();
        // This no-op subscription keeps EVNTchanged non-null, so the change handler can invoke it
        // without a null check. Dispose removes it again.
        AddSelectionChanged(new EventHandler(DocumentStateSelector_ChangedByEvent));
    }
    public void AddSelectionChanged(EventHandler value)
    {
        // Lock-free add: build a combined delegate from the snapshot and store it only if the
        // field still holds that snapshot. If another thread changed the field in the meantime,
        // retry with the new value, so concurrent subscribers do not overwrite each other.
        EventHandler handler = EVNTchanged;
        EventHandler handler2;
        do {
            handler2 = handler;
            EventHandler handler3 = (EventHandler)Delegate.Combine(handler2, value);
            handler = System.Threading.Interlocked.CompareExchange(ref EVNTchanged, handler3, handler2);
        } while (handler != handler2);
    }
    public void RemoveSelectionChanged(EventHandler value)
    {
        // Same compare-and-swap loop as AddSelectionChanged. Removing a handler that is not in the
        // list leaves the list unchanged, and removing the last one sets the field to null.
        EventHandler handler = EVNTchanged;
        EventHandler handler2;
        do {
            handler2 = handler;
            EventHandler handler3 = (EventHandler)Delegate.Remove(handler2, value);
            handler = System.Threading.Interlocked.CompareExchange(ref EVNTchanged, handler3, handler2);
        } while (handler != handler2);
    }
    public Color CurrentBackColor
    {
        get
        {
            return fclr_CurrentBackColor;
        }
        private set
        {
            fclr_CurrentBackColor = value;
        }
    }
    /// <summary>
    /// Set from a resource string for each of the three known document types; for any other type it
    /// keeps its previous value.
    /// </summary>
    public string CurrentCaption
    {
        get
        {
            return fstr_CurrentCaption;
        }
        private set
        {
            fstr_CurrentCaption = value;
        }
    }
    public void SetDocumentType(ObjRalsalioPopDokladTypeEnum p_typdok)
    {
        fint_typdok = p_typdok;
        // The style is set before the type check, so it changes even for a type that adds no
        // items.
        jcbStav.DropDownStyle = ComboBoxStyle.DropDownList;
        switch (fint_typdok) {
        // Unknown document types leave the list empty and the caption unchanged.
        default:
            return;
        case ObjRalsalioPopDokladTypeEnum.Poptavka:
            CurrentCaption = valdatra.Resource1.PopInfoStavControl_poptavka_stavy_;
            // The second NamedCounter argument is the value ModifyStavData later reads through
            // GetCount() to pick a colour. States can share a value, for example Zamitnuta and
            // Stornovana both use 4, which gives red.
            jcbStav.SetImageList(imglst28);
            // Items are appended to whatever the list already holds. The index tables in
            // SelectState and GetSelectedState assume this runs once on an empty list: here
            // Prijata is index 0, Neuplna 1, Prevzata 2, Zamitnuta 3, Stornovana 4.
            jcbStav.Items.Add(new NamedCounter((SettingsContainer.DatabaseSettings.GetStateName(fint_typdok, ObjRalsalioPopStavTypeEnum.Prijata)), 0));
            jcbStav.Items.Add(new NamedCounter((SettingsContainer.DatabaseSettings.GetStateName(fint_typdok, ObjRalsalioPopStavTypeEnum.Neuplna)), 2));
            jcbStav.Items.Add(new NamedCounter((SettingsContainer.DatabaseSettings.GetStateName(fint_typdok, ObjRalsalioPopStavTypeEnum.Prevzata)), 1));
            jcbStav.Items.Add(new NamedCounter((SettingsContainer.DatabaseSettings.GetStateName(fint_typdok, ObjRalsalioPopStavTypeEnum.Zamitnuta)), 4));
            jcbStav.Items.Add(new NamedCounter((SettingsContainer.DatabaseSettings.GetStateName(fint_typdok, ObjRalsalioPopStavTypeEnum.Stornovana)), 4));
            break;
        case ObjRalsalioPopDokladTypeEnum.Nabidka:
            CurrentCaption = valdatra.Resource1.PopInfoStavControl_nabidka_stavy_;
            jcbStav.SetImageList(imglst28);
            jcbStav.Items.Add(new NamedCounter((SettingsContainer.DatabaseSettings.GetStateName(fint_typdok, ObjRalsalioPopStavTypeEnum.Rozpracovana)), 0));
            jcbStav.Items.Add(new NamedCounter((SettingsContainer.DatabaseSettings.GetStateName(fint_typdok, ObjRalsalioPopStavTypeEnum.Odeslana)), 1));
            jcbStav.Items.Add(new NamedCounter((SettingsContainer.DatabaseSettings.GetStateName(fint_typdok, ObjRalsalioPopStavTypeEnum.Korekce)), 2));
            jcbStav.Items.Add(new NamedCounter((SettingsContainer.DatabaseSettings.GetStateName(fint_typdok, ObjRalsalioPopStavTypeEnum.Uzavrena)), 3));
            jcbStav.Items.Add(new NamedCounter((SettingsContainer.DatabaseSettings.GetStateName(fint_typdok, ObjRalsalioPopStavTypeEnum.BezReakce)), 4));
            jcbStav.Items.Add(new NamedCounter((SettingsContainer.DatabaseSettings.GetStateName(fint_typdok, ObjRalsalioPopStavTypeEnum.Zamitnuta)), 4));
            jcbStav.Items.Add(new NamedCounter((SettingsContainer.DatabaseSettings.GetStateName(fint_typdok, ObjRalsalioPopStavTypeEnum.Stornovana)), 4));
            // ZvolenaJinaVarianta uses value 5, which ModifyStavData maps to gray, and sits at
            // index 7 of this type's list.
            jcbStav.Items.Add(new NamedCounter((SettingsContainer.DatabaseSettings.GetStateName(fint_typdok, ObjRalsalioPopStavTypeEnum.ZvolenaJinaVarianta)), 5));
            break;
        case ObjRalsalioPopDokladTypeEnum.Objednavka:
            CurrentCaption = valdatra.Resource1.PopInfoStavControl_objednavka_stavy_;
            jcbStav.SetImageList(imglst28);
            jcbStav.Items.Add(new NamedCounter((SettingsContainer.DatabaseSettings.GetStateName(fint_typdok, ObjRalsalioPopStavTypeEnum.Prijata)), 0));
            jcbStav.Items.Add(new NamedCounter((SettingsContainer.DatabaseSettings.GetStateName(fint_typdok, ObjRalsalioPopStavTypeEnum.Neuplna)), 2));
            jcbStav.Items.Add(new NamedCounter((SettingsContainer.DatabaseSettings.GetStateName(fint_typdok, ObjRalsalioPopStavTypeEnum.Potvrzena)), 1));
            jcbStav.Items.Add(new NamedCounter((SettingsContainer.DatabaseSettings.GetStateName(fint_typdok, ObjRalsalioPopStavTypeEnum.VyrizujeSe)), 1));
            // CastecneVyrizena is the only state with value 6, so selecting it in an order yields
            // the custom RGB colour in ModifyStavData.
            jcbStav.Items.Add(new NamedCounter((SettingsContainer.DatabaseSettings.GetStateName(fint_typdok, ObjRalsalioPopStavTypeEnum.CastecneVyrizena)), 6));
            jcbStav.Items.Add(new NamedCounter((SettingsContainer.DatabaseSettings.GetStateName(fint_typdok, ObjRalsalioPopStavTypeEnum.Vyrizena)), 3));
            jcbStav.Items.Add(new NamedCounter((SettingsContainer.DatabaseSettings.GetStateName(fint_typdok, ObjRalsalioPopStavTypeEnum.Zamitnuta)), 4));
            jcbStav.Items.Add(new NamedCounter((SettingsContainer.DatabaseSettings.GetStateName(fint_typdok, ObjRalsalioPopStavTypeEnum.Stornovana)), 4));
            break;
        }
    }
    /// <summary>
    /// Turns a state into the position SetDocumentType gave it. A state that is not in the current
    /// type's list, such as ZvolenaJinaVarianta for Poptavka, falls back to index 0.
    /// </summary>
    public void SelectState(ObjRalsalioPopStavTypeEnum p_stav)
    {
        int i_index = 0;
        switch (fint_typdok) {
        default:
            break;
        case ObjRalsalioPopDokladTypeEnum.Poptavka:
            // Each index below must match the order of the items added for Poptavka in
            // SetDocumentType. Changing one side without the other selects the wrong state.
            ObjRalsalioPopStavTypeEnum r1 = p_stav;
            switch (r1) {
                case  ObjRalsalioPopStavTypeEnum.ZvolenaJinaVarianta:
                {
                    break;
                }
                default:
                {
                    break;
                }
                case  ObjRalsalioPopStavTypeEnum.Prijata:
                {
                    i_index = 0;
                    break;
                }
                case  ObjRalsalioPopStavTypeEnum.Neuplna:
                {
                    i_index = 1;
                    break;
                }
                case  ObjRalsalioPopStavTypeEnum.Prevzata:
                {
                    i_index = 2;
                    break;
                }
                case  ObjRalsalioPopStavTypeEnum.Zamitnuta:
                {
                    i_index = 3;
                    break;
                }
                case  ObjRalsalioPopStavTypeEnum.Stornovana:
                {
                    i_index = 4;
                    break;
                }
            }
            break;
        case ObjRalsalioPopDokladTypeEnum.Nabidka:
            ObjRalsalioPopStavTypeEnum r2 = p_stav;
            switch (r2) {
                case  ObjRalsalioPopStavTypeEnum.Rozpracovana:
                {
                    i_index = 0;
                    break;
                }
                case  ObjRalsalioPopStavTypeEnum.Odeslana:
                {
                    i_index = 1;
                    break;
                }
                case  ObjRalsalioPopStavTypeEnum.Korekce:
                {
                    i_index = 2;
                    break;
                }
                case  ObjRalsalioPopStavTypeEnum.Uzavrena:
                {
                    i_index = 3;
                    break;
                }
                case  ObjRalsalioPopStavTypeEnum.BezReakce:
                {
                    i_index = 4;
                    break;
                }
                case  ObjRalsalioPopStavTypeEnum.Zamitnuta:
                {
                    i_index = 5;
                    break;
                }
                case  ObjRalsalioPopStavTypeEnum.Stornovana:
                {
                    i_index = 6;
                    break;
                }
                case  ObjRalsalioPopStavTypeEnum.ZvolenaJinaVarianta:
                {
                    i_index = 7;
                    break;
                }
            }
            break;
        case ObjRalsalioPopDokladTypeEnum.Objednavka:
            ObjRalsalioPopStavTypeEnum r3 = p_stav;
            switch (r3) {
                case  ObjRalsalioPopStavTypeEnum.Prijata:
                {
                    i_index = 0;
                    break;
                }
                case  ObjRalsalioPopStavTypeEnum.Neuplna:
                {
                    i_index = 1;
                    break;
                }
                case  ObjRalsalioPopStavTypeEnum.Potvrzena:
                {
                    i_index = 2;
                    break;
                }
                case  ObjRalsalioPopStavTypeEnum.VyrizujeSe:
                {
                    i_index = 3;
                    break;
                }
                case  ObjRalsalioPopStavTypeEnum.CastecneVyrizena:
                {
                    i_index = 4;
                    break;
                }
                case  ObjRalsalioPopStavTypeEnum.Vyrizena:
                {
                    i_index = 5;
                    break;
                }
                case  ObjRalsalioPopStavTypeEnum.Zamitnuta:
                {
                    i_index = 6;
                    break;
                }
                case  ObjRalsalioPopStavTypeEnum.Stornovana:
                {
                    i_index = 7;
                    break;
                }
            }
            break;
        }
        // Setting SelectedIndex raises SelectedIndexChanged, and so the colour update and
        // EVNTchanged, whenever the index actually changes. With an empty list, index 0 is out of
        // range, so SetDocumentType must already have filled it.
        jcbStav.SelectedIndex = i_index;
    }
    /// <summary>
    /// Reverse of SelectState: reads the combo index and returns the state stored at that position
    /// for the current document type.
    /// </summary>
    public ObjRalsalioPopStavTypeEnum GetSelectedState()
    {
        int r2;
        switch (fint_typdok) {
            default:
            {
                break;
            }
            case  ObjRalsalioPopDokladTypeEnum.Poptavka:
            {
                r2 = jcbStav.SelectedIndex;
                switch (r2) {
                    default:
                    {
                        break;
                    }
                    case  0:
                    {
                        return ObjRalsalioPopStavTypeEnum.Prijata;
                    }
                    case  1:
                    {
                        return ObjRalsalioPopStavTypeEnum.Neuplna;
                    }
                    case  2:
                    {
                        return ObjRalsalioPopStavTypeEnum.Prevzata;
                    }
                    case  3:
                    {
                        return ObjRalsalioPopStavTypeEnum.Zamitnuta;
                    }
                    case  4:
                    {
                        return ObjRalsalioPopStavTypeEnum.Stornovana;
                    }
                }
                break;
            }
            case  ObjRalsalioPopDokladTypeEnum.Nabidka:
            {
                int r3 = jcbStav.SelectedIndex;
                switch (r3) {
                    default:
                    {
                        break;
                    }
                    case  0:
                    {
                        return ObjRalsalioPopStavTypeEnum.Rozpracovana;
                    }
                    case  1:
                    {
                        return ObjRalsalioPopStavTypeEnum.Odeslana;
                    }
                    case  2:
                    {
                        return ObjRalsalioPopStavTypeEnum.Korekce;
                    }
                    case  3:
                    {
                        return ObjRalsalioPopStavTypeEnum.Uzavrena;
                    }
                    case  4:
                    {
                        return ObjRalsalioPopStavTypeEnum.BezReakce;
                    }
                    case  5:
                    {
                        return ObjRalsalioPopStavTypeEnum.Zamitnuta;
                    }
                    case  6:
                    {
                        return ObjRalsalioPopStavTypeEnum.Stornovana;
                    }
                    case  7:
                    {
                        return ObjRalsalioPopStavTypeEnum.ZvolenaJinaVarianta;
                    }
                }
                break;
            }
            case  ObjRalsalioPopDokladTypeEnum.Objednavka:
            {
                switch (jcbStav.SelectedIndex) {
                    case  0:
                    {
                        return ObjRalsalioPopStavTypeEnum.Prijata;
                    }
                    case  1:
                    {
                        return ObjRalsalioPopStavTypeEnum.Neuplna;
                    }
                    case  2:
                    {
                        return ObjRalsalioPopStavTypeEnum.Potvrzena;
                    }
                    case  3:
                    {
                        return ObjRalsalioPopStavTypeEnum.VyrizujeSe;
                    }
                    case  4:
                    {
                        return ObjRalsalioPopStavTypeEnum.CastecneVyrizena;
                    }
                    case  5:
                    {
                        return ObjRalsalioPopStavTypeEnum.Vyrizena;
                    }
                    case  6:
                    {
                        return ObjRalsalioPopStavTypeEnum.Zamitnuta;
                    }
                    case  7:
                    {
                        return ObjRalsalioPopStavTypeEnum.Stornovana;
                    }
                }
                break;
            }
        }
        // Reached for an unknown document type or an index with no entry, such as -1 when nothing
        // is selected. BezReakce is returned even though Poptavka and Objednavka lists do not
        // contain it.
        return ObjRalsalioPopStavTypeEnum.BezReakce;
    }
    private void jcbStav_SelectedIndexChanged(object sender, EventArgs e)
    {
        // The colour is updated before the event fires, so handlers that read CurrentBackColor see
        // the value for the new selection.
        ModifyStavData();
        // Handlers receive this control as sender and null event arguments.
        EVNTchanged(this, null);
    }
    private void ModifyStavData()
    {
        Color r1 = Color.SteelBlue;
        NamedCounter r2 = (NamedCounter)jcbStav.SelectedItem;
        // Maps the selected item's group value to a colour. For example, Objednavka's Vyrizena was
        // added with 3, so selecting it gives Green. Values outside 0 to 6 keep the SteelBlue
        // starting value.
        switch (r2.GetCount()) {
            default:
            {
                break;
            }
            case  0:
            {
                r1 = Color.SteelBlue;
                break;
            }
            case  1:
            {
                r1 = Color.Black;
                break;
            }
            case  2:
            {
                r1 = Color.Purple;
                break;
            }
            case  3:
            {
                r1 = Color.Green;
                break;
            }
            case  4:
            {
                r1 = Color.Red;
                break;
            }
            case  5:
            {
                r1 = Color.Gray;
                break;
            }
            case  6:
            {
                r1 = Color.FromArgb(248, 152, 23);
                break;
            }
        }
        CurrentBackColor = r1;
    }
    /// <summary>
    /// Empty on purpose-free grounds of the code: it only exists so the constructor can subscribe
    /// something to EVNTchanged.
    /// </summary>
    private void DocumentStateSelector_ChangedByEvent(object sender, EventArgs e)
    {
    }
}
