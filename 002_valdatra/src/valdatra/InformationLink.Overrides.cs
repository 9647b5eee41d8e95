using System.Windows.Forms;

namespace valdatra
{
    /// <summary>
    /// Informační vazba. Aneb přiřazování nabídky k objednávce a obráceně
    /// </summary>
    internal sealed partial class InformationLink
    {
        #region *** STANDARDNÍ METODY ***

        /// <summary>
        /// Inicializace objektu
        /// </summary>
        /// <returns>True</returns>
        protected override bool Initialize( bool aFillDSetOnLastDataMove )
        {
            // Není třeba nic kontrolovat
            base.Initialize( aFillDSetOnLastDataMove );
            return true;
        }

        /// <summary>
        /// Inicializace objektu
        /// </summary>
        /// <returns>True, pokud se zadařilo</returns>
        protected override bool Validate()
        {
            bool aRetVal = false;
            // A base failure returns false; there is no other check.
            if( !base.Validate() ) return aRetVal;

            aRetVal = true;

            // Pokud je vše OK, pošlu výsledek
            return aRetVal;
        }

        protected override void ReleaseResources( bool aInitializeGrid )
        {
            base.ReleaseResources( aInitializeGrid );
        }
        #endregion
    }
}
