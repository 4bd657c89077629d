/*
 * Product enums; only Tax carries XmlEnum strings, so XmlSerializer writes the other enums by
 * member name.
 */
namespace Draderel.Marketplace.Ricardoshops.Schema.product
{
    public enum RicardoshopsStatus
    {
        ACTIVE,
        INACTIVE
    }

    public enum Locale
    {
        de, fr
    }

    public enum Tax
    {
        /// <summary>
        /// XmlSerializer writes and reads the attribute string, so renaming a member leaves the XML
        /// unchanged.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("ch_vat_full")]
        CH_full_8,

        [System.Xml.Serialization.XmlEnumAttribute("ch_vat_low")]
        CH_low_25,

        [System.Xml.Serialization.XmlEnumAttribute("ch_vat_medium")]
        CH_medium_28,

        [System.Xml.Serialization.XmlEnumAttribute("de_vat_full")]
        DE_full_19
    }
}
