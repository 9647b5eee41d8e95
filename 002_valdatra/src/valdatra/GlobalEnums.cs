/*
 * Named option sets used across the application: automatic action kinds, email client choice,
 * export targets, LocalDB version and several domain categories. Members without explicit values
 * are numbered from zero in declaration order, so reordering them changes their integer values.
 */
namespace valdatra
{

    internal enum AutomaticActionTypeEnum
    {
        Export,
        Import,
        PluginExport,
        PluginImport,
        PluginUniversal
    }

    internal enum EmailClientTypeEnum
    {
        MAPI,
        Outlook,
        Thunderbird
    }

    internal enum ExportTargetTypeEnum
    {
        Excel,
        Clipboard,
        CSV,
        XML
    }

    internal enum LocalDBVersionType
    {
        LocalDB2012 = 0,
        LocalDB2014OrHigher = 1   
    }

    internal enum UzivatelskePoleEntityTypeEnum
    {
        Zakazka,
        DokladGlobalni,
        Poptavka,
        Nabidka,
        Objednavka
    }

    internal enum VysledovkaPolozkaTypeEnum
    {
        Nakladova,
        Vynosova
    }

    internal enum ZakazkaZiskCalculateTypeEnum
    {
        Nabidky,
        Objednavky,
        Manualne
    }
}
