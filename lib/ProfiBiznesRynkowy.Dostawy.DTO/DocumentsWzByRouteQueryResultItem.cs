/*
 * Carries one row of the WZ-documents-by-route result: document id, route name, short contractor
 * name, issue date, and warehouse and sales document numbers.
 */
using System;

namespace ProfiBiznesRynkowy.Dostawy.DTO
{
    /// <summary>
    /// Dokument WZ raportu dokumentów wg tras.
    /// </summary>
    public class DocumentsWzByRouteQueryResultItem
    {
        public int DocumentId { get; set; }

        public string RouteName { get; set; }

        public string ContractorShort { get; set; }

        public DateTime IssueDate { get; set; }

        public string WarehouseDocumentNumber { get; set; }

        public string SalesDocumentNumber { get; set; }
    }
}
