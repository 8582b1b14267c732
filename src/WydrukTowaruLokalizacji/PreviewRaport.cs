/*
 * Plain data classes for the location report: item rows, a header with the warehouse name and the
 * creation date as text, and six column-visibility flags. The preview form passes all three to its
 * report as data sources.
 */
using System;

namespace SelroTro.Raporty.WydrukTowaruLokalizacji
{
    public class PreviewRaport
    {
        public string Prefix { get; set; }
        public string Index { get; set; }
        public decimal Count { get; set; }
        public string Location { get; set; }
        public string ResaleShop { get; set; }
        public string Default{ get; set; }
    }
    public class HeaderRaport
    {
        public string WarehouseName { get; set; }
        public string CreationDate { get; set; }
    }
    public class SettingsPrintArticleLocalisationPreview
    {
        public bool PrefixView { get; set; }
        public bool IndexView { get; set; }
        public bool QuantityView { get; set; }
        public bool LocalisationView { get; set; }
        public bool CommisionView { get; set; }
        public bool DefaultView { get; set; }
    }
}
