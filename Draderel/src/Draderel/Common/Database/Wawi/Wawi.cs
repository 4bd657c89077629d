/*
 * Describes parts of the Wawi database for the table classes. ColumnBuilder holds a column's
 * database type and size and derives the .NET type a property of that column takes. TABLE and
 * COLUMN give table and column names as constants, and TWawiLanguage checks whether the Wawi uses
 * a language key.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Draderel.Common.Database.Unicorn;

namespace Draderel.Common.Database.Wawi
{
    /// <summary>
    /// A column of a table class whose properties keep their values by column (TableRowDataHandler): its type and
    /// size, and the rules for writing it (a required column must be set, a column without allowNull never writes
    /// NULL, the validator must accept the value).
    /// </summary>
    public partial class ColumnBuilder
    {
        /// <summary>
        /// Only stores its arguments. With just name, type and size, the column is optional, never
        /// written as NULL and has no validator.
        /// </summary>
        public ColumnBuilder(string name, DbType type, int size, Func<dynamic, bool> validator = null, bool allowNull = false, bool isRequired = false)
        {
            Name = name;
            DbType = type;
            Size = size;
            Validator = validator;
            AllowNull = allowNull;
            IsRequired = isRequired;
        }

        public string Name { get; }
        public DbType DbType { get; }
        public int Size { get; }
        public Func<dynamic, bool> Validator { get; }
        public bool AllowNull { get; }
        public bool IsRequired { get; }

        /// <summary>
        /// Numeric and boolean types map to non-nullable structs, while DateTime maps to DateTime?,
        /// so of the listed value types only dates can carry null. Binary maps to byte[].
        /// </summary>
        public Type ClrType
        {
            get
            {
                switch (DbType)
                {
                    case DbType.Int64: return typeof(long);
                    case DbType.Int32: return typeof(int);
                    case DbType.Int16: return typeof(short);
                    case DbType.Byte: return typeof(byte);
                    case DbType.Boolean: return typeof(bool);
                    case DbType.Single: return typeof(float);
                    case DbType.Double: return typeof(double);
                    case DbType.Decimal: return typeof(decimal);
                    case DbType.DateTime: return typeof(DateTime?);
                    case DbType.Binary: return typeof(byte[]);
                    // Every DbType not listed above, such as String, AnsiString, Guid or Time,
                    // maps to string; e.g. DbType.Guid gives typeof(string).
                    default: return typeof(string);
                }
            }
        }
    }

    /// <summary>Wawi table names.</summary>
    public static partial class TABLE
    {
        public const string KATEGORIEPICT = "tKategoriePict";
        public const string KONFIGGRUPPE = "tKonfigGruppe";
        public const string KONFIGGRUPPESPRACHE = "tKonfigGruppeSprache";
        public const string KONFIGITEM = "tKonfigItem";
        public const string KONFIGITEMPREIS = "tKonfigItemPreis";
        public const string KONFIGITEMSPRACHE = "tKonfigItemSprache";
    }

    /// <summary>Wawi column names.</summary>
    public static partial class COLUMN
    {
        public const string Kategorie_kKategorie = "kKategorie";
        public const string CPfad = "cPfad";
        public const string CType = "cType";
        public const string Ict = "Ict";
        public const string Ize = "Ize";
        public const string ElInet = "ElInet";
        public const string Net = "Net";
        public const string Mod = "cMod";
        public const string Ild = "Ild";
        public const string Min = "nMin";
        public const string Max = "nMax";
        public const string Typ = "nTyp";
        public const string Sort = "nSort";
        public const string Kommentar = "cKommentar";
        public const string Konfiggruppe = "kKonfigGruppe";
        public const string Sprache = "kSprache";
        public const string Name = "cName";
        public const string Beschreibung = "cBeschreibung";
        public const string Artikel = "kArtikel";
        public const string PosTyp = "nPosTyp";
        public const string Selektiert = "bSelektiert";
        public const string Empfohlen = "bEmpfohlen";
        public const string Preis = "fPreis";
        public const string Rabatt = "bRabatt";
        public const string Zuschlag = "bZuschlag";
        public const string Initial = "fInitial";
        public const string Standardpreis = "fStandardpreis";
        public const string IgnoreMultiplier = "bIgnoreMultiplier";
        public const string Konfigitem = "kKonfigItem";
        public const string Kundengruppe = "kKundengruppe";
        public const string Steuerklasse = "kSteuerklasse";
        public const string Shop = "kShop";
    }

    /// <summary>A language of the Wawi (the key of tSpracheUsed).</summary>
    public partial class TWawiLanguage
    {
        public int KSpracheWawi { get; set; }

        /// <summary>The Wawi language with this key, null when the Wawi does not use it.</summary>
        public static TWawiLanguage GetLanguage(DatabaseConnector wawi, DatabaseConnector unicorn, UShop shop, int sprache)
        {
            // Counts the rows of tSpracheUsed with this key, passed as a parameter; only the Wawi
            // connection and sprache affect the result.
            var used = wawi.Scalar("SELECT COUNT(*) FROM tSpracheUsed WHERE kSpracheUsed = @sprache", new Dictionary<string, object> { { "sprache", sprache } });
            // Convert.ToInt64 accepts the count whether the driver returns it as int or long. A
            // count above zero gives a language whose KSpracheWawi is the key passed in, e.g.
            // sprache 2 gives KSpracheWawi 2.
            return Convert.ToInt64(used) > 0 ? new TWawiLanguage { KSpracheWawi = sprache } : null;
        }
    }
}
