namespace valdatra
{
    /// <summary>
    /// Kind of document a numbering series is for (column enumDruhCislaDokladu of the series);
    /// the payment type card offers only the series of issued and issued proforma invoices.
    /// </summary>
    internal enum DruhCislaDokladuEnum
    {
        FakturaVystavena,
        FakturaProformaVystavena
    }
}
