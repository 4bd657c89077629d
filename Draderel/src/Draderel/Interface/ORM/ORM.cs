using System;
using System.Dynamic;

namespace Draderel.Interface.ORM
{
    /// <summary>Wawi table names.</summary>
    public static partial class Tabelle
    {
        public const string EigenschaftWertPict = "tEigenschaftWertPict";
        public const string Inetzahlungsinfo = "tinetzahlungsinfo";
        public const string Kontodaten = "tKontodaten";
        public const string LaufendeNummern = "tLaufendeNummern";
        public const string Pk = "tPk";
        public const string Reserviert = "tReserviert";
        public const string Sprachen = "tSprache";
        public const string Steuersatz = "tSteuersatz";
        public const string Waehrung = "tWaehrung";
    }

    /// <summary>
    /// How a column's value is taken from its row: the selector names the row's property (x => x.Name).
    /// </summary>
    public abstract partial class ColumnValueBase
    {
        private readonly Func<dynamic, object> selector;

        protected ColumnValueBase(string label, Func<dynamic, object> selector, int length = 0)
        {
            Label = label;
            Length = length;
            this.selector = selector;
        }

        public string Label { get; }
        public int Length { get; }

        /// <summary>The name of the property that the selector reads.</summary>
        public string PropertyName
        {
            get
            {
                var recorder = new MemberRecorder();
                selector(recorder);
                return recorder.Name;
            }
        }

        /// <summary>The value the row writes into the column.</summary>
        public virtual object Read(object row)
        {
            return selector(row);
        }

        /// <summary>Notes the first member read from it; every value read from it converts to its type's default.</summary>
        private sealed class MemberRecorder : DynamicObject
        {
            public string Name { get; private set; }

            public override bool TryGetMember(GetMemberBinder binder, out object result)
            {
                Name = Name ?? binder.Name;
                result = this;
                return true;
            }

            public override bool TryConvert(ConvertBinder binder, out object result)
            {
                result = binder.Type.IsValueType ? Activator.CreateInstance(binder.Type) : null;
                return true;
            }
        }
    }

    /// <summary>A column that never holds NULL: a text without value is written as "".</summary>
    public partial class NonNullValue<T> : ColumnValueBase
    {
        public NonNullValue(string label, Func<dynamic, T> selector) : base(label, x => selector(x))
        {
        }

        public override object Read(object row)
        {
            return base.Read(row) ?? (typeof(T) == typeof(string) ? (object)"" : default(T));
        }
    }

    /// <summary>A column that may hold NULL (a value of at most length characters).</summary>
    public partial class JTLExistentialValue : ColumnValueBase
    {
        public JTLExistentialValue(string label, Func<dynamic, object> selector, int length, bool isDate = false) : base(label, selector, length)
        {
        }
    }

    /// <summary>A column that holds the key of a row of TTable.</summary>
    public partial class JTLForeignKey<TTable> : ColumnValueBase
    {
        public JTLForeignKey(string label, Func<dynamic, object> selector) : base(label, selector)
        {
        }
    }

    /// <summary>A column that holds the number of the platform (kPlattform) a row belongs to.</summary>
    public partial class JTLPlatform : ColumnValueBase
    {
        public JTLPlatform(string label, Func<dynamic, object> selector) : base(label, selector)
        {
        }
    }
}
