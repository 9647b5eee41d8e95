/*
 * Carries a set of search criteria: fifteen text values and fifteen bool flags, each a plain
 * get/set property with no checks, plus the application reference given to the constructor.
 * Nothing in the class reads these values or flags itself, so their meaning and how they pair up
 * are decided by whichever code consumes an instance. Strings that are never set stay null and
 * flags stay false. Dispose only marks the instance as disposed, because the class holds no
 * disposable resources of its own.
 */
using System;
using System.Data.SqlClient;

namespace valdatra
{
    internal sealed class SearchOptions : IDisposable
    {
        /// <summary>
        /// Set by the constructor through the BaseApplication property, and the property can still
        /// be reassigned afterwards.
        /// </summary>
        MainApplication baseApplication;
        /// <summary>
        /// The text criteria start as null until they are assigned, so consuming code has to allow
        /// for null as well as for empty strings.
        /// </summary>
        string popis;
        string popis2;
        string popis3;
        string popis4;
        string katalog;
        string katalog2;
        string katalog3;
        string katalog4;
        string priceLookupCode;
        string abbreviation;
        string carovyKod;
        string note;
        string textMJ;
        string identifikatory;
        string kodPolozky;
        /// <summary>
        /// The flags default to false, so a newly built instance has every option switched off
        /// until a caller turns some on.
        /// </summary>
        bool usePopis;
        bool usePopis2;
        bool usePopis3;
        bool usePopis4;
        bool useKatalog;
        bool useKatalog2;
        bool useKatalog3;
        bool useKatalog4;
        bool usePLU;
        bool useZkratka;
        bool useCarovyKod;
        bool usePoznamka;
        bool useTextMJ;
        bool useIdentifikatory;
        bool useKodPolozky;

        public SearchOptions(MainApplication application)
        {
            // No null check is made here, so a null application is stored as given.
            this.BaseApplication = application;
        }

        public MainApplication BaseApplication { get { return baseApplication; } set { baseApplication = value; } }

        public string Popis { get { return this.popis; } set { this.popis = value; } }

        public string Popis2 { get { return this.popis2; } set { this.popis2 = value; } }

        public string Popis3 { get { return this.popis3; } set { this.popis3 = value; } }

        public string Popis4 { get { return this.popis4; } set { this.popis4 = value; } }

        public string Katalog { get { return this.katalog; } set { this.katalog = value; } }

        public string Katalog2 { get { return this.katalog2; } set { this.katalog2 = value; } }

        public string Katalog3 { get { return this.katalog3; } set { this.katalog3 = value; } }

        public string Katalog4 { get { return this.katalog4; } set { this.katalog4 = value; } }

        public string PriceLookupCode { get { return this.priceLookupCode; } set { this.priceLookupCode = value; } }

        public string Abbreviation { get { return this.abbreviation; } set { this.abbreviation = value; } }

        public string CarovyKod { get { return this.carovyKod; } set { this.carovyKod = value; } }

        public string Note { get { return this.note; } set { this.note = value; } }

        public string TextMJ { get { return this.textMJ; } set { this.textMJ = value; } }

        public string Identifikatory { get { return this.identifikatory; } set { this.identifikatory = value; } }

        public string KodPolozky { get { return this.kodPolozky; } set { this.kodPolozky = value; } }

        public bool UsePopis { get { return usePopis; } set { usePopis = value; } }

        public bool UsePopis2 { get { return usePopis2; } set { usePopis2 = value; } }

        public bool UsePopis3 { get { return usePopis3; } set { usePopis3 = value; } }

        public bool UsePopis4 { get { return usePopis4; } set { usePopis4 = value; } }

        public bool UseKatalog { get { return useKatalog; } set { useKatalog = value; } }

        public bool UseKatalog2 { get { return useKatalog2; } set { useKatalog2 = value; } }

        public bool UseKatalog3 { get { return useKatalog3; } set { useKatalog3 = value; } }

        public bool UseKatalog4 { get { return useKatalog4; } set { useKatalog4 = value; } }

        public bool UsePLU { get { return usePLU; } set { usePLU = value; } }

        public bool UseZkratka { get { return useZkratka; } set { useZkratka = value; } }

        public bool UseCarovyKod { get { return useCarovyKod; } set { useCarovyKod = value; } }

        public bool UsePoznamka { get { return usePoznamka; } set { usePoznamka = value; } }

        public bool UseTextMJ { get { return useTextMJ; } set { useTextMJ = value; } }

        public bool UseIdentifikatory { get { return useIdentifikatory; } set { useIdentifikatory = value; } }

        public bool UseKodPolozky { get { return useKodPolozky; } set { useKodPolozky = value; } }

        /// <summary>
        /// Follows the usual dispose pattern: release first, then call GC.SuppressFinalize so the
        /// garbage collector skips finalization for this object.
        /// </summary>
        public void Dispose()
        {
            ReleaseResources(true);

            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Guards ReleaseResources so that a second Dispose call leaves the state unchanged.
        /// </summary>
        bool disposed;
        protected void ReleaseResources(bool disposing)
        {
            // The flag is the only state this method touches. There is nothing else to free, so
            // the disposing argument makes no difference to the result.
            if (disposed == false)
            {
                disposed = true;
            }
        }
    }
}
