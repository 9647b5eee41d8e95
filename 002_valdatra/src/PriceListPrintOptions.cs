/*
 * Plain holder with five get/set properties and no logic, carrying DruhCeny, Mena, TypCeny,
 * Hladina_ID and Nadpis chosen for printing a price list.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

using valdatra;

sealed class PriceListPrintOptions
{
    CenikPrintDruhCenyTypeEnum fDruhCeny;
    string fMena;
    CenaTypeEnum fTypCeny;
    Guid fHladina_ID;
    string fNadpis;        

    public CenikPrintDruhCenyTypeEnum DruhCeny { get { return fDruhCeny; } set { fDruhCeny = value; } }
    public string Mena { get { return fMena; } set { fMena = value; } }
    public CenaTypeEnum TypCeny { get { return fTypCeny; } set { fTypCeny = value; } }
    public Guid Hladina_ID { get { return fHladina_ID; } set { fHladina_ID = value; } }
    public string Nadpis { get { return fNadpis; } set { fNadpis = value; } }
}
