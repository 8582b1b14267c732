using SelroTro.Ogolne.Models;
using System.Collections.Generic;
using System.Linq;

namespace SelroTro.Raporty.Helpers
{
    internal static class SzczegolyPlatnosciUtils
    {
        /// <summary>
        /// Sprawdza czy wystapily operacje z oplaceniem mieszanym
        /// </summary>
        internal static bool IsMixedPayments(RaportDebt raport, List<RaportDebt> raportDebts)
        {
            bool result = false;
            var pay = raportDebts.Where(f => f.DebtNumber == raport.DebtNumber);
            if (pay != null && pay.Count() >= 2)
            {
                // For one debt number, methods 1,1 give false and 1,2 give true. A debt seen only
                // once is never mixed.
                result = pay.Select(s => s.NrPaymentMethod).Distinct().Count() > 1;
            }
            return result;
        }

        /// <summary>
        /// Sprawdza czy rekord jest zduplikowany w systemie (z tej samej operacji)
        /// na bazie numeru i identyfikatora naleznosci
        /// </summary>
        internal static bool IsDoubledRecord(List<RaportDebt> result, RaportDebt raport)
        {
            bool suspectDoubledRecord = false;
            // IndexOf returns -1 for a record not in the list, which gives index 0. The last
            // record of each debt is never flagged, because no later row repeats it.
            int index = result.IndexOf(raport) + 1;
            bool b = result.Count > index;
            if (result.Count > 1 && b)
            {
                // Both counts are taken separately over the rows after this one. Some later row
                // must share the DebtNumber and some the DebtID, though not necessarily the same row.
                bool c3 = result.Skip(index).Where(w => w.DebtNumber == raport.DebtNumber).Count() > 0;
                bool c2 = result.Skip(index).Where(w => w.DebtID == raport.DebtID).Count() > 0;
                if (c3 && c2)
                    suspectDoubledRecord = true;
            }
            return suspectDoubledRecord;
        }
    }
}
