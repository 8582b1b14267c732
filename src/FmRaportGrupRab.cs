/*
 * Builds a grid of contractors against discount groups, with one row per contractor and one column
 * per group, and can export it as a semicolon-separated file. The constructor adds two fixed
 * columns, short name and active flag, then picks one of two data paths from a global setting. One
 * path is keyed by contractor short name and column caption. The other splits each group into
 * further columns by price interval and rotation. In both paths a contractor's own value shows in
 * the default colour, a value inherited from a shared default shows red, and a missing value shows
 * as 0. Loading always runs before cells are written.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using SelroTro.Komponenty.TreeList;
using Newtonsoft.Json;

namespace SelroTro.Raporty
{
    public partial class FmRaportGrupRab : Form
    {
        /// <summary>
        /// Message catalogue used for button captions and for the message shown after export.
        /// </summary>
        private SelroTro.Ogolne.CLKomunikaty Teksty;
        /// <summary>
        /// Filled by ZaladujDaneRabatySlownik and read by WypelnijItemSlowniki; used only on the
        /// dictionary path.
        /// </summary>
        private Dictionary<string, decimal> slow_rabaty;
        //ksztaltowanie ceny
        List<ContractorDiscount> contractorDiscounts;
        /// <summary>
        /// Price-shaping path only: one entry per grid row, added in load order.
        /// </summary>
        List<Contractor> contractors;
        /// <summary>
        /// Runs parallel to the grid columns from index 2, so entry k describes column k+2. Each
        /// entry is added right before its column in WczytajDaneGrupRabatowych, and
        /// WypelnijItemKsztaltowanieCeny relies on that pairing to find a cell's group, interval
        /// and rotation.
        /// </summary>
        List<DiscountGroup> discountGroupsWithPriceInerval;
        /// <summary>
        /// Shared per-profile defaults, used when a contractor has no value of its own for a
        /// column.
        /// </summary>
        List<DiscountDictionary> discountDictionaries;

        /// <summary>
        /// The whole report is loaded synchronously during construction, so the grid is complete
        /// when the constructor returns.
        /// </summary>
        public FmRaportGrupRab()
        {
            InitializeComponent();
            Teksty = new SelroTro.Ogolne.CLKomunikaty();
            
            // Designer captions are replaced by texts looked up by number in the message
            // catalogue.
            this.btEksport.Text=Teksty.ZwrocTekst(752);
            this.btZamknij.Text = Teksty.ZwrocTekst(109);
            // The progress window stays open for the whole load and is closed after sorting.
            Ogolne.FmProgressMaly p = new SelroTro.Ogolne.FmProgressMaly();
            p.Pokaz();
            // Columns 0 and 1 are fixed. Both fill loops start at index 2, and the price-shaping
            // lookup subtracts 2 to reach its group list.
            tvRabaty.Columns.Add("Skrót", 150,ContentAlignment.MiddleLeft);
            tvRabaty.Columns[0].SortDataType = SortDataType.StringSort;
            tvRabaty.Columns.Add("Aktywny", 80, ContentAlignment.MiddleCenter);
            tvRabaty.Columns[1].SortDataType =SortDataType.StringSort;
            
            Zwrotnica.ZWKontrahent zwk = new SelroTro.Zwrotnica.ZWKontrahent();
            Zwrotnica.ZWSlowniki zwsl = new SelroTro.Zwrotnica.ZWSlowniki();

            // The global setting selects the data source; both branches add their own group
            // columns before any rows exist.
            if (Ogolne.CLOgolne.KsztaltowanieCenyRabat)
            {
                RaportRabatyKsztaltowanieCeny(zwsl, zwk);
            }
            else
            {
                RaportRabatySlownik(zwsl, zwk);
            }
            // Rows are sorted on the short-name column only after every cell is filled.
            tvRabaty.Sort(0, true, true);
            p.Zamknij();
        }

        private void RaportRabatySlownik(Zwrotnica.ZWSlowniki zwsl, Zwrotnica.ZWKontrahent zwk)
        {
            // slow_rabaty must be loaded before any cell is written, because WypelnijItemSlowniki
            // reads it.
            ZaladujDaneRabatySlownik();

            // Each entry must contain at least one '|'; otherwise element[1] throws. The second
            // '|'-separated part becomes the column caption, and that caption later forms part of
            // the lookup key, so it has to match the nazwa values in the report data.
            foreach (string sRok in zwsl.ZwrocGrupyRabatowe(1))
            {
                string[] element = sRok.Split('|');
                tvRabaty.Columns.Add(element[1], 100, ContentAlignment.MiddleCenter);

                tvRabaty.Columns[tvRabaty.Columns.Count - 1].SortDataType = SortDataType.FloatSort;
            }

            //odbieram kontrahentow dla ktorych licze
            DataTable dtKontr = zwk.ZaladujNazwyWszystkichKontrahentow(0);

            foreach (DataRow dr in dtKontr.Rows)
            {
                ContainerListViewItem lvi;
                lvi = tvRabaty.Items.Add(dr["skrot"].ToString());
                lvi.SubItems[1].Text = dr["aktywny"].ToString();


                for (int i = 2; i < tvRabaty.Columns.Count; i++)
                { //wpisuje wartosci w kazda kolumne dla kazdego kontrahenta 
                    WypelnijItemSlowniki(dr["skrot"].ToString(), lvi, i);
                }
            }
        }

        /// <summary>
        /// Looks up one cell by the key short name|column caption|mode. The contractor's own value
        /// (mode R) wins and keeps the default colour; failing that, the shared value (mode P) is
        /// shown in red; otherwise the cell shows 0. Example: for short name ABC and column G1,
        /// ABC|G1|R is tried first, then ABC|G1|P.
        /// </summary>
        private void WypelnijItemSlowniki(string skrot, ContainerListViewItem lvi, int i)
        {
            string PozostalaGrupaKlucRabat = skrot + "|" + tvRabaty.Columns[i].Text + "|" + "P";
            string KlientGrupaKlucRabat = skrot + "|" + tvRabaty.Columns[i].Text + "|" + "R";
            decimal l;
            if (slow_rabaty.TryGetValue(KlientGrupaKlucRabat, out l))
            {
                lvi.SubItems[i].Text = l.ToString(); ; return;
            }
            else if (slow_rabaty.TryGetValue(PozostalaGrupaKlucRabat, out l))
            {
                lvi.SubItems[i].Text = l.ToString();
                lvi.SubItems[i].ForeColor = Color.Red; return;
            }
            else 
            { lvi.SubItems[i].Text = "0"; }
                        
        }

        /// <summary>
        /// A P row is skipped when an R value for the same contractor and group is already stored.
        /// If the R row comes later, both keys end up stored, which does not change the display
        /// because the lookup tries R first. A repeated key is overwritten by the later row. Rows
        /// with other modes are stored but are read only if they happen to be R or P.
        /// </summary>
        private void ZaladujDaneRabatySlownik()
        {
            DataTable dtSlowRabaty = new Zwrotnica.ZWRaport().RaportRabaty();
            //klucz=skrot_kontrahenta+"|"+skrot_slownika+"|"+tryb(glowny) wartosc= wartoscd
            slow_rabaty = new Dictionary<string, decimal>();
            foreach (DataRow dr in dtSlowRabaty.Rows)
            {
                string Klucz = dr["skrot"].ToString() + "|" + dr["nazwa"].ToString() + "|" + dr["tryb"].ToString();
                string KluczKlient = dr["skrot"].ToString() + "|" + dr["nazwa"].ToString() + "|" + "R";
                decimal dal;
                if (dr["tryb"].ToString() == "P")
                {
                    //sprawdz czy istnieje wpis dla kontrahenta
                    if (!slow_rabaty.TryGetValue(KluczKlient, out dal))
                    {
                        slow_rabaty[Klucz] = Convert.ToDecimal(dr["wartosc"]);
                    }
                }
                else
                { slow_rabaty[Klucz] = Convert.ToDecimal(dr["wartosc"]); }
            }
        }

        /// <summary>
        /// Order matters: group columns and the parallel group list come first, then contractors,
        /// then discount data, and only then the cells, which read all three.
        /// </summary>
        private void RaportRabatyKsztaltowanieCeny(Zwrotnica.ZWSlowniki zwsl, Zwrotnica.ZWKontrahent zwk)
        {
            WczytajDaneGrupRabatowych(zwsl);
            WczytajKontrahentow(zwk);
            ZaladujDaneRabatyKsztaltowanieCeny();
            WypelnijTabeleKsztaltowanieCeny();
        }

        private void WczytajDaneGrupRabatowych(Zwrotnica.ZWSlowniki zwsl)
        {
            DataTable discountGroups = zwsl.ZwrocGrupyRabatoweKsztaltowanieCeny();
            DataTable priceDiscounts = zwsl.ZwrocPrzedzialyCenoweKsztaltowanieCeny();
            DataTable rotationDiscounts = zwsl.ZwrocRotacjeKsztaltowanieCeny();
            discountGroupsWithPriceInerval = new List<DiscountGroup>();
            List<PriceInterval> priceIntervals = new List<PriceInterval>();
            List<Rotation> rotations = new List<Rotation>();
            foreach (DataRow dr in priceDiscounts.Rows)
            {
                // Each interval is stored as JSON in the data column. Its ID is then set from
                // przedzial_cenowy_id, replacing any ID taken from the JSON.
                PriceInterval priceInterval = JsonConvert.DeserializeObject<PriceInterval>(dr["data"].ToString());
                priceInterval.ID= int.Parse(dr["przedzial_cenowy_id"].ToString());
                priceIntervals.Add(priceInterval);
            }
            foreach (DataRow dr in rotationDiscounts.Rows)
            {
                
                // A rotation whose interval id does not parse gets PriceIntervalId -1, so it is
                // not tied to any interval loaded with a non-negative ID.
                bool isArgs = int.TryParse(dr["przedzial_cenowy_id"].ToString(), out int prcPriceIntervalIdArg);
                Rotation rotation = new Rotation
                {
                    RotationId = int.Parse(dr["rot_id"].ToString()),
                    RotationName = dr["nazwa_rotacji"].ToString(),
                    DefaultValue = decimal.Parse(dr["wartosc_domyslna"].ToString()),
                    PriceIntervalId = isArgs ? prcPriceIntervalIdArg : -1
                };
                rotations.Add(rotation);
            }

            // Each group gets a base column, then one column per matching interval and possibly
            // one per interval-with-rotation, all added next to each other.
            foreach (DataRow dr in discountGroups.Rows)
            {
                int discountGroupId = int.Parse(dr["gr_id"].ToString());
                string discountGroupName = dr["nazwa_grupy"].ToString();
                tvRabaty.Columns.Add(discountGroupName, 100, ContentAlignment.MiddleCenter);
                tvRabaty.Columns[tvRabaty.Columns.Count - 1].SortDataType = SortDataType.FloatSort;

                // The base entry has interval and rotation 0. It matches contractor discounts
                // whose interval or rotation was missing, since those default to 0 on load.
                DiscountGroup discount = new DiscountGroup
                {
                    DiscountGroupId = discountGroupId,
                    DiscountGroupName = discountGroupName,
                    PriceIntervalId = 0,
                    RotationId = 0,
                    PriceFrom = 0,
                    PriceTo = 0
                };
                discountGroupsWithPriceInerval.Add(discount);

                // Any exception inside the interval loop is swallowed, and processing continues
                // with the next group.
                try
                {
                    // Intervals are taken in ascending PriceFrom, which sets the left-to-right
                    // order of this group's interval columns.
                    foreach (var priceInterval in priceIntervals.OrderBy(x => x.PriceFrom))
                    {
                        // An interval belongs to this group either as a top-level interval
                        // (SubGroup 0) of its DiscoutGroup, or through its SubGroup. Example:
                        // SubGroup 0 with DiscoutGroup 5 matches group 5, while SubGroup 7 matches
                        // group 7 only.
                        if ((priceInterval.SubGroup == 0 && discountGroupId == priceInterval.DiscoutGroup) || discountGroupId == priceInterval.SubGroup)
                        {
                            var dscw = new DiscountGroup
                            {
                                DiscountGroupId = discountGroupId,
                                DiscountGroupName = discountGroupName,
                                PriceIntervalId = priceInterval.ID,
                                PriceFrom = priceInterval.PriceFrom,
                                PriceTo = priceInterval.PriceTO,
                                RotationId = priceInterval.Rotation
                            };
                            discountGroupsWithPriceInerval.Add(dscw);
                            string txt = dscw.DiscountGroupName + "-->FROM:" + dscw.PriceFrom.ToString()
                                         + "-TO:" + dscw.PriceTo.ToString();
                            tvRabaty.Columns.Add(txt
                                , 100, ContentAlignment.MiddleCenter);
                            tvRabaty.Columns[tvRabaty.Columns.Count - 1].SortDataType = SortDataType.FloatSort;
                        }

                        // Only the first rotation attached to this interval is used. When it
                        // exists and the interval belongs to the group, a second column carrying
                        // that rotation's id is added right after the plain interval column.
                        var r = rotations.FirstOrDefault(x => x.PriceIntervalId == priceInterval.ID);
                        if (r != null && ((priceInterval.SubGroup == 0 && discountGroupId == priceInterval.DiscoutGroup) || discountGroupId == priceInterval.SubGroup))
                        {
                            var dscw = new DiscountGroup
                            {
                                DiscountGroupId = discountGroupId,
                                DiscountGroupName = discountGroupName,
                                PriceIntervalId = priceInterval.ID,
                                PriceFrom = priceInterval.PriceFrom,
                                PriceTo = priceInterval.PriceTO,
                                RotationId = r.RotationId
                            };

                            discountGroupsWithPriceInerval.Add(dscw);

                            string txt = dscw.DiscountGroupName + "-->FROM:" + dscw.PriceFrom.ToString()
                                                         + "-TO:" + dscw.PriceTo.ToString() + "Rotacja: " + r.RotationName;
                            tvRabaty.Columns.Add(txt
                                , 100, ContentAlignment.MiddleCenter);
                            tvRabaty.Columns[tvRabaty.Columns.Count - 1].SortDataType = SortDataType.FloatSort;
                        }
                    }
                }
                catch { };
            }

        }

        private void WczytajKontrahentow(Zwrotnica.ZWKontrahent zwk)
        {
            DataTable contraCT = zwk.ReturnContractorDiscountProfile(false);
            contractors = new List<Contractor>();
            foreach(DataRow row in contraCT.Rows)
            {
                // A missing or non-numeric profile number becomes 0, which then selects profile 0
                // in the dictionary defaults.
                bool isNr = int.TryParse(row["nr_profilu_rabat"].ToString(), out int prcProfileNr);
                Contractor contractor = new Contractor
                {
                    ContractorId = int.Parse(row["kontr_id"].ToString()),
                    ContractorName = row["skrot"].ToString(),
                    DiscountProfileNo = isNr ? prcProfileNr : 0,
                    Active = row["aktywny"].ToString()                   
                };
                contractors.Add(contractor);
            }
        }

        private void ZaladujDaneRabatyKsztaltowanieCeny()
        {
            
            Zwrotnica.ZWRaport zwr = new SelroTro.Zwrotnica.ZWRaport();
            DataTable dtSlowRabaty = zwr.RaportRabatyKsztaltowanie();
            contractorDiscounts = new List<ContractorDiscount>();

            foreach (DataRow dr in dtSlowRabaty.Rows)
            {
                // A failed parse leaves its out value at 0, and the flags below decide whether
                // that 0 is used.
                bool b1 = int.TryParse(dr["kontr_id"].ToString(), out int kontrId);                
                bool b2 = int.TryParse(dr["gr_id"].ToString(), out int grId);
                bool b4 = int.TryParse(dr["przedzial_cenowy_id"].ToString(), out int prcId);
                bool b5 = int.TryParse(dr["rot_id"].ToString(), out int rotId);
                bool b6 = decimal.TryParse(dr["rabat_procentowy"].ToString(), out decimal rabatValue);

                // A row is kept when either the contractor id or the group id parses; the one that
                // fails stays 0.
                if (b1 || b2)
                {
                    ContractorDiscount discount = new ContractorDiscount
                    {
                        ContractorId = kontrId,
                        DiscountGroupId = grId,
                        PriceIntervalId = b4 ? prcId : 0,
                        RotationId = b5 ? rotId : 0,
                        Value = b6 ? rabatValue : 0
                    };
                    contractorDiscounts.Add(discount);
                }
            }
            DataTable dtSlowRabatyGr = zwr.RaportRabatyKsztaltowanieSlowniki();
            discountDictionaries = new List<DiscountDictionary>();

            foreach (DataRow dr in dtSlowRabatyGr.Rows)
            {
                try
                {
                    int.TryParse(dr["gr_id"].ToString(), out int discountGroupdId);
                    int.TryParse(dr["przedzial_cenowy_id"].ToString(), out int priceIntervalId);
                    int.TryParse(dr["rot_id"].ToString(), out int rotationId);
                    // Each row holds a JSON list of per-profile values. A row that throws while
                    // parsing is dropped by the catch. Ids that fail to parse are left at 0.
                    List<ProfileValue> profilePrices = JsonConvert.DeserializeObject<List<ProfileValue>>(dr["stored"].ToString());
                    var dictionary = new DiscountDictionary
                    {
                        DiscountId = discountGroupdId,
                        PriceIntervalId = priceIntervalId,
                        RotationId = rotationId,
                        Prices = profilePrices
                    };
                    discountDictionaries.Add(dictionary);
                }
                catch { }
            }
        }

        /// <summary>
        /// Adds one row per contractor in load order, then fills every group column of that row.
        /// </summary>
        private void WypelnijTabeleKsztaltowanieCeny()
        {
            foreach (Contractor contractor in contractors)
            {
                ContainerListViewItem lvi;
                lvi = tvRabaty.Items.Add(contractor.ContractorName);
                lvi.SubItems[1].Text = contractor.Active;

                for (int i = 2; i < tvRabaty.Columns.Count; i++)
                { //wpisuje wartosci w kazda kolumne dla kazdego kontrahenta 
                    WypelnijItemKsztaltowanieCeny(contractor, lvi, i);
                }

            }
        }

        /// <summary>
        /// Finds the cell's column description by index. A matching contractor discount must agree
        /// on contractor, group, interval and rotation, and is shown in the default colour.
        /// Otherwise the shared dictionary entry for the same group, interval and rotation supplies
        /// the value for the contractor's profile, shown red. If the profile is absent, the cell
        /// still turns red but reads 0. If there is no dictionary entry, the cell shows 0 in the
        /// default colour.
        /// </summary>
        void WypelnijItemKsztaltowanieCeny(Contractor contractor, ContainerListViewItem lvi, int i)
        {
            // Column 2 maps to entry 0, column 3 to entry 1, and so on.
            var discount = discountGroupsWithPriceInerval[i - 2];
            var foundContractorDiscount = contractorDiscounts.FirstOrDefault(c => c.ContractorId == contractor.ContractorId && c.DiscountGroupId == discount.DiscountGroupId && c.PriceIntervalId == discount.PriceIntervalId && c.RotationId == discount.RotationId);
            if (foundContractorDiscount != null)
                lvi.SubItems[i].Text = foundContractorDiscount.Value.ToString();
            else
            {
                var dict = discountDictionaries.FirstOrDefault(d => d.DiscountId == discount.DiscountGroupId && d.PriceIntervalId == discount.PriceIntervalId && d.RotationId == discount.RotationId);
                if (dict != null)
                {
                    // Example: a contractor with profile number 3 takes the entry whose ProfileId
                    // is 3.
                    var value = dict.Prices.FirstOrDefault(v => v.ProfileId == contractor.DiscountProfileNo);
                    lvi.SubItems[i].Text = value == null ? "0" : value.Value.ToString();
                    lvi.SubItems[i].ForeColor = Color.Red;
                }
                else
                    lvi.SubItems[i].Text = "0";
                
            }
        }

        private void btZamknij_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Writes every column caption and every row's cell texts, separated by ';', in grid order.
        /// </summary>
        private void btEksport_Click(object sender, EventArgs e)
        {
            SelroTro.Ogolne.CLExport ce = new SelroTro.Ogolne.CLExport();

            // A null or empty path means no file was chosen, and nothing is written.
            string sPliczek = ce.Export_SciezkaCSV("", true);

            if (String.IsNullOrEmpty(sPliczek))
            {
                return;
            }

            // The file is overwritten rather than appended to and uses the system default
            // encoding.
            System.IO.StreamWriter sw = new System.IO.StreamWriter(sPliczek, false, Encoding.Default);

            string sNaglowki = "";

            for (int i = 0; i < tvRabaty.Columns.Count; i++)
            {
                sNaglowki = sNaglowki + tvRabaty.Columns[i].Text + ";";
            }

            // Removes the trailing ';'. The grid always has at least the two fixed columns, so the
            // string is never empty here.
            sNaglowki = sNaglowki.Substring(0, sNaglowki.Length - 1);

            sw.WriteLine(sNaglowki);
            //przypisz wartosc do zmiennej
            foreach (ContainerListViewItem lvi in tvRabaty.Items)
            {
                sNaglowki = "";
                // Each row uses the same column count as the header, so cells line up with the
                // captions.
                for (int i = 0; i < tvRabaty.Columns.Count; i++)
                {
                    sNaglowki = sNaglowki + lvi.SubItems[i].Text + ";";
                }
                sNaglowki = sNaglowki.Substring(0, sNaglowki.Length - 1);
                //wiersz z wartosciami
                sw.WriteLine(sNaglowki);
            }
            sw.Close();
            // The message is shown only after the file has been closed.
            Teksty.Informacja(1028);
        }

        /// <summary>
        /// One grid row on the price-shaping path; the profile number selects the dictionary
        /// default.
        /// </summary>
        internal class Contractor
        {
            public int ContractorId { get; set; }
            public string ContractorName { get; set; }
            public int DiscountProfileNo { get; set; }
            public string Active { get; set; }
        }
        /// <summary>
        /// Describes one grid column from index 2 onward; interval and rotation 0 mark the group's
        /// base column.
        /// </summary>
        internal class DiscountGroup
        {
            public int DiscountGroupId { get; set; }
            public string DiscountGroupName { get; set; }
            public int PriceIntervalId { get; set; }
            public decimal PriceFrom { get; set; }
            public decimal PriceTo { get; set; }
            public int RotationId { get; set; }
        }
        /// <summary>
        /// A value set for one contractor, matched by contractor, group, price interval and rotation.
        /// </summary>
        internal class ContractorDiscount
        {
            public int ContractorId { get; set; }
            public int DiscountGroupId { get; set; }
            /// <summary>
            /// 0 here means no interval, matching a base column entry.
            /// </summary>
            public int PriceIntervalId { get; set; }
            public int RotationId { get; set; }
            public decimal Value { get; set; }
        }
        /// <summary>
        /// Shared defaults for one group, interval and rotation, with one value per profile.
        /// </summary>
        internal class DiscountDictionary
        {
            public int DiscountId { get; set; }
            public int PriceIntervalId { get; set; }
            public int RotationId { get; set; }
            public List<ProfileValue> Prices { get; set; }
        }
        /// <summary>
        /// Deserialized from the stored JSON list; ProfileId is compared with the contractor's
        /// profile number.
        /// </summary>
        internal class ProfileValue
        {
            public decimal Value { get; set; }
            public int ProfileId { get; set; }
        }

        /// <summary>
        /// Filled by Json.NET from the data column, which matches property names without regard to
        /// case, so JSON names must match these property names as written.
        /// </summary>
        internal class PriceInterval
        {
            public int ID { get; set; }
            public int DiscoutGroup { get; set; }
            public int SubGroup { get; set; }
            public int Rotation { get; set; }
            public decimal PriceTO { get; set; }
            public decimal PriceFrom { get; set; }
            public float DefaultValue { get; set; }
            public DateTime? LastModified { get; set; }
        }

        /// <summary>
        /// Built from the rotations table; PriceIntervalId -1 means no interval id was given.
        /// </summary>
        internal class Rotation
        {
            public int RotationId { get; set; }
            public string RotationName { get; set; }
            public decimal DefaultValue { get; set; }
            public int PriceIntervalId { get; set; }
        }
    }



}
