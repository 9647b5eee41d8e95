using System;
using valdatra;
using Xunit;

/// <summary>
/// Price arithmetic of the price list worked out by its own classes on prices held in memory:
/// price levels, currencies, sale price from cost and the discount calculator.
/// </summary>
public class PriceListTests
{
    private static MainApplication Application(bool vatPayer = true)
    {
        MainApplication application = new MainApplication();
        application.CurrentFirma = new Agenda(application);
        application.CurrentFirma.PlatceDPH = vatPayer;
        application.CurrentGlobalniNastaveni = new SalesDefaultsSettings(application);
        return application;
    }

    /// <summary>
    /// A level lowers the sale price by its discount, or raises the cost by its markup or to its
    /// margin; the list's rounding follows the change, and the other VAT side is derived unrounded.
    /// </summary>
    [Theory]
    [InlineData((int)CenovaHladinaTypZmenyTypeEnum.Sleva, (int)CenovaHladinaVychoziCenaTypeEnum.Prodejni, (int)CenaTypeEnum.SDPH, 10, "180", "217.8")]
    [InlineData((int)CenovaHladinaTypZmenyTypeEnum.ObchPrirazka, (int)CenovaHladinaVychoziCenaTypeEnum.Nakupni, (int)CenaTypeEnum.BezDPH, 25, "101", "122.21")]
    [InlineData((int)CenovaHladinaTypZmenyTypeEnum.FinMarze, (int)CenovaHladinaVychoziCenaTypeEnum.Nakupni, (int)CenaTypeEnum.BezDPH, 50, "161", "194.81")]
    public void PriceLevelChangesItsStartingPrice(int change, int start, int listType, int value, string net, string gross)
    {
        MainApplication application = Application();
        PriceListItem item = new PriceListItem(application);
        ProductPrice price = item.ZakladniCena;
        price.ProdejniCenaTyp = (CenaTypeEnum)listType;
        price.Zaokrouhleni = price.ProdejniCenaTyp == CenaTypeEnum.SDPH ? ZaokrouhleniTypeEnum.Desetiny : ZaokrouhleniTypeEnum.Jednotky;
        price.NakupniCenaBDPH = 80.40m;
        price.ProdejniCena = 242m;
        PriceLevelCard level = new PriceLevelCard(application) { CenHladina_ID = Guid.NewGuid(), ChangeType = (CenovaHladinaTypZmenyTypeEnum)change, VychoziCena = (CenovaHladinaVychoziCenaTypeEnum)start, HodnotaZmeny = value };
        PriceGroup group = new PriceGroup(application);
        group.CenoveHladiny.Add(level);

        decimal priceNet, priceGross;
        Assert.True(item.CalculatePriceLevel(price, 21m, level.CenHladina_ID, group, out priceNet, out priceGross));

        Assert.Equal(decimal.Parse(net, System.Globalization.CultureInfo.InvariantCulture), Math.Round(priceNet, 4));
        Assert.Equal(decimal.Parse(gross, System.Globalization.CultureInfo.InvariantCulture), Math.Round(priceGross, 4));
    }

    /// <summary>
    /// A currency without its own price row gets the base prices converted at the given rate per
    /// quantity; a currency with its row takes that row's prices as they stand.
    /// </summary>
    [Fact]
    public void PriceInACurrencyIsConvertedOnlyWithoutItsOwnRow()
    {
        PriceListItem item = new PriceListItem(Application());
        item.ZakladniCena.NakupniCenaBDPH = 250m;
        item.ZakladniCena.ProdejniCena = 500m;
        ProductPrice euro = new ProductPrice(item.BaseApplication) { KodMeny = "EUR", NakupniCenaBDPH = 9m, ProdejniCena = 19m };
        item.CenikoveCeny.Add(euro);
        decimal purchase, sale;
        CenaTypeEnum type;
        ZaokrouhleniTypeEnum rounding;
        Guid level = Guid.Empty;

        Assert.True(item.ResolvePriceForCurrency(out purchase, out sale, out type, out rounding, ref level, "USD", 100, 2000m));
        Assert.Equal(12.5m, purchase);
        Assert.Equal(25m, sale);

        Assert.True(item.ResolvePriceForCurrency(out purchase, out sale, out type, out rounding, ref level, "EUR", 1, 25m));
        Assert.Equal(9m, purchase);
        Assert.Equal(19m, sale);
    }

    /// <summary>
    /// With the margin mode the sale price is the cost over (100 - margin) per cent; a net price
    /// is rounded at once, and the markup is read back from it.
    /// </summary>
    [Fact]
    public void NetSalePriceComesFromCostAndMargin()
    {
        ProductPrice price = new ProductPrice(Application());
        price.ProdejniCenaTyp = CenaTypeEnum.BezDPH;
        price.Zaokrouhleni = ZaokrouhleniTypeEnum.Desetiny;
        price.NakupniCenaBDPH = 80.04m;

        price.ComputeSalePrice(21m, 0m, 20m, true, AutoPrepocetCenikovaCenaTypeEnum.FinMarze);

        // 80.04 / 0.8 = 100.05, rounded away from zero to tenths.
        Assert.Equal(100.1m, price.ProdejniCena);
        Assert.Equal(25.06m, Math.Round(price.GetMarkupPercent(21m), 2));
    }

    /// <summary>
    /// The discount calculator works out the new price from the percentage, rounded to the price's
    /// decimals, and the percentage (to two places) back from a typed new price.
    /// </summary>
    [Fact]
    public void DiscountCalculatorWorksBothWays()
    {
        PriceDiscount discount = new PriceDiscount(Application());
        discount.OriginalPrice = 200m;
        discount.DecimalDigits = 0;
        discount.PercentageValue = 15.3m;
        discount.CalculateNewPrice();
        Assert.Equal(169m, discount.NewPrice);

        discount.NewPrice = 133.33m;
        discount.CalculatePercentageFromPrices();
        Assert.Equal(33.34m, discount.PercentageValue);
    }
}
