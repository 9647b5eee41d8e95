/// <summary>
/// The order (Objednavka), a commercial document like the inquiry and the offer.
/// </summary>
internal sealed class StateRelay : CommercialDocument
{
    public StateRelay(MainApplication application)
        : base(application, "Objednavka", "Objednavka", ObjRalsalioPopDokladTypeEnum.Objednavka)
    {
    }
}
