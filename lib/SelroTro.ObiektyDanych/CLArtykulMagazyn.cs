using System.Data;

namespace SelroTro.ObiektyDanych
{
    /// <summary>
    /// Dane artykułu w jednym magazynie (wiersz artykul_magazyn).
    /// </summary>
    public class CLArtykulMagazyn
    {
        public decimal StanMin { get; }
        public decimal StanMax { get; }

        public CLArtykulMagazyn(DataRow dane)
        {
            StanMin = dane["stan_minimalny"] is decimal min ? min : 0;
            StanMax = dane["stan_maksymalny"] is decimal max ? max : 0;
        }
    }
}
