using System;
using System.Collections.Generic;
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
			/// The language of the row: its key, ISO code and names.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
		public Sprache Convert()
		{
			return Convert(new Sprache());
		}

			[MethodImpl(MethodImplOptions.NoInlining)]
		public Sprache Convert(Sprache sprache)
		{
			sprache.ID = Id;
			sprache.ISO = ISO;
			sprache.Deutsch = NameDeu;
			sprache.Eng = NameEng;
			return sprache;
		}

			/// <summary>
			/// The Wawi's language with the ISO code of the given language, filled into it; the given language as it is
			/// when the Wawi has none.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
		public static Sprache FindByIso(DatabaseConnector wawi, Sprache sprache)
		{
			var row = ReadRow<TSpracheUsed>(wawi, "cISO = @iso", new Dictionary<string, object> { { "iso", sprache.ISO } });
			return row == null ? sprache : row.Convert(sprache);
		}

			/// <summary>
			/// The standard language (nStandard) and its row; null when the Wawi has none.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
		public static Sprache GetStandard(DatabaseConnector wawi)
		{
			return GetStandardId(wawi)?.Convert();
		}

			[MethodImpl(MethodImplOptions.NoInlining)]
		public static TSpracheUsed GetStandardId(DatabaseConnector wawi)
		{
			return ReadRow<TSpracheUsed>(wawi, "nStandard = 1");
		}
	}
}
