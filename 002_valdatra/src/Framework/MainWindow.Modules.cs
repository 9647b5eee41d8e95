using System.Windows.Forms;
using valdatra;

/// <summary>
/// Moduly hlavniho okna: kazda hodnota ProgramModuleEnum otevre v obsahovem panelu svuj seznam.
/// </summary>
internal sealed partial class MainWindow
{
    /// <summary>
    /// List module of each program module; a value without an entry opens nothing. Modules that
    /// open other modules get OpenModule as their callback.
    /// </summary>
    private ObjectListForm CreateListModule(ProgramModuleEnum module)
    {
        switch (module)
        {
            case ProgramModuleEnum.Adresar:
                AddressListModule addresses = new AddressListModule(BaseApplication);
                addresses.OpenModule = OpenModule;
                addresses.CanUseOpenModule = true;
                return addresses;
            case ProgramModuleEnum.Cenik:
                return new PriceListModule(BaseApplication);
            case ProgramModuleEnum.Poptavky:
                AgendaList2 inquiries = new AgendaList2(BaseApplication);
                inquiries.OpenModule = OpenModule;
                return inquiries;
            case ProgramModuleEnum.Nabidky:
                AgendaListModule3 offers = new AgendaListModule3(BaseApplication);
                offers.OpenModule = OpenModule;
                return offers;
            case ProgramModuleEnum.Objednavky:
                return new OrderSelector(BaseApplication);
            case ProgramModuleEnum.Zakazky:
                return new FallbackActionObject(BaseApplication);
            case ProgramModuleEnum.KontaktniOsoby:
                AgendaModule contacts = new AgendaModule(BaseApplication);
                contacts.OpenModule = OpenModule;
                contacts.CanUseOpenModule = true;
                return contacts;
            case ProgramModuleEnum.KurzovniListek:
                return new AgendaListModule4(BaseApplication);
            case ProgramModuleEnum.BankovniUcty:
                return new AgendaList(BaseApplication);
            case ProgramModuleEnum.SeznamAgend:
                return new AgendaListModule(BaseApplication);
            case ProgramModuleEnum.SeznamCiselnychRad:
                return new AgendaItemListModule(BaseApplication);
            case ProgramModuleEnum.SeznamUzivatelu:
                return new InquiryTemplateList(BaseApplication);
            case ProgramModuleEnum.AutomatickeAkce:
                return new FreeTextListView(BaseApplication);
        }
        return null;
    }

    partial void OpenListModule(ProgramModuleEnum module, ref IModule listModule)
    {
        ObjectListForm list = CreateListModule(module);
        if (list == null)
            return;
        CloseModule();
        if (!list.Open(contentPanel))
        {
            if (!string.IsNullOrEmpty(list.ErrorMessage))
                BaseApplication.ShowErrorMessage(list.ErrorMessage);
            list.Dispose();
            return;
        }
        listModule = list;
    }

    partial void OpenSettings()
    {
        CloseModule();
        ModuleHost2 host = new ModuleHost2(BaseApplication);
        host.OpenModule = OpenModule;
        host.ShowInContainer(contentPanel);
        activeModule = host;
    }

    partial void OpenInfo()
    {
        CloseModule();
        ModuleHost host = new ModuleHost(BaseApplication);
        host.ShowInContainer(contentPanel);
        activeModule = host;
    }

    partial void SetHostCaptions()
    {
        using (ModuleHost2 host = new ModuleHost2(BaseApplication))
            settingsButton.Text = host.ModuleCaption;
        using (ModuleHost host = new ModuleHost(BaseApplication))
            infoButton.Text = host.ModuleCaption;
    }
}
