namespace Draderel.Wawi.JTL.NewTable
{
    using Utils;

    /// <summary>
    /// Represents a table that sets specific prices for each customer group 
    /// for every Component or Configurable Item, as set in a Configuration Group in Wawi. 
    /// It sets customer specific prices like the TArtikelkundenpreis for Components or Configurable Items.
    /// </summary>

    public sealed class TKonfigitempreis : WawiTable
    {
        /// <inheritdoc />
        public override string TableName
        {
            // The name must stay identical to the Wawi table name, since it is what identifies the
            // table to the database layer.
            get { return "tKonfigitempreis"; }
        }

        /// <summary>
        /// Sets or gets the component or configurable item, depending on what the Entry Type in a Configurable Item (or in this case Configuration Group) is. It represents the respective kArtikel in case of the Entry Type being = Component, or a Configurable Item (an Article that has configurations inside). Sets or gets the types.
        /// </summary>
        public int Konfigitem
        {
            // This refers to a TKonfigitem, and together with Kundengruppe, Steuerklasse and Shop
            // it picks out one deviant price.
            get;
            set;
        }

        /// <summary>
        /// Sets or gets for which customer group would the deviant price apply. It represents the respective kKundengruppe, which is Customer group subdivisions for all API-reachable account types - in case of a configurable item, this is most likely to be equal to the customer groups of the checkout basket.
        /// </summary>
        public int Kundengruppe
        {
            get;
            set;
        }

        /// <summary>
        /// Sets or gets the Tax Class for which this deviant price is defined.
        /// </summary>
        public int Steuerklasse
        {
            get;
            set;
        }

        /// <summary>
        /// Sets or gets the price that is different for this specific customer group. This works for a Configuration Group containing Components, or Configurable Items. 
        /// </summary>
        public decimal Preis
        {
            get;
            set;
        }

        /// <summary>
        /// Sets or gets the id of the shop the price applies to.
        /// </summary>
        public int Shop
        {
            get;
            set;
        }

        /// <summary>
        /// Sets or gets the type of the element.
        /// 1: Configuration Group contains Components
        /// 2: Configuration Group contains Configurable Items
        /// </summary>
        public byte Typ
        {
            // Only 1 and 2 carry a meaning here, which is a different numbering from the 0 and 1
            // used by TKonfigitem.PosTyp.
            get;
            set;
        }

        /// <inheritdoc />
        protected override void RegisterColumns()
        {
        }
    }
}
