namespace valdatra
{
    /// <summary>
    /// Stock slips raised against an order; a job order's profit from orders sums them.
    /// </summary>
    internal enum ObjednavkakTypeEnum
    {
        VydejkaNaObjednavku,
        PrijemkaNaObjednavku
    }
}
