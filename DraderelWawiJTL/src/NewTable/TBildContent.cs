/*
 * Maps each row of dbo.tbildcontent onto two byte arrays: cBild becomes Bild and cBildKlein
 * becomes VorschauBild. Both are registered with the WawiTable base as getter/setter delegate
 * pairs.
 */
using Draderel.Common.Database;


namespace Draderel.Wawi.JTL.NewTable
{
    public sealed class TBildContent : WawiTable
    {
        public override string TableName
        {
            get
            {
                return "dbo.tbildcontent";
            }
        }

        public byte[] Bild
        {
            get;
            set;
        }

        public byte[] VorschauBild
        {
            get;
            set;
        }

        protected override void RegisterColumns()
        {
            // The setters store the array reference they receive; the bytes are not copied, so
            // later changes to that array show through the property.
            base.RegisterColumn<byte[]>("cBild", (TBildContent n) => n.Bild, delegate (TBildContent n, byte[] bild)
            {
                n.Bild = bild;
            });
            base.RegisterColumn<byte[]>("cBildKlein", (TBildContent n) => n.VorschauBild, delegate (TBildContent n, byte[] vorschauBild)
            {
                n.VorschauBild = vorschauBild;
            });
        }
    }
}
