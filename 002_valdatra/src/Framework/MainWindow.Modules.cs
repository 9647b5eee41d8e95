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
