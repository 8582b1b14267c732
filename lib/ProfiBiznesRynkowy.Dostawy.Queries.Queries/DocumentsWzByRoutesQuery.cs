using System;

namespace ProfiBiznesRynkowy.Dostawy.Queries.Queries
{
    /// <summary>
    /// Parametry wyszukania dokumentów WZ wg tras dla dostawy.
    /// </summary>
    public class DocumentsWzByRoutesQuery
    {
        public DateTime DateFrom { get; set; }

        public DateTime DateTo { get; set; }

        public int DeliveryId { get; set; }

        public int RouteId { get; set; }
    }
}
