using System.Globalization;
using Draderel.Interface;

namespace Draderel.Wawi.JTL.NewTable
{
	/// <summary>
	/// Tabelle alle verfügbaren Sprachen
	/// </summary>
	public sealed class TSprachen : WawiTable
	{
		/// <summary>
		/// Tabellen name
		/// </summary>
		public override string TableName => "tSprachen";

		/// <summary>
		/// Name der Sprache
		/// </summary>
		public string NameEng
		{
			get => GetValueString("cNameEnglisch");
			set => SetProperty("cNameEnglisch", value);
		}

		/// <summary>
		/// Name der Sprache in Deutsch
		/// </summary>
		public string NameDeu
		{
			get => GetValueString("cNameDeutsch");
			set => SetProperty("cNameDeutsch", value);
		}

		/// <summary>
		/// Sprachkürzel 3-Teilig
		/// </summary>
		public string ISO
		{
			get => GetValueString("cISO"); 
			set => SetProperty("cISO", value);
		}

		/// <summary>
		/// Kultur
		/// </summary>
		public string Kultur
		{
			get => GetValueString("cKultur");
			set => SetProperty("cKultur", value);
		}

		/// <summary>
		/// Sprachkürzel 2-Teilig
		/// </summary>
		public string ISO2
		{
			get => GetValueString("cISO2");
			set => SetProperty("cISO2", value);
		}

		/// <summary>
		/// Spaltenregistrierung der Tabelle
		/// </summary>
		protected override void RegisterColumns()
		{
			Add(new WawiColumn("cNameEnglisch", "Name", false, typeof(string), LimitString));
			Add(new WawiColumn("cNameDeutsch", "Name", false, typeof(string), LimitString));
			Add(new WawiColumn("cISO", "ISO", false, typeof(string), LimitString));
			Add(new WawiColumn("cKultur", "Kultur", false, typeof(string), LimitString));
			Add(new WawiColumn("cISO2", "ISO2", false, typeof(string), LimitString));
		}

		/// <summary>
		/// Konvertiert von der aktuellen SQL Zeile auf die Sprachklasse
		/// </summary>
		/// <returns>Sprache</returns>
		public Sprache Convert()
		{
			// If Kultur is null, "de-DE" is used. A culture name that is not null but unknown
			// still reaches the CultureInfo constructor, which throws CultureNotFoundException.
			return new Sprache()
			{
				ISO = ISO2,
				ISO639 = ISO,
				CultureInfo = new CultureInfo(Kultur ?? "de-DE"),
				Deutsch = NameDeu,
				Eng = NameEng
			};
		}
	}
}
