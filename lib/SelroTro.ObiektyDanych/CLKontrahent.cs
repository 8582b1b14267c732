using System.Data;

namespace SelroTro.ObiektyDanych
{
    /// <summary>
    /// Kontrahent z wiersza zapytania Zapytanie (kolumny kontr_id, skrot, nazwa, fiks, trasa_kod);
    /// warunek dopisuje się z aliasem k, np. Zapytanie + " where k.kontr_id = @p0".
    /// </summary>
    public class CLKontrahent
    {
        public const string Zapytanie = "select k.kontr_id, k.skrot, k.nazwa, k.fiks, t.kod trasa_kod " +
            "from kontrahent k left join trasa t on t.trasa_id = k.trasa_id";

        public int Kontr_id { get; }
        public string Skrot { get; }
        public string Nazwa { get; }
        public string Fiks { get; }
        public string Trasa_kod { get; }

        public CLKontrahent(DataRow daneKontrahenta)
        {
            Kontr_id = (int)daneKontrahenta["kontr_id"];
            Skrot = daneKontrahenta["skrot"].ToString();
            Nazwa = daneKontrahenta["nazwa"].ToString();
            Fiks = daneKontrahenta["fiks"].ToString();
            Trasa_kod = daneKontrahenta["trasa_kod"].ToString();
        }
    }
}
