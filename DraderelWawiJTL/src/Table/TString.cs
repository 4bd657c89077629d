/*
 * Holds one row of the tString table, named by TableName, with its single text column; it has no
 * queries of its own.
 */
using System;
using System.Data.Common;
using System.Runtime.CompilerServices;
using Draderel.Common.Database;
using Draderel.Common.Database.Wawi;

namespace Draderel.Wawi.JTL.Table
{
	/// <summary>
	/// String tabelle von WAWI.
	/// </summary>
	public sealed class TString : WawiTable
	{
		public override string TableName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return "tString";
			}
		}

		public string Value
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

			[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void RegisterColumns()
		{
			// The only column, cWert, backs the property Value.
			RegisterColumn("cWert");
		}
	}
}
