using Draderel.Common.Database;

namespace Draderel.Wawi.JTL.NewTable
{
    using Utils;

    /// <summary>
    /// Represents a component which is part of a configurable item. A good example is a case for a notebook. Let the notebook itself (e.g. 10001234) be the configurable item, while a specific notebook case like an MSI Case Bag 17 (e.g. 11101234) is a component. 
    /// </summary>

    public sealed class TKonfigitem : WawiTable
    {
        /// <inheritdoc />
        public override string TableName
        {
            // The name must stay identical to the Wawi table name, since it is what identifies the
            // table to the database layer.
            get { return "tKonfigitem"; }
        }

        /// <summary>
        /// Sets or gets the Configuration Group of the component. This only works if Entry Type = Component.
        /// </summary>
        public int Konfiggruppe
        {
            get;
            set;
        }

        /// <summary>
        /// Sets or gets the artile number of the component or configurable item (whatever is selected at Entry Type).
        /// </summary>
        public int Artikel
        {
            // Whether this holds a component or a configurable item depends on PosTyp, so read the
            // two together.
            get;
            set;
        }

        /// <summary>
        /// Sets or gets the Entry Type of the element:
        /// 0=Component
        /// 1=Configurable Item
        /// </summary>
        public int PosTyp
        {
            // Only 0 and 1 carry a meaning; Konfiggruppe, Min and Max apply when this is 0,
            // Initial when this is 1.
            get;
            set;
        }

        /// <summary>
        /// Sets or gets the Status of Preselected (whether the element is preselected or not).
        /// </summary>
        public byte Selektiert
        {
            // This is a byte flag instead of a bool, so values other than 0 and 1 are
            // representable and are not rejected here.
            get;
            set;
        }

        /// <summary>
        /// Sets or gets the Status of Recommended (whether the element is recommended or not).
        /// </summary>
        public byte Empfohlen
        {
            get;
            set;
        }

        /// <summary>
        /// Sets or gets the status of displaying the name of the component or configurable item (whatever is selected at Entry Type).
        /// </summary>
        public bool Name
        {
            // Despite its name this is a display switch, not text; the translated names live in
            // TKonfigitemsprache.
            get;
            set;
        }

        /// <summary>
        /// Sets or gets the status of displaying prices including taxes of the component or configurable item (whatever is selected at Entry Type).
        /// </summary>
        public bool Preis
        {
            get;
            set;
        }

        /// <summary>
        /// Sets or gets the sorting number (as set by the User).
        /// </summary>
        public int Sort
        {
            get;
            set;
        }

        /// <summary>
        /// Sets or gets the status of displaying discounts on prices (as set by the User).
        /// </summary>
        public byte Rabatt
        {
            get;
            set;
        }

        /// <summary>
        /// Sets or gets the status of displaying surcharges on prices (as set by the User).
        /// </summary>
        public byte Zuschlag
        {
            get;
            set;
        }

        /// <summary>
        /// (Only works if Entry Type = Component.) It sets or gets the amount selectable. This sets Minimum to Fixed. This is the minimum value.
        /// </summary>
        public decimal Min
        {
            // Min and Max are decimals, so fractional quantities are possible; nothing here keeps
            // Min at or below Max or Initial inside that range.
            get;
            set;
        }

        /// <summary>
        /// (Only works if Entry Type = Component.) It sets or gets the amount selectable. This sets Maximum to Fixed. This is the maximum value.
        /// </summary>
        public decimal Max
        {
            get;
            set;
        }

        /// <summary>
        /// (Only works if Entry Type = Configurable Item.) Sets or gets the initial value of the quantity selectable.
        /// </summary>
        public decimal Initial
        {
            get;
            set;
        }

        /// <summary>
        /// Sets or gets the standard price.
        /// </summary>
        public decimal Standardpreis
        {
            // This is the fallback price; customer group specific prices for the same item are
            // held in TKonfigitempreis.
            get;
            set;
        }

        /// <summary>
        /// Sets or gets the Ignore additional surcharges on price.
        /// </summary>
        public byte IgnoreMultiplier
        {
            get;
            set;
        }

        /// <inheritdoc />
        protected override void RegisterColumns()
        {
        }
    }
}
