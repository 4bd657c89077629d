/*
 * Maps rows of dbo.tAttributShop to objects through the WawiTable base: TableName gives the table,
 * HasId reports true, and RegisterColumns binds the kAttribut and kShop columns to the two int
 * properties.
 */
using Draderel.Common.Database;

namespace Draderel.Wawi.JTL.NewTable
{
    /// <summary>
    /// Links an attribute to a shop, one row per pair.
    /// </summary>
    public sealed class TAttributShop : WawiTable
    {
        public override string TableName
        {
            get
            {
                return "dbo.tAttributShop";
            }
        }

        public override bool HasId
        {
            get
            {
                return true;
            }
        }

        public int Attribut
        {
            get;
            set;
        }

        public int Shop
        {
            get;
            set;
        }

        protected override void RegisterColumns()
        {
            // Each registration pairs a column name with a getter and a setter delegate, so the
            // base can read and assign the property for that column; the generic type must match
            // the property type.
            base.RegisterColumn<int>("kAttribut", (TAttributShop n) => n.Attribut, delegate (TAttributShop n, int attribut)
            {
                n.Attribut = attribut;
            });
            base.RegisterColumn<int>("kShop", (TAttributShop n) => n.Shop, delegate (TAttributShop n, int shop)
            {
                n.Shop = shop;
            });
        }
    }
}
