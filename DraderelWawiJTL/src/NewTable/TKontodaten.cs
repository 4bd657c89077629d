namespace Draderel.Wawi.JTL.NewTable
{
    using Utils;

    /// <summary>
    /// Represents specific bank account details for customers and/or vendors.
    /// </summary>

    public sealed class TKontodaten : WawiTable
    {
        /// <inheritdoc />
        public override string TableName
        {
            // The name must stay identical to the Wawi table name, since it is what identifies the
            // table to the database layer.
            get { return "tKontodaten"; }
        }

        /// <summary>
        /// Sets or gets the customer id, if the bank details are linked to a customer account.
        /// </summary>
        public int Kunde
        {
            // Kunde and Lieferant are both plain ints, and the class does not stop a row from
            // setting both or neither.
            get;
            set;
        }

        /// <summary>
        /// Sets or gets the vendor id, if the bank details are linked to a vendor account.
        /// </summary>
        public int Lieferant
        {
            get;
            set;
        }

        /// <summary>
        /// Sets or gets the name of the bank.
        /// </summary>
        public string BankName
        {
            get;
            set;
        }

        /// <summary>
        /// Sets or gets the Bank Identification Number, German abbreviation is bankleitzahl (BLZ).
        /// </summary>
        public string BLZ
        {
            // BLZ and KontoNr are the domestic account form, while IBAN and BIC are the
            // international form; both may be filled.
            get;
            set;
        }

        /// <summary>
        /// Sets or gets the account number.
        /// </summary>
        public string KontoNr
        {
            get;
            set;
        }

        /// <summary>
        /// Sets or gets the card number.
        /// </summary>
        public string KartenNr
        {
            // The card fields sit on the same row as the bank fields, so one record can carry
            // account and card data together.
            get;
            set;
        }

        /// <summary>
        /// Sets or gets the validity of the card.
        /// </summary>
        public string Gueltigkeit
        {
            // The validity is kept as free text, so no date format is enforced here and it must be
            // parsed by whoever reads it.
            get;
            set;
        }

        /// <summary>
        /// Sets or gets the CVV.
        /// </summary>
        public string CVV
        {
            get;
            set;
        }

        /// <summary>
        /// Sets or gets the type of the card.
        /// </summary>
        public string KartenTyp
        {
            get;
            set;
        }

        /// <summary>
        /// Sets or gets the owner of the account.
        /// </summary>
        public string Inhaber
        {
            get;
            set;
        }

        /// <summary>
        /// Sets or gets the IBAN of the account.
        /// </summary>
        public string IBAN
        {
            get;
            set;
        }

        /// <summary>
        /// Sets or gets the BIC of the account.
        /// </summary>
        public string BIC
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
