/*
 * Recomputes a commercial document's totals from its item list and merges another stored document
 * into this one. RecalculateTotals walks the items in GetItemOrder order. It sums prices into
 * per-rate buckets and into per-heading rows of RozpisNadpisovychPolozekTable. It then rounds the
 * gross total, spreads the rounding difference by RozpZaokrouhleni, derives tax, profit and
 * discount, converts the totals with ConvertCurrency and sets the payment amounts.
 * GetDominantVatRate, ComputeRoundedPercent and Difference serve that second half and read the
 * buckets the loop has just filled. ImportDocument loads a source document by type, copies its
 * items and, for a linked import, fills this document's empty fields and records the source in
 * InformacniVazby and SeznamPrevzatychDokladuTable.
 */
using System;
using System.Collections.Generic;
using DevExpress.Xpo;
using System.Linq;
using System.Data;

    internal partial class CommercialDocument : BusinessObject
    {
        public void RecalculateTotals()
        {
            // Every accumulated total is reset first because the loop below only adds with +=, so
            // a field left out here would grow on each recalculation.
            NakupniCenaBDPHCelkem = 0;
            ProdejniCenaBDPHCelkemPredSlevou = 0;
            ProdejniCenaSDPHCelkemPredSlevou = 0;
            VyseSlevyBDPHCelkem = 0;
            VyseSlevySDPHCelkem = 0;
            ZiskCelkem = 0;

            Celkem_NulovaSazba = 0;

            CelkemBDPH_SnizenaSazba = 0;
            CelkemBDPH_ZakladniSazba = 0;
            CelkemBDPH_Dalsi1Sazba = 0;

            CelkemDPH_SnizenaSazba = 0;
            CelkemDPH_ZakladniSazba = 0;
            CelkemDPH_Dalsi1Sazba = 0;

            CelkemSDPH_SnizenaSazba = 0;
            CelkemSDPH_ZakladniSazba = 0;
            CelkemSDPH_Dalsi1Sazba = 0;

            CelkemBDPH = 0;
            CelkemSDPH = 0;

            NakupniCenaBDPHCelkem_DM = 0;
            ProdejniCenaBDPHCelkemPredSlevou_DM = 0;
            ProdejniCenaSDPHCelkemPredSlevou_DM = 0;
            VyseSlevyBDPHCelkem_DM = 0;
            VyseSlevySDPHCelkem_DM = 0;
            ZiskCelkem_DM = 0;

            Celkem_NulovaSazba_DM = 0;

            CelkemBDPH_SnizenaSazba_DM = 0;
            CelkemBDPH_ZakladniSazba_DM = 0;
            CelkemBDPH_Dalsi1Sazba_DM = 0;

            CelkemDPH_SnizenaSazba_DM = 0;
            CelkemDPH_ZakladniSazba_DM = 0;
            CelkemDPH_Dalsi1Sazba_DM = 0;

            CelkemSDPH_SnizenaSazba_DM = 0;
            CelkemSDPH_ZakladniSazba_DM = 0;
            CelkemSDPH_Dalsi1Sazba_DM = 0;

            CelkemBDPH_DM = 0;
            CelkemSDPH_DM = 0;

            // PlatbaCelkem is cleared only for a percentage payment, where it is recomputed at the
            // end; otherwise the stored amount is kept and used as entered when PlatbaZbyvaUhradit
            // is derived.
            if (PlatbaPodleProcent)
            {
                PlatbaCelkem = 0;
            }
            PlatbaZbyvaUhradit = 0;

            // These local pre-discount sums per rate are combined after the loop; the zero-rate
            // sum prodejCenaBDPH feeds both the net and the gross pre-discount totals, since
            // zero-rate items are tracked by net value only.
            decimal prodejCenaBDPH = 0;
            decimal prodejCenaBDPHzakl = 0;
            decimal prodejCenaBDPHsniz = 0;
            decimal prodejCenaBDPHdalsi1 = 0;
            decimal prodejCenaSDPH = 0;
            decimal prodejCenaSDPHzakl = 0;
            decimal prodejCenaSDPHsniz = 0;
            decimal prodejCenaSDPHdalsi1 = 0;
            // Set when any priced item has a nonzero Sleva; if it stays false, the two discount
            // totals remain at the zero set above.
            bool existujeSleva = false;

            ObsahujeVolitelnouPolozku = false;
            NeexistujiciSazbaDPHNaPolozkach = false;
            // The heading breakdown is rebuilt on every call; AcceptChanges right after Clear
            // leaves the table with no pending changes before the new rows are added.
            RozpisNadpisovychPolozekTable.Rows.Clear();
            RozpisNadpisovychPolozekTable.AcceptChanges();

            // Holds the most recent heading row; priced items add into it until the next heading
            // replaces it, and items before the first heading leave it null and go into no row.
            DataRow rdvp = null;

            // GetItemOrder decides the processing order and so also decides which heading each
            // priced item is counted under.
            List<OfferItem> polozky = Polozky.OrderBy(GetItemOrder).ToList();
            foreach (OfferItem p in polozky)
            {
                // Optional items are checked first, so an optional item of any type, heading
                // included, only sets the flag and adds to no total or heading row; text items
                // fall into an empty branch and are skipped too.
                if (p.Volitelna)
                {
                    ObsahujeVolitelnouPolozku = true;
                }
                else if (p.TypPolozky == ObjRalsalioPopPolozkaTypeEnum.Textova)
                {
                }
                else if (p.TypPolozky == ObjRalsalioPopPolozkaTypeEnum.Nadpisova)
                {
                    // Each heading opens a new row holding its ID and Popis, with all twelve sum
                    // columns set to 0 so the additions below start from zero.
                    rdvp = RozpisNadpisovychPolozekTable.NewRow();
                    rdvp[StringResources.hic(-1775816048)] = p.ID;
                    rdvp[StringResources.hic(-1775796994)] = p.Popis;
                    rdvp[StringResources.hic(-1775797090)] = 0;
                    rdvp[StringResources.hic(-1775803628)] = 0;
                    rdvp[StringResources.hic(-1775968464)] = 0;
                    rdvp[StringResources.hic(-1775797087)] = 0;
                    rdvp[StringResources.hic(-1775968491)] = 0;
                    rdvp[StringResources.hic(-1775968268)] = 0;
                    rdvp[StringResources.hic(-1775968300)] = 0;
                    rdvp[StringResources.hic(-1775968332)] = 0;
                    rdvp[StringResources.hic(-1775968352)] = 0;
                    rdvp[StringResources.hic(-1775968373)] = 0;
                    rdvp[StringResources.hic(-1775968686)] = 0;
                    rdvp[StringResources.hic(-1775968712)] = 0;
                    RozpisNadpisovychPolozekTable.Rows.Add(rdvp);
                }
                else
                {
                    // Every item that is neither optional, text nor heading counts as priced; its
                    // purchase price always counts, and its sales prices go to the bucket whose
                    // rate equals its VatRate.
                    if (p.Sleva != 0)
                    {
                        existujeSleva = true;
                    }

                    // The purchase total includes the item whatever its rate, even when the rate
                    // matches none of the buckets below.
                    NakupniCenaBDPHCelkem += p.NakupniCenaBDPHCelkem;

                    // Zero-rate items add only their net price, which later serves as both net and
                    // gross: an item of 100 at rate 0 adds 100 to Celkem_NulovaSazba and thus 100
                    // to both CelkemBDPH and CelkemSDPH.
                    if (p.VatRate == 0)
                    {
                        Celkem_NulovaSazba += p.ProdejniCenaBDPHCelkem;
                        prodejCenaBDPH += p.ProdejniCenaBDPHCelkemPredSlevou;
                    }
                    else if (p.VatRate == SazbaDPHSnizena)
                    {
                        CelkemBDPH_SnizenaSazba += p.ProdejniCenaBDPHCelkem;
                        CelkemSDPH_SnizenaSazba += p.ProdejniCenaSDPHCelkem;
                        prodejCenaBDPHsniz += p.ProdejniCenaBDPHCelkemPredSlevou;
                        prodejCenaSDPHsniz += p.ProdejniCenaSDPHCelkemPredSlevou;
                    }
                    else if (p.VatRate == SazbaDPHZakladni)
                    {
                        CelkemBDPH_ZakladniSazba += p.ProdejniCenaBDPHCelkem;
                        CelkemSDPH_ZakladniSazba += p.ProdejniCenaSDPHCelkem;
                        prodejCenaBDPHzakl += p.ProdejniCenaBDPHCelkemPredSlevou;
                        prodejCenaSDPHzakl += p.ProdejniCenaSDPHCelkemPredSlevou;
                    }
                    else if (p.VatRate == SazbaDPHDalsi1)
                    {
                        CelkemBDPH_Dalsi1Sazba += p.ProdejniCenaBDPHCelkem;
                        CelkemSDPH_Dalsi1Sazba += p.ProdejniCenaSDPHCelkem;
                        prodejCenaBDPHdalsi1 += p.ProdejniCenaBDPHCelkemPredSlevou;
                        prodejCenaSDPHdalsi1 += p.ProdejniCenaSDPHCelkemPredSlevou;
                    }
                    else
                    {
                        // A rate equal to none of the document's three rates and not zero adds no
                        // sales price anywhere and only raises this flag.
                        NeexistujiciSazbaDPHNaPolozkach = true;
                    }

                    if (rdvp != null)
                    {
                        // BeginEdit groups the twelve updates, and the row's AcceptChanges ends
                        // the edit and commits them.
                        rdvp.BeginEdit();
                        // Each sum column is read, unboxed with (decimal) and written back; the
                        // unboxing needs these columns to be typed decimal so the int 0 stored at
                        // creation was converted. Unlike the document totals, the heading _DM
                        // columns sum the items' own _DM values.
                        rdvp[StringResources.hic(-1775797090)] = (decimal)rdvp[StringResources.hic(-1775797090)] + p.NakupniCenaBDPHCelkem;
                        rdvp[StringResources.hic(-1775803628)] = (decimal)rdvp[StringResources.hic(-1775803628)] + p.ProdejniCenaBDPHCelkem;
                        rdvp[StringResources.hic(-1775968464)] = (decimal)rdvp[StringResources.hic(-1775968464)] + p.ProdejniCenaSDPHCelkem;
                        rdvp[StringResources.hic(-1775797087)] = (decimal)rdvp[StringResources.hic(-1775797087)] + p.ZiskCelkem;
                        rdvp[StringResources.hic(-1775968491)] = (decimal)rdvp[StringResources.hic(-1775968491)] + p.NakupniCenaBDPHCelkem_DM;
                        rdvp[StringResources.hic(-1775968268)] = (decimal)rdvp[StringResources.hic(-1775968268)] + p.ProdejniCenaBDPHCelkem_DM;
                        rdvp[StringResources.hic(-1775968300)] = (decimal)rdvp[StringResources.hic(-1775968300)] + p.ProdejniCenaSDPHCelkem_DM;
                        rdvp[StringResources.hic(-1775968332)] = (decimal)rdvp[StringResources.hic(-1775968332)] + p.ZiskCelkem_DM;
                        rdvp[StringResources.hic(-1775968352)] = (decimal)rdvp[StringResources.hic(-1775968352)] + p.ProdejniCenaBDPHCelkemPredSlevou;
                        rdvp[StringResources.hic(-1775968373)] = (decimal)rdvp[StringResources.hic(-1775968373)] + p.ProdejniCenaSDPHCelkemPredSlevou;
                        rdvp[StringResources.hic(-1775968686)] = (decimal)rdvp[StringResources.hic(-1775968686)] + p.ProdejniCenaBDPHCelkemPredSlevou_DM;
                        rdvp[StringResources.hic(-1775968712)] = (decimal)rdvp[StringResources.hic(-1775968712)] + p.ProdejniCenaSDPHCelkemPredSlevou_DM;
                        rdvp.AcceptChanges();
                    }
                }
            }

            // The pre-discount totals combine the per-rate sums, with the zero-rate net sum
            // appearing in both.
            ProdejniCenaBDPHCelkemPredSlevou = prodejCenaBDPH + prodejCenaBDPHzakl + prodejCenaBDPHsniz + prodejCenaBDPHdalsi1;
            ProdejniCenaSDPHCelkemPredSlevou = prodejCenaBDPH + prodejCenaSDPHzakl + prodejCenaSDPHsniz + prodejCenaSDPHdalsi1;

            // This is the gross total before rounding; zero-rate items enter with their net value.
            decimal sdph = Celkem_NulovaSazba + CelkemSDPH_SnizenaSazba + CelkemSDPH_ZakladniSazba + CelkemSDPH_Dalsi1Sazba;

            // VyseZaokrouhleni is how far RoundPrice moved the gross total: if 1234.56 rounds to
            // 1235 it is 0.44, and if it rounds to 1234 it is -0.56.
            decimal tsdph = SettingsContainer.DatabaseSettings.RoundPrice(sdph, Zaokrouhleni);
            VyseZaokrouhleni = tsdph - sdph;

            // Marks the mode where the rounding amount stays out of every bucket and is added only
            // to CelkemSDPH further down.
            bool znZaokrMinDoChybPor = false;
            if (VyseZaokrouhleni != 0)
            {
                // Zadne defers the difference to CelkemSDPH alone. NulovaSazba adds it to the zero
                // bucket, so it reaches both CelkemBDPH and CelkemSDPH. NejvyssiNenulova adds it
                // to the gross bucket chosen by GetDominantVatRate. In each of these three modes
                // CelkemSDPH ends equal to tsdph.
                switch (RozpZaokrouhleni)
                {
                    case RozpusteniZaokrouhleniTypeEnum.Zadne:
                        znZaokrMinDoChybPor = true;
                        break;
                    case RozpusteniZaokrouhleniTypeEnum.NulovaSazba:
                        Celkem_NulovaSazba += VyseZaokrouhleni;
                        break;
                    case RozpusteniZaokrouhleniTypeEnum.NejvyssiNenulova:
                        // GetDominantVatRate reads the gross buckets filled by the loop, so this
                        // call must come after it; it yields Nulova when all three rated buckets
                        // are zero.
                        SazbaDPHTypeEnum sazba = GetDominantVatRate();
                        switch (sazba)
                        {
                            case SazbaDPHTypeEnum.Zakladni:
                                // The rounding goes into the gross amount and the net is
                                // recomputed from it with RemoveVat at two decimals, so the tax
                                // computed below takes whatever share of the rounding RemoveVat
                                // does not assign to the net.
                                CelkemSDPH_ZakladniSazba += VyseZaokrouhleni;
                                CelkemBDPH_ZakladniSazba = SettingsContainer.DatabaseSettings.RemoveVat(CelkemSDPH_ZakladniSazba, SazbaDPHZakladni, 2, PouzitDPHKoeficient);
                                break;
                            case SazbaDPHTypeEnum.Snizena:
                                CelkemSDPH_SnizenaSazba += VyseZaokrouhleni;
                                CelkemBDPH_SnizenaSazba = SettingsContainer.DatabaseSettings.RemoveVat(CelkemSDPH_SnizenaSazba, SazbaDPHSnizena, 2, PouzitDPHKoeficient);
                                break;
                            case SazbaDPHTypeEnum.Dalsi1:
                                CelkemSDPH_Dalsi1Sazba += VyseZaokrouhleni;
                                CelkemBDPH_Dalsi1Sazba = SettingsContainer.DatabaseSettings.RemoveVat(CelkemSDPH_Dalsi1Sazba, SazbaDPHDalsi1, 2, PouzitDPHKoeficient);
                                break;
                            case SazbaDPHTypeEnum.Nulova:
                                Celkem_NulovaSazba += VyseZaokrouhleni;
                                break;
                        }
                        break;
                }
            }

            // Tax per rate is gross minus net after the rounding has been spread, which is why it
            // is not summed inside the loop; gross 121.00 and net 100.00 give 21.00.
            CelkemDPH_SnizenaSazba = (CelkemSDPH_SnizenaSazba - CelkemBDPH_SnizenaSazba);
            CelkemDPH_ZakladniSazba = (CelkemSDPH_ZakladniSazba - CelkemBDPH_ZakladniSazba);
            CelkemDPH_Dalsi1Sazba = (CelkemSDPH_Dalsi1Sazba - CelkemBDPH_Dalsi1Sazba);

            // CelkemBDPH includes the zero bucket, so rounding spread into that bucket raises the
            // net total in full, while rounding spread through RemoveVat raises it only by the
            // recomputed net share.
            CelkemBDPH = (Celkem_NulovaSazba + CelkemBDPH_SnizenaSazba + CelkemBDPH_ZakladniSazba + CelkemBDPH_Dalsi1Sazba);
            CelkemSDPH = Celkem_NulovaSazba + CelkemSDPH_SnizenaSazba + CelkemSDPH_ZakladniSazba + CelkemSDPH_Dalsi1Sazba;
            // In Zadne mode only the gross total carries the rounding, so CelkemSDPH becomes tsdph
            // while the buckets and CelkemBDPH stay unrounded.
            if (znZaokrMinDoChybPor)
            {
                CelkemSDPH += VyseZaokrouhleni;
            }

            // Profit is net sales minus purchase, so it moves with any rounding that reached
            // CelkemBDPH.
            ZiskCelkem = CelkemBDPH - NakupniCenaBDPHCelkem;

            // Each discount is the pre-discount total minus the final total, so the gross discount
            // also reflects the rounding contained in CelkemSDPH.
            if (existujeSleva)
            {
                VyseSlevyBDPHCelkem = ProdejniCenaBDPHCelkemPredSlevou - CelkemBDPH;
                VyseSlevySDPHCelkem = ProdejniCenaSDPHCelkemPredSlevou - CelkemSDPH;
            }

            // Each _DM figure is converted on its own from the finished document-currency total,
            // using MenaKurz and MenaMnozstvi at two decimals, rather than being summed from item
            // values.
            NakupniCenaBDPHCelkem_DM = SettingsContainer.DatabaseSettings.ConvertCurrency(NakupniCenaBDPHCelkem, MenaKurz, MenaMnozstvi, 2);
            ZiskCelkem_DM = SettingsContainer.DatabaseSettings.ConvertCurrency(ZiskCelkem, MenaKurz, MenaMnozstvi, 2);

            Celkem_NulovaSazba_DM = SettingsContainer.DatabaseSettings.ConvertCurrency(Celkem_NulovaSazba, MenaKurz, MenaMnozstvi, 2);

            CelkemBDPH_SnizenaSazba_DM = SettingsContainer.DatabaseSettings.ConvertCurrency(CelkemBDPH_SnizenaSazba, MenaKurz, MenaMnozstvi, 2);
            CelkemBDPH_ZakladniSazba_DM = SettingsContainer.DatabaseSettings.ConvertCurrency(CelkemBDPH_ZakladniSazba, MenaKurz, MenaMnozstvi, 2);
            CelkemBDPH_Dalsi1Sazba_DM = SettingsContainer.DatabaseSettings.ConvertCurrency(CelkemBDPH_Dalsi1Sazba, MenaKurz, MenaMnozstvi, 2);

            CelkemDPH_SnizenaSazba_DM = SettingsContainer.DatabaseSettings.ConvertCurrency(CelkemDPH_SnizenaSazba, MenaKurz, MenaMnozstvi, 2);
            CelkemDPH_ZakladniSazba_DM = SettingsContainer.DatabaseSettings.ConvertCurrency(CelkemDPH_ZakladniSazba, MenaKurz, MenaMnozstvi, 2);
            CelkemDPH_Dalsi1Sazba_DM = SettingsContainer.DatabaseSettings.ConvertCurrency(CelkemDPH_Dalsi1Sazba, MenaKurz, MenaMnozstvi, 2);

            CelkemSDPH_SnizenaSazba_DM = SettingsContainer.DatabaseSettings.ConvertCurrency(CelkemSDPH_SnizenaSazba, MenaKurz, MenaMnozstvi, 2);
            CelkemSDPH_ZakladniSazba_DM = SettingsContainer.DatabaseSettings.ConvertCurrency(CelkemSDPH_ZakladniSazba, MenaKurz, MenaMnozstvi, 2);
            CelkemSDPH_Dalsi1Sazba_DM = SettingsContainer.DatabaseSettings.ConvertCurrency(CelkemSDPH_Dalsi1Sazba, MenaKurz, MenaMnozstvi, 2);

            CelkemBDPH_DM = SettingsContainer.DatabaseSettings.ConvertCurrency(CelkemBDPH, MenaKurz, MenaMnozstvi, 2);
            CelkemSDPH_DM = SettingsContainer.DatabaseSettings.ConvertCurrency(CelkemSDPH, MenaKurz, MenaMnozstvi, 2);

            ProdejniCenaBDPHCelkemPredSlevou_DM = SettingsContainer.DatabaseSettings.ConvertCurrency(ProdejniCenaBDPHCelkemPredSlevou, MenaKurz, MenaMnozstvi, 2);
            ProdejniCenaSDPHCelkemPredSlevou_DM = SettingsContainer.DatabaseSettings.ConvertCurrency(ProdejniCenaSDPHCelkemPredSlevou, MenaKurz, MenaMnozstvi, 2);
            VyseSlevyBDPHCelkem_DM = SettingsContainer.DatabaseSettings.ConvertCurrency(VyseSlevyBDPHCelkem, MenaKurz, MenaMnozstvi, 2);
            VyseSlevySDPHCelkem_DM = SettingsContainer.DatabaseSettings.ConvertCurrency(VyseSlevySDPHCelkem, MenaKurz, MenaMnozstvi, 2);

            // The percentage payment is taken from the final gross total, so it must follow the
            // rounding steps above; CelkemSDPH 2000 at PlatbaProcento 30 gives 600 before
            // RoundPrice.
            if (PlatbaPodleProcent)
            {
                PlatbaCelkem = ComputeRoundedPercent(CelkemSDPH, PlatbaProcento, Zaokrouhleni);
            }
            // The remaining amount is recomputed on every call and becomes negative when
            // PlatbaUhrazeno exceeds PlatbaCelkem.
            PlatbaZbyvaUhradit = Difference(PlatbaCelkem, PlatbaUhrazeno);
        }

        /// <summary>
        /// Chooses the rate whose gross bucket takes the rounding. Only the three rated buckets are
        /// considered, and only nonzero ones compete, negative amounts included; the zero-rate
        /// bucket never takes part.
        /// </summary>
        public SazbaDPHTypeEnum GetDominantVatRate()
        {
            SazbaDPHTypeEnum sazba = SazbaDPHTypeEnum.Nulova;

            // With no rated amount at all, Nulova is returned, and RecalculateTotals then puts the
            // rounding into the zero bucket.
            if (CelkemSDPH_ZakladniSazba == 0 && (CelkemSDPH_SnizenaSazba == 0 && CelkemSDPH_Dalsi1Sazba == 0))
            {
                return sazba;
            }

            List<AmountEntry> sazby = new List<AmountEntry>();
            if (CelkemSDPH_ZakladniSazba != 0)
            {
                sazby.Add(new AmountEntry(CelkemSDPH_ZakladniSazba, SazbaDPHTypeEnum.Zakladni));
            }
            if (CelkemSDPH_SnizenaSazba != 0)
            {
                sazby.Add(new AmountEntry(CelkemSDPH_SnizenaSazba, SazbaDPHTypeEnum.Snizena));
            }
            if (CelkemSDPH_Dalsi1Sazba != 0)
            {
                sazby.Add(new AmountEntry(CelkemSDPH_Dalsi1Sazba, SazbaDPHTypeEnum.Dalsi1));
            }

            // Entries are ordered by GetEpxValue descending, and the first entry's Value is cast
            // back to the rate enum; the list holds at least one entry here because the early
            // return covers the all-zero case.
            sazby = sazby.OrderByDescending(GetEpxValue).ToList();
            sazba = (SazbaDPHTypeEnum)sazby[0].Value;

            return sazba;
        }

        /// <summary>
        /// Divides by 100 before multiplying, then rounds with the given ZaokrouhleniTypeEnum;
        /// zaklad 1999 at 15 gives 299.85 before RoundPrice.
        /// </summary>
        public decimal ComputeRoundedPercent(decimal zaklad, decimal sazba, ZaokrouhleniTypeEnum zaokrouhleni)
        {
            decimal zakl = zaklad;
            decimal s = SettingsContainer.DatabaseSettings.RoundPrice((zakl / 100) * sazba, zaokrouhleni);
            return s;
        }

        /// <summary>
        /// Plain subtraction with no clamping; the result is negative when uhrazeno exceeds celkem.
        /// </summary>
        public decimal Difference(decimal celkem, decimal uhrazeno)
        {
            decimal c = celkem;
            decimal u = uhrazeno;
            decimal zbyva = (c - u);
            return zbyva;
        }

        /// <summary>
        /// Returns true once the source has been loaded, matched on currency and merged, and false
        /// with ErrorMessage set when loading fails or the currencies differ. The loaded source
        /// object is disposed on each of these exits. Copied items are numbered from PolozkaPoradi
        /// plus one.
        /// </summary>
        public bool ImportDocument(Guid doklad_ID, ObjRalsalioPopDokladTypeEnum doklad_ObjNazev, int PolozkaPoradi, AgendaImportObject2 importParams)
        {
            bool jsouUdalosti = false;

            CommercialDocument doklad = null;

            // Each document type is loaded through its own class; Objednavka uses Load where the
            // other two use LoadRecord, and on failure the error text is copied before the object
            // is disposed.
            switch (doklad_ObjNazev)
            {
                case ObjRalsalioPopDokladTypeEnum.Poptavka:
                    DisposeForwardingObject poptavky = new DisposeForwardingObject(BaseApplication);
                    if (!poptavky.LoadRecord(doklad_ID))
                    {
                        ErrorMessage = poptavky.ErrorMessage;
                        poptavky.Dispose();
                        return jsouUdalosti;
                    }
                    doklad = poptavky;
                    break;
                case ObjRalsalioPopDokladTypeEnum.Nabidka:
                    ApplyStateForm nabidky = new ApplyStateForm(BaseApplication);
                    if (!nabidky.LoadRecord(doklad_ID))
                    {
                        ErrorMessage = nabidky.ErrorMessage;
                        nabidky.Dispose();
                        return jsouUdalosti;
                    }
                    doklad = nabidky;
                    break;
                case ObjRalsalioPopDokladTypeEnum.Objednavka:
                    StateRelay objednavky = new StateRelay(BaseApplication);
                    if (!objednavky.Load(doklad_ID))
                    {
                        ErrorMessage = objednavky.ErrorMessage;
                        objednavky.Dispose();
                        return jsouUdalosti;
                    }
                    doklad = objednavky;
                    break;
            }

            // A source in another currency is rejected before anything is copied, so this document
            // is left unchanged.
            if (doklad.MenaKod != this.MenaKod)
            {
                ErrorMessage = string.Format(StringResources.hic(-1775968754), doklad.CisloDokladu, doklad.GetCurrencySymbol(false), this.GetCurrencySymbol(false));
                doklad.Dispose();
                return jsouUdalosti;
            }

            // Items are copied on every linked import, and on an unlinked one only when
            // ImportovatPolozky is set. With PolozkaPoradi 5 and three source items, the copies
            // are numbered 6, 7 and 8.
            if (!importParams.ImportBezVazby || importParams.ImportovatPolozky)
            {
                // RegenerateItemIds is applied to the source document's items before they are
                // copied.
                RegenerateItemIds(doklad.Polozky);
                int poradi = PolozkaPoradi + 1;
                foreach (OfferItem p in doklad.Polozky)
                {
                    OfferItem ePolozka = CopyItem(p, poradi);
                    this.Polozky.Add(ePolozka);
                    poradi++;
                }
            }

            // An unlinked import takes only the texts it is asked for, and unlike the linked
            // branch it overwrites them even when they already hold text.
            if (importParams.ImportBezVazby)
            {
                if (importParams.ImportovatTextPred)
                {
                    this.TextPred = doklad.TextPred;
                }
                if (importParams.ImportovatTextZa)
                {
                    this.TextZa = doklad.TextZa;
                }
            }
            else
            {
                // A linked import fills only fields that are still empty here, so values already
                // on this document are kept; JobAbbreviation comes along only when JobId is taken.
                if (this.JobId == Guid.Empty)
                {
                    this.JobId = doklad.JobId;
                    this.JobAbbreviation = doklad.JobAbbreviation;
                }
                if (string.IsNullOrEmpty(this.Popis))
                {
                    this.Popis = doklad.Popis;
                }
                if (string.IsNullOrEmpty(this.ZpPlatby))
                {
                    this.ZpPlatby = doklad.ZpPlatby;
                }
                if (string.IsNullOrEmpty(this.Doprava))
                {
                    this.Doprava = doklad.Doprava;
                }
                if (string.IsNullOrEmpty(this.PredpokladanyTerminDod))
                {
                    this.PredpokladanyTerminDod = doklad.PredpokladanyTerminDod;
                }
                if (string.IsNullOrEmpty(this.PrijatyDokladNadpis))
                {
                    this.PrijatyDokladNadpis = doklad.PrijatyDokladNadpis;
                }
                if (string.IsNullOrEmpty(this.PrijatyDoklad))
                {
                    this.PrijatyDoklad = doklad.PrijatyDoklad;
                }
                // MinDate stands for an unset date here, so only an unset PrijatyDokladDatum is
                // replaced.
                if (this.PrijatyDokladDatum == SettingsContainer.DatabaseSettings.MinDate)
                {
                    this.PrijatyDokladDatum = doklad.PrijatyDokladDatum;
                }
                if (this.CenHladina_ID == Guid.Empty)
                {
                    this.CenHladina_ID = doklad.CenHladina_ID;
                    this.CenHladinaZAdresy = doklad.CenHladinaZAdresy;
                }
                // TextPred and TextZa are tested with DatabaseSettings.IsEmpty rather than
                // string.IsNullOrEmpty.
                if (SettingsContainer.DatabaseSettings.IsEmpty(this.TextPred))
                {
                    this.TextPred = doklad.TextPred;
                }
                if (SettingsContainer.DatabaseSettings.IsEmpty(this.TextZa))
                {
                    this.TextZa = doklad.TextZa;
                }
                if (string.IsNullOrEmpty(this.Poznamka))
                {
                    this.Poznamka = doklad.Poznamka;
                }

                if (string.IsNullOrEmpty(this.GlobalUzivPole1))
                {
                    this.GlobalUzivPole1 = doklad.GlobalUzivPole1;
                }
                if (string.IsNullOrEmpty(this.GlobalUzivPole2))
                {
                    this.GlobalUzivPole2 = doklad.GlobalUzivPole2;
                }
                if (string.IsNullOrEmpty(this.GlobalUzivPole3))
                {
                    this.GlobalUzivPole3 = doklad.GlobalUzivPole3;
                }
                if (string.IsNullOrEmpty(this.GlobalUzivPole4))
                {
                    this.GlobalUzivPole4 = doklad.GlobalUzivPole4;
                }
                if (string.IsNullOrEmpty(this.GlobalUzivPole5))
                {
                    this.GlobalUzivPole5 = doklad.GlobalUzivPole5;
                }
                if (string.IsNullOrEmpty(this.GlobalUzivPole6))
                {
                    this.GlobalUzivPole6 = doklad.GlobalUzivPole6;
                }
                if (string.IsNullOrEmpty(this.GlobalUzivPole7))
                {
                    this.GlobalUzivPole7 = doklad.GlobalUzivPole7;
                }
                if (string.IsNullOrEmpty(this.GlobalUzivPole8))
                {
                    this.GlobalUzivPole8 = doklad.GlobalUzivPole8;
                }
                if (string.IsNullOrEmpty(this.GlobalUzivPole9))
                {
                    this.GlobalUzivPole9 = doklad.GlobalUzivPole9;
                }
                if (string.IsNullOrEmpty(this.GlobalUzivPole10))
                {
                    this.GlobalUzivPole10 = doklad.GlobalUzivPole10;
                }

                // The customer block, the KonPrij block and OdlisnyKonPrij are taken together,
                // only when Odberatel_ID is unset, so all these fields then come from the same
                // source document.
                if (this.Odberatel_ID == Guid.Empty)
                {
                    this.Odberatel_ID = doklad.Odberatel_ID;
                    this.Odberatel_Nazev = doklad.Odberatel_Nazev;
                    this.Odberatel_Ulice = doklad.Odberatel_Ulice;
                    this.Odberatel_PSC = doklad.Odberatel_PSC;
                    this.Odberatel_Misto = doklad.Odberatel_Misto;
                    this.Odberatel_Stat = doklad.Odberatel_Stat;
                    this.Odberatel_ICO = doklad.Odberatel_ICO;
                    this.Odberatel_DIC = doklad.Odberatel_DIC;
                    this.OdberatelKontakt_ID = doklad.OdberatelKontakt_ID;
                    this.OdberatelKontakt_JmenoPrijmeni = doklad.OdberatelKontakt_JmenoPrijmeni;

                    this.KonPrij_ID = doklad.KonPrij_ID;
                    this.KonPrij_Nazev = doklad.KonPrij_Nazev;
                    this.KonPrij_Ulice = doklad.KonPrij_Ulice;
                    this.KonPrij_PSC = doklad.KonPrij_PSC;
                    this.KonPrij_Misto = doklad.KonPrij_Misto;
                    this.KonPrij_Stat = doklad.KonPrij_Stat;
                    this.KonPrij_ICO = doklad.KonPrij_ICO;
                    this.KonPrij_DIC = doklad.KonPrij_DIC;
                    this.KonPrijKontakt_ID = doklad.KonPrijKontakt_ID;
                    this.KonPrijKontakt_JmenoPrijmeni = doklad.KonPrijKontakt_JmenoPrijmeni;

                    this.OdlisnyKonPrij = doklad.OdlisnyKonPrij;
                }

                // The link gets this document as target and the source as origin before
                // LoadLinkInfo is called, and it is added to InformacniVazby.
                InformationLink link = new InformationLink(BaseApplication, Id);
                link.Cil_ID = Id;
                link.Cil_ObjectName = ObjectName;
                link.Zdroj_ID = doklad.Id;
                link.Zdroj_ObjectName = doklad.ObjectName;
                link.LoadLinkInfo();
                InformacniVazby.Add(link);

                // A row is added only when the filter built from the source Id matches no existing
                // row, so importing the same source again keeps a single entry; the row gets a
                // fresh Guid, the source number, Id, type as int, Popis and false.
                if (this.SeznamPrevzatychDokladuTable.Select(string.Format(StringResources.hic(-1775797180), doklad.Id.ToString())).Length == 0)
                {
                    DataRow r = SeznamPrevzatychDokladuTable.NewRow();
                    r[StringResources.hic(-1775816048)] = Guid.NewGuid();
                    r[StringResources.hic(-1775799406)] = doklad.CisloDokladu;
                    r[StringResources.hic(-1775797188)] = doklad.Id;
                    r[StringResources.hic(-1775976133)] = (int)doklad_ObjNazev;
                    r[StringResources.hic(-1775796994)] = doklad.Popis;
                    r[StringResources.hic(-1775976152)] = false;
                    SeznamPrevzatychDokladuTable.Rows.Add(r);
                }
            }

            // Both import branches end here, disposing the source object before reporting success.
            doklad.Dispose();
            jsouUdalosti = true;

            return jsouUdalosti;
        }
    }
