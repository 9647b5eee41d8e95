namespace valdatra
{
    /// <summary>
    /// Document types of the agenda's document table that a job order sums and dates: offers
    /// received and issued, and purchase returns (issue slips).
    /// </summary>
    internal enum DokladyTypeEnum
    {
        NabidkaPrijata,
        NabidkaVydana,
        NakupVratkaVydejka
    }
}
