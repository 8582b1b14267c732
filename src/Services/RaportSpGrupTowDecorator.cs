/*
 * Fetches the product group sales report from ZWRaport as pipe-delimited rows. When a customer
 * staff entry is chosen, it keeps only the rows whose first field is one of that entry's
 * contractors. For the one-level product group and per-article groupings, the kept rows also lose
 * that first field; other groupings keep it. GetReportResult runs the fetch and then the filter,
 * and the class holds no state between calls.
 */
using SelroTro.MotoDB.Reports.ProductGroupSales.Models.Enums;
using SelroTro.Ogolne.Consts;
using SelroTro.Ogolne.Models.Reports;
using SelroTro.Zwrotnica;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using static SelroTro.Raporty.FmRaportSpGrupTow;

namespace SelroTro.Raporty.Services
{
    internal class RaportSpGrupTowDecorator
    {
        /// <summary>
        /// In the report query we need the company id to do the filter
        /// First we do standard query
        /// Next we do filter based on the company id
        /// </summary>
        public string[] GetReportResult(DatyOdDo dates,
                                           string selectedPrefixes,
                                           int[] branchesIds,
                                           ProductGroupsSalesReportDocumentsTypeConstraint pgsr,
                                           bool includeServicesCheckBox,
                                           bool includeDiscountsCheckBox,
                                           bool includeRegenerationArticlesCheckBox,
                                           int contractorServiceId,
                                           bool chbSumowaniewgFiks,
                                           ProductGroupsSalesReportGrouping pgsrg,
                                           ContractorType[] cType,
                                           ContractorKind ck,
                                           CustomerStaff cs,
                                           bool filterByStaff)
        {
            // The CustomerStaff argument is not sent to the data call; only the filterByStaff flag
            // is. The staff selection itself is applied afterwards in FilterRecords.
            string[] raw = GetRawData(dates, selectedPrefixes, branchesIds, pgsr, includeServicesCheckBox, includeDiscountsCheckBox, includeRegenerationArticlesCheckBox,
                contractorServiceId, chbSumowaniewgFiks, pgsrg, cType, ck, filterByStaff);
            raw = FilterRecords(raw, cs, pgsrg);
            return raw;
        }

        private string[] FilterRecords(string[] raw, CustomerStaff cs, ProductGroupsSalesReportGrouping selgrup)
        {
            List<string> filtered = new List<string>();

            // A staff entry with a null or empty Name turns filtering off: every row is copied
            // unchanged, whatever the grouping.
            if (string.IsNullOrEmpty(cs.Name))
            {
                filtered.AddRange(raw);
            }
            else
            {
                for (int i = 0; i < raw.Length; i++)
                {
                    string[] splitted = raw[i].Split('|');
                    // Matching is exact, comparing the first '|'-separated field with each
                    // Contractors entry.
                    if (cs.Contractors.Any(a => a == splitted[0]))
                    {
                        if (selgrup == ProductGroupsSalesReportGrouping.ProductGroupOneLevel || selgrup == ProductGroupsSalesReportGrouping.ByArticle)
                        {
                            // IndexOf finds the first '|', so only the leading field is removed.
                            // Example: a kept row "K12|GR|100" becomes "GR|100".
                            filtered.Add(raw[i].Substring(raw[i].IndexOf('|') + 1));
                        }
                        else
                        {
                            filtered.Add(raw[i]);
                        }
                    }
                }
            }
            return filtered.ToArray();
        }

        /// <summary>
        /// Passes every option on to a new ZWRaport instance's ProductGroupsSalesReport, with the
        /// date range split into DataOd and DataDo.
        /// </summary>
        private string[] GetRawData(DatyOdDo dates, 
                                    string getSelectectPrefix, 
                                    int[] getSelectectBranche, 
                                    ProductGroupsSalesReportDocumentsTypeConstraint ppgsr,
                                    bool chbInclServices,
                                    bool chbInlcDiscounts, 
                                    bool chbRegeneracjaszkod, 
                                    int getService,
                                    bool chbSumowaniewgFiks,
                                    ProductGroupsSalesReportGrouping selgrup,
                                    ContractorType[] cType, 
                                    ContractorKind ck,
                                    bool fBySales)
        {
            return new ZWRaport().ProductGroupsSalesReport(dates.DataOd, dates.DataDo, getSelectectPrefix, getSelectectBranche, ppgsr, chbInclServices, chbInlcDiscounts,
                            chbRegeneracjaszkod, getService, chbSumowaniewgFiks, selgrup, cType, ck, fBySales);
        }
    }
}
