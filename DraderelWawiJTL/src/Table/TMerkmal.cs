/*
 * Describes a row of the tMerkmal table, whose four columns are registered in RegisterColumns.
 * Convert, exposed through the ITransformable interface, turns the row into the exchange type
 * ArtikelAttribut. No rows are read here; loading them is left to the WawiTable base.
 */
using System;
using System.Data.Common;
using System.Runtime.CompilerServices;
using Draderel.Common.Database;
using Draderel.Common.Database.Wawi;
using Draderel.Common.Exchange;
using Draderel.Interface;
using Draderel.Wawi.JTL.Joined;

namespace Draderel.Wawi.JTL.Table
{
	/// <summary>
	/// Tabelle der verfügbare Merkmale.
	/// </summary>
	public sealed class TMerkmal : WawiTable, ITransformable<ArtikelAttribut>
	{
		public override string TableName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return "tMerkmal";
			}
		}

		public int Sort
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

			public string Name
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

			public byte Global
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

			public string Typ
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

			[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void RegisterColumns()
		{
			// The property names drop the column prefixes: nSort backs Sort, and cTyp backs the
			// string Typ.
			RegisterColumn("nSort");
			RegisterColumn("cName");
			RegisterColumn("nGlobal");
			RegisterColumn("cTyp");
		}

			/// <summary>
			/// Maps only the key and the name. Sort, Global and Typ are not carried over.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
		public ArtikelAttribut Convert()
		{
			ArtikelAttribut attribut = new ArtikelAttribut();

			// The row key from the base class is wrapped in an Identity, so the attribute carries
			// the tMerkmal key of the Wawi.
			attribut.id = new Identity(Id);
			attribut.name = Name;

			return attribut;
		}
	}
}
