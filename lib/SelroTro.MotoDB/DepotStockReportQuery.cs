namespace SelroTro.MotoDB
{
    /// <summary>
    /// Parametry raportu stanów magazynowych.
    /// </summary>
    public class DepotStockReportQuery
    {
        public int DepotId { get; set; }

        /// <summary>
        /// Lista prefiksów do warunku SQL.
        /// </summary>
        public string Prefixes { get; set; }

        public bool HasNonZeroStockLevels { get; set; }

        public bool HasSummary { get; set; }

        /// <summary>
        /// -1 oznacza brak warunku na stan całkowity.
        /// </summary>
        public int TotalStockFrom { get; set; }

        public string[] SelectedColumns { get; set; }

        public GoodsAvailability GoodsAvailability { get; set; }

        public TimeStockReport TimeStockReport { get; set; }

        public StockingType StockingType { get; set; }
    }
}
