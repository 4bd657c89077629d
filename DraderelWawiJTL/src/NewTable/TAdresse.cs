/*
 * Maps the tAdresse table to a class with one settable property per column. It overrides the
 * RegisterColumns hook of the WawiTable base to register every property's name as a column.
 */
namespace Draderel.Wawi.JTL.NewTable
{
  public sealed class TAdresse
    : WawiTable
  {
    /// <summary>
    /// The override makes every instance report the same fixed table name. The property has only a
    /// getter, so the name cannot be changed after construction.
    /// </summary>
    public override string TableName { get; } = "tAdresse";

    /// <summary>
    /// InetAdresse and Kunde are int values, so they read as 0 when never set. The string
    /// properties below read as null when never set.
    /// </summary>
    public int    InetAdresse { get; set; }
    public int    Kunde       { get; set; }
    public string Firma       { get; set; }
    public string Anrede      { get; set; }
    public string Titel       { get; set; }
    public string Vorname     { get; set; }
    public string Name        { get; set; }
    public string Strasse     { get; set; }
    public string PLZ         { get; set; }
    public string Ort         { get; set; }
    public string Land        { get; set; }
    public string Tel         { get; set; }
    public string Zusatz      { get; set; }
    public string AdressZusatz { get; set; }
    public string PostID { get; set; }
    public string Mobil { get; set; }
    public string Mail { get; set; }
    public string Fax { get; set; }
    public string Bundesland { get; set; }
    public string ISO { get; set; }
    /// <summary>
    /// Standard is a byte, so it holds values from 0 to 255 and defaults to 0.
    /// </summary>
    public byte Standard { get; set; }

    /// <summary>
    /// Each call passes nameof, so the registered column name is exactly the property's identifier.
    /// Renaming a property therefore renames its column, and a new property is not registered until
    /// a call is added here.
    /// </summary>
    protected override void RegisterColumns()
    {
      this.RegisterColumn(nameof(InetAdresse));
      this.RegisterColumn(nameof(Kunde));
      this.RegisterColumn(nameof(Firma));
      this.RegisterColumn(nameof(Anrede));
      this.RegisterColumn(nameof(Titel));
      this.RegisterColumn(nameof(Vorname));
      this.RegisterColumn(nameof(Name));
      this.RegisterColumn(nameof(Strasse));
      this.RegisterColumn(nameof(PLZ));
      this.RegisterColumn(nameof(Ort));
      this.RegisterColumn(nameof(Land));
      this.RegisterColumn(nameof(Tel));
      this.RegisterColumn(nameof(Zusatz));
      this.RegisterColumn(nameof(AdressZusatz));
      this.RegisterColumn(nameof(PostID));
      this.RegisterColumn(nameof(Mobil));
      this.RegisterColumn(nameof(Mail));
      this.RegisterColumn(nameof(Fax));
      this.RegisterColumn(nameof(Bundesland));
      this.RegisterColumn(nameof(ISO));
      this.RegisterColumn(nameof(Standard));
    }
  }
}
