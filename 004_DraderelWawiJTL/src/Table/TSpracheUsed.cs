using System;
using System.Data.Common;
using System.Runtime.CompilerServices;
using Draderel.Common.Database;
using Draderel.Common.Database.Wawi;
using Draderel.Common.Exchange;
using Draderel.Interface;

namespace Draderel.Wawi.JTL.Table
{
	/// <summary>
	/// Alle in der WAWI angelegten Sprachen.
	/// </summary>
	public sealed class TSpracheUsed : WawiTable
	{
		public override string TableName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return "tSpracheUsed";
			}
		}

		public string NameEng
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

			public string NameDeu
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

			public string ISO
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

			/// <summary>
			/// This flag is a bool here, but the same nStandard column in TLogistik maps to a byte.
			/// </summary>
			public bool Standard
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

			[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void RegisterColumns()
		{
			// The English and German names come from cNameEnglisch and cNameDeutsch.
			RegisterColumn("cNameEnglisch");
			RegisterColumn("cNameDeutsch");
			RegisterColumn("cISO");
			RegisterColumn("nStandard");
		}

			/// <summary>
			/// Always returns null as shown, and so does the overload that takes an existing
			/// Sprache.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
		public Sprache Convert()
		{
			return null;
		}

			[MethodImpl(MethodImplOptions.NoInlining)]
		public Sprache Convert(Sprache sprache)
		{
			return null;
		}

			/// <summary>
			/// Always returns null as shown, whatever the ISO code of the given language.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
		public static Sprache FindByIso(DatabaseConnector wawi, Sprache sprache)
		{
			return null;
		}

			/// <summary>
			/// Both standard lookups always return null as shown. Callers must not assume that a
			/// default language exists.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
		public static Sprache GetStandard(DatabaseConnector wawi)
		{
			return null;
		}

			[MethodImpl(MethodImplOptions.NoInlining)]
		public static TSpracheUsed GetStandardId(DatabaseConnector wawi)
		{
			return null;
		}
	}
}
