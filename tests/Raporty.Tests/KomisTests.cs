/*
 * Exercises the consignment, GTU/MPP and FmRaportMotoProfit reports end to end. Each test seeds
 * rows through DaneTestowe, then takes one of two routes. It either drives a report form by
 * invoking private handlers and reading private fields through the Odbicie helpers Pole, Kliknij
 * and Wywolaj, or it calls the data layer (ZWKomis, ZWRaport) directly and compares the rows. The
 * form tests check the tree list and the export DataTable filled by the same handler, so both
 * views of one load must agree. One test also hosts the consignment value service over HTTP on a
 * free loopback port and tears it down together with its temp data file.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using SelroTro.Komponenty.TreeList;
using SelroTro.MotoCls;
using SelroTro.ObiektyDanych;
using SelroTro.Ogolne;
using SelroTro.Ogolne.Enums;
using SelroTro.Raporty;
using SelroTro.Zwrotnica;
using SerwisKomisu;
using Xunit;
using static Raporty.Tests.Odbicie;

namespace Raporty.Tests
{
    public class KomisTests
    {

        /// <summary>
        /// Przyjęcie komisowe artykułu KOMT/1 (5 szt., zostały 3), WZ/KOMT/1 wydająca 2 szt. i WZ/KOMT/2
        /// wydająca 1 szt. ze stanu komisowego; KOMT/2 przyjęty w komis (4 szt.) i niewydany.
        /// </summary>
        private static int[] WstawKomis(DaneTestowe dane, int uzytId)
        {
            int magazynId = dane.Wstaw("magazyn", "nr_magazynu", new { skrot = "KOMT" });
            int artId = dane.Wstaw("artykul", "art_id", new { prefiks = "KOMT", indeks = "1", nazwa = "Filtr komisowy" });
            dane.Wstaw("artykul_magazyn", "art_id", new { art_id = artId, nr_magazynu = magazynId, lokalizacja = "A-01" });
            int przyjecieId = dane.Wstaw("dokument_mag", "dokmag_id", new { rodzaj = "(", numer = "PK/KOMT/1", nr_magazynu = magazynId, data_wystawienia = new DateTime(2024, 3, 1) });
            // ilosc_na_stanie 3 of 5 is the remainder the report shows on the article row. The
            // positions marked komis = 'T' (2 on WZ/KOMT/1, 1 on WZ/KOMT/2) are the ones expected
            // as drawn quantities. The unmarked position of 1 on WZ/KOMT/1 does not change the
            // drawn figure of 2.
            dane.Wstaw("pozycja", "poz_id", new { dokmag_id = przyjecieId, art_id = artId, ilosc = 5m, ilosc_na_stanie = 3m, cena = 12.5m });
            int wzId = dane.Wstaw("dokument_mag", "dokmag_id", new { rodzaj = "W", numer = "WZ/KOMT/1", nr_magazynu = magazynId, data_wystawienia = new DateTime(2024, 3, 5), uzyt_id = uzytId });
            dane.Wstaw("pozycja", "poz_id", new { dokmag_id = wzId, art_id = artId, ilosc = 2m, cena = 20m, komis = "T" });
            dane.Wstaw("pozycja", "poz_id", new { dokmag_id = wzId, art_id = artId, ilosc = 1m, cena = 20m });
            int wz2Id = dane.Wstaw("dokument_mag", "dokmag_id", new { rodzaj = "W", numer = "WZ/KOMT/2", nr_magazynu = magazynId, data_wystawienia = new DateTime(2024, 3, 6), uzyt_id = uzytId });
            dane.Wstaw("pozycja", "poz_id", new { dokmag_id = wz2Id, art_id = artId, ilosc = 1m, cena = 20m, komis = "T" });
            int art2Id = dane.Wstaw("artykul", "art_id", new { prefiks = "KOMT", indeks = "2", nazwa = "Olej komisowy" });
            dane.Wstaw("pozycja", "poz_id", new { dokmag_id = przyjecieId, art_id = art2Id, ilosc = 4m, ilosc_na_stanie = 4m, cena = 30m });
            // Both article ids are returned so callers can restrict data-layer queries to these
            // two articles, whatever else is in the database.
            return new[] { artId, art2Id };
        }

        [Fact]
        public void RaportKomisowy_PokazujePobraniaWgArtykuluIWgWz()
        {
            using (var dane = new DaneTestowe())
            {
                // ZalogujAdministratora returns the user id that becomes the issuer of both WZ
                // documents. Its login reappears as Test tkomis in the issuer column.
                WstawKomis(dane, dane.ZalogujAdministratora("tkomis"));
                using (var forma = new FmRaportKomisowy())
                {
                    var lista = Pole<ContainerListView>(forma, "tvKomis");
                    Kliknij(forma, "btOdswiez_Click");
                    var artykul = lista.Items.Single(i => i.SubItems[0].Text == "KOMT" && i.SubItems[1].Text == "1");
                    Assert.Equal("Filtr komisowy", artykul.SubItems[2].Text);
                    // On the article row, column 3 is the remainder (3 of 5) and column 4 is the
                    // price from the WZ positions (20), not the receipt price of 12.5.
                    Assert.Equal(new[] { 3m, 20m }, new[] { artykul.SubItems[3].Text.ToDecimal(), artykul.SubItems[4].Text.ToDecimal() });
                    // Child rows are grouped per WZ document, one per document even though
                    // WZ/KOMT/1 has two positions, in ascending number order.
                    Assert.Equal(new[] { "WZ/KOMT/1", "WZ/KOMT/2" }, artykul.Items.Cast<ContainerListViewItem>().Select(i => i.SubItems[5].Text));
                    var pobranie = artykul.Items[0];
                    Assert.Equal(2m, pobranie.SubItems[6].Text.ToDecimal());
                    Assert.Equal("Test tkomis", pobranie.SubItems[8].Text);
                    var niewydany = lista.Items.Single(i => i.SubItems[0].Text == "KOMT" && i.SubItems[1].Text == "2");
                    Assert.Equal(new[] { 4m, 0m }, new[] { niewydany.SubItems[3].Text.ToDecimal(), niewydany.Items.Count });
                    // The export flattens into one row per WZ plus one row per article without WZ.
                    // The remainder 3 appears only on the first WZ row, the second WZ row has no
                    // stock value, and KOMT/2 carries 4 with no WZ number.
                    Assert.Equal(new object[] { 3m, "WZ/KOMT/1", DBNull.Value, "WZ/KOMT/2", 4m, DBNull.Value },
                        Pole<DataTable>(forma, "dtEksport").Select("Prefiks = 'KOMT'").SelectMany(w => new[] { w["Ilość na stanie"], w["Numer WZ"] }));

                    // Każde odświeżenie buduje kolumny od nowa i sortuje rosnąco po numerze WZ.
                    Pole<RadioButton>(forma, "rbNumerWZ").Checked = true;
                    // The load is repeated so that the second rebuild is checked against the same
                    // order and the same set of rows.
                    for (int odswiezenie = 0; odswiezenie < 2; odswiezenie++)
                    {
                        Kliknij(forma, "btOdswiez_Click");
                        Assert.Equal(new[] { "WZ/KOMT/1", "WZ/KOMT/2" }, lista.Items.Select(i => i.SubItems[0].Text).Where(n => n.StartsWith("WZ/KOMT/")));
                    }
                    var wz = lista.Items.Single(i => i.SubItems[0].Text == "WZ/KOMT/1");
                    Assert.Equal("Test tkomis", wz.SubItems[2].Text);
                    Assert.Equal(new[] { "KOMT", "1" }, new[] { wz.Items[0].SubItems[3].Text, wz.Items[0].SubItems[4].Text });
                    // The WZ row's Tag holds a list of position objects. Lokalizacja is read by
                    // reflection, so only the field name is relied on, and it must be the A-01
                    // location seeded in artykul_magazyn.
                    object pozycja = ((System.Collections.IList)wz.Tag)[0];
                    Assert.Equal("A-01", pozycja.GetType().GetField("Lokalizacja").GetValue(pozycja));
                    DataRow eksport = Pole<DataTable>(forma, "dtEksport").Select("[Numer WZ] = 'WZ/KOMT/1'").Single();
                    // In WZ grouping the export still has one row per position: drawn 2, remainder
                    // 3 and price 20 for the marked position.
                    Assert.Equal(new object[] { "KOMT", 2m, 3m, 20m }, new[] { eksport["Prefiks"], eksport["Ilość pobrana"], eksport["Ilość na stanie"], eksport["Cena"] });
                }
            }
        }

        [Fact]
        public void RaportKomisowy_FiltrStanuOddzielaPobraneOdNiesprzedanych()
        {
            using (var dane = new DaneTestowe())
            {
                int[] artId = WstawKomis(dane, dane.ZalogujAdministratora("tkomisf"));
                // Each row is rendered as index:WZ number:remainder with invariant 0.##
                // formatting, so 3.000 becomes 3 and an empty WZ number leaves two adjacent
                // colons.
                Func<int, string[]> wiersze = filtr => new ZWKomis().ZaladujRaportKomisowy(filtr).Select($"art_id in ({artId[0]}, {artId[1]})")
                    .Select(w => w["indeks"] + ":" + w["numer_wz"] + ":" + w["ilosc_na_stanie"].ToDecimal().ToString("0.##", CultureInfo.InvariantCulture)).ToArray();

                // Resztę niesie pierwsza WZ artykułu; osobny wiersz stanu ma tylko artykuł bez WZ.
                Assert.Equal(new[] { "1:WZ/KOMT/1:3", "1:WZ/KOMT/2:0", "2::4" }, wiersze(0));
                // Filter 1 keeps only the WZ rows and zeroes their remainder. Filter 2 keeps only
                // the stock rows, where KOMT/1 now gets a row of its own with 3.
                Assert.Equal(new[] { "1:WZ/KOMT/1:0", "1:WZ/KOMT/2:0" }, wiersze(1));
                Assert.Equal(new[] { "1::3", "2::4" }, wiersze(2));
            }
        }

        [Fact]
        public void WartoscKomisu_UslugaDostawcyLiczyWartosciIOdmawiaZlymDanym()
        {
            string plik = Path.GetTempFileName();
            // The data file has a comment line and three records. Two records share 777/CVT/4321,
            // and the 778 record must not count. With the last field as price, 10×2.50 + 1×100
            // gives the 125.00 total and 4×2.50 + 1×100 gives the 110.00 unsold value.
            File.WriteAllLines(plik, new[] { "# test", "777;CVT;4321;A1;10;4;2.50", "777;CVT;4321;A2;1;1;100", "778;CVT;4321;A3;1;1;9" });
            var wolny = new TcpListener(IPAddress.Loopback, 0);
            // The listener binds port 0 only to learn a free port number. It is stopped again so
            // UslugaKomisu can listen on that port.
            wolny.Start();
            string adres = $"http://127.0.0.1:{((IPEndPoint)wolny.LocalEndpoint).Port}/komis/";
            wolny.Stop();
            HttpListener usluga = UslugaKomisu.Uruchom(adres, plik);
            try
            {
                using (var dane = new DaneTestowe())
                {
                    int dostawcaId = dane.Wstaw("kontrahent", "kontr_id", new { skrot = "MPF-T", rodzaj = "D" });
                    dane.Wstaw("dostawca_online", "dostawca_id", new { dostawca_id = dostawcaId, komis_fiks = "777", komis_cyvedor = "CVT", komis_pin = "4321" });
                    // An inactive endpoint is seeded before the active one, so ZwrocAktywnyAdresWS
                    // has to choose by the aktywny flag rather than by insertion order.
                    dane.Wstaw("dostawca_online_ws", "ws_id", new { dostawca_id = dostawcaId, adres = "http://127.0.0.1:1/", aktywny = false });
                    dane.Wstaw("dostawca_online_ws", "ws_id", new { dostawca_id = dostawcaId, adres, aktywny = true });
                    CLDostawcaOnLine dostawca = CLDostawcaOnLine.ZwrocDostawceMPF(dostawcaId);
                    var zwKomis = new ZWKomis();

                    string wartosc = zwKomis.ZwrocWartoscKomisu(dostawca.KomisFiks, dostawca.KomisCyvedor, dostawca.KomisPin, dostawca.ZwrocAktywnyAdresWS());
                    Assert.Equal("125.00|110.00", wartosc);
                    using (var okno = new FmWartoscKomisu(wartosc))
                        Assert.Equal(new[] { 125m, 110m }, new[] { "lbWartoscCalk", "lbNiesprzedane" }.Select(l => Pole<Label>(okno, l).Text.Replace("PLN", "").ToDecimal()));
                    // A wrong pin, or a wrong second code, yields an empty string rather than an
                    // exception.
                    Assert.Equal("", zwKomis.ZwrocWartoscKomisu("777", "CVT", "0000", adres));
                    Assert.Equal("", zwKomis.ZwrocWartoscKomisu("777", "CVX", "4321", adres));
                }
            }
            finally
            {
                // The service and the temp file are released in finally, so they are cleaned up
                // even after a failed assertion.
                usluga.Close();
                File.Delete(plik);
            }
        }

        /// <summary>
        /// Faktura GTU/T/1 z kodami GTU_06 i GTU_12 (artykuł z kodem i artykuł niepodlegający GTU),
        /// faktura GTU/T/2 bez żadnego kodu, korekta, paragon, faktura spoza zakresu dat i PZ.
        /// </summary>
        private static void WstawDokumentyGtu(DaneTestowe dane)
        {
            int a1 = dane.Wstaw("artykul", "art_id", new { prefiks = "GTUT", indeks = "1", nazwa = "Olej", kod_gtu = "GTU_06", bez_gtu = false });
            int a2 = dane.Wstaw("artykul", "art_id", new { prefiks = "GTUT", indeks = "2", nazwa = "Śruba", bez_gtu = true });
            int a3 = dane.Wstaw("artykul", "art_id", new { prefiks = "GTUT", indeks = "3", nazwa = "Uszczelka" });
            int vat = dane.Wstaw("s_stawka_vat", "nr_stawki_vat", new { symbol = "23T", procent_vat = 23m });
            // Each call creates a sales document with fixed net 100 and VAT 23, a linked WZ with
            // one position per article, and one dokument_gtu row per given code. These
            // document-level codes are independent of each article's own kod_gtu.
            Action<string, string, DateTime, int[], string[]> faktura = (rodzaj, numer, data, artykuly, kody) =>
            {
                int dokspId = dane.Wstaw("dokument_sp", "doksp_id", new { rodzaj, numer, data_wystawienia = data, netto = 100m, vat = 23m });
                int wzId = dane.Wstaw("dokument_mag", "dokmag_id", new { rodzaj = "W", numer = "WZ-" + numer, data_wystawienia = data, doksp_id = dokspId });
                foreach (int artId in artykuly)
                    dane.Wstaw("pozycja", "poz_id", new { dokmag_id = wzId, art_id = artId, ilosc = 1m });
                foreach (string kod in kody)
                    dane.Wstaw("dokument_gtu", "gtu_id", new { doksp_id = dokspId, kod });
            };
            faktura("F", "GTU/T/1", new DateTime(2024, 3, 10), new[] { a1, a2 }, new[] { "GTU_06", "GTU_12" });
            faktura("F", "GTU/T/2", new DateTime(2024, 3, 12), new[] { a3 }, new string[0]);
            faktura("K", "GTU/T/K", new DateTime(2024, 3, 15), new[] { a1 }, new[] { "GTU_06" });
            faktura("P", "GTU/T/P", new DateTime(2024, 3, 16), new[] { a1 }, new[] { "GTU_06" });
            faktura("F", "GTU/T/5", new DateTime(2024, 5, 1), new[] { a1 }, new[] { "GTU_06" });
            // The PZ holds its GTU code on the warehouse document itself. It prices its positions
            // by cena_zakupu at the seeded 23% rate, and the P query derives its sums from these
            // positions.
            int pzId = dane.Wstaw("dokument_mag", "dokmag_id", new { rodzaj = "Z", numer = "PZ/GTUT/1", data_wystawienia = new DateTime(2024, 3, 11) });
            dane.Wstaw("dokument_gtu", "gtu_id", new { dokmag_id = pzId, kod = "GTU_06" });
            dane.Wstaw("pozycja", "poz_id", new { dokmag_id = pzId, art_id = a1, ilosc = 2m, cena_zakupu = 50m, nr_stawki_vat = vat });
            dane.Wstaw("pozycja", "poz_id", new { dokmag_id = pzId, art_id = a3, ilosc = 1m, cena_zakupu = 10m, nr_stawki_vat = vat });
        }

        [Fact]
        public void RaportKodyGTU_PokazujeFakturyZKodamiArtykulowIBraki()
        {
            using (var dane = new DaneTestowe())
            {
                dane.ZalogujAdministratora("tgtu");
                new FmRaporty(null).Dispose();
                WstawDokumentyGtu(dane);
                using (var forma = new FmRaportKodyGTUNaDokumentach())
                {
                    forma.Show();
                    // The kind is set as a char. With the chosen range, only GTU/T/1 and GTU/T/2
                    // are invoices inside it, and GTU/T/2 has no document codes.
                    Pole<ComboBox>(forma, "rodzajDokumentuCb").SelectedValue = 'F';
                    Pole<DateTimePicker>(forma, "edDataOd").Value = new DateTime(2024, 3, 1);
                    Pole<DateTimePicker>(forma, "edDataDo").Value = new DateTime(2024, 3, 31);
                    Kliknij(forma, "generujButton_Click");

                    var lista = Pole<ContainerListView>(forma, "clvWynikiRaportu");
                    var dokument = lista.Items.Single(i => i.SubItems[0].Text == "GTU/T/1");
                    // Net 100 plus VAT 23 gives the gross value of 123 in column 3.
                    Assert.Equal(new[] { 100m, 123m }, new[] { dokument.SubItems[2].Text.ToDecimal(), dokument.SubItems[3].Text.ToDecimal() });
                    Assert.Equal("GTU_06,GTU_12", dokument.SubItems[4].Text);
                    // Child rows list each WZ position's index, name and article GTU code. The
                    // article flagged bez_gtu shows N/D.
                    Assert.Equal(new[] { "1 Olej GTU_06", "2 Śruba N/D" },
                        dokument.Items.Cast<ContainerListViewItem>().Select(i => $"{i.SubItems[6].Text} {i.SubItems[7].Text} {i.SubItems[8].Text}"));
                    // GTU/T/2, which has no codes, is hidden by default. Kind and date exclude the
                    // correction, the receipt and the out-of-range invoice.
                    Assert.DoesNotContain(lista.Items.Cast<ContainerListViewItem>(), i => i.SubItems[0].Text.StartsWith("GTU/T/") && i.SubItems[0].Text != "GTU/T/1");

                    // Ticking chbShowGtu refilters the list without another click on generate, and
                    // leaves only the documents missing codes.
                    Pole<CheckBox>(forma, "chbShowGtu").Checked = true;
                    Assert.Equal(new[] { "GTU/T/2" }, lista.Items.Cast<ContainerListViewItem>().Select(i => i.SubItems[0].Text).Where(n => n.StartsWith("GTU/T/")));
                }
            }
        }

        [Fact]
        public void RaportKodyGTU_RodzajDokumentuIDatyZawezajaWynik()
        {
            using (var dane = new DaneTestowe())
            {
                WstawDokumentyGtu(dane);
                // Rows are limited to the GTUT prefix so that other data in the database cannot
                // change the expected lists.
                Func<char, DataRow[]> wiersze = rodzaj => new ZWRaport()
                    .RaportKodyGTUNaDokumentach(new DateTime(2024, 3, 1, 15, 0, 0), new DateTime(2024, 3, 31, 8, 0, 0), rodzaj)
                    .Select("prefiks = 'GTUT'");

                // For F, one row comes out per position and code pair. GTU/T/1 has two positions
                // and two codes, which gives four rows, and GTU/T/2 adds one row with an empty
                // code.
                Assert.Equal(new[] { "GTU/T/1:GTU_06", "GTU/T/1:GTU_12", "GTU/T/1:GTU_06", "GTU/T/1:GTU_12", "GTU/T/2:" },
                    wiersze('F').Select(w => w["numer"] + ":" + w["kod"]));
                Assert.Equal(new[] { "GTU/T/K" }, wiersze('K').Select(w => w["numer"].ToString()));
                DataRow[] pz = wiersze('P');
                // Kind P returns the PZ and not the sales document of kind P. Net is 2×50 + 1×10 =
                // 110 and VAT is 23% of that, 25.30, repeated on each position. Only the coded
                // article shows its own kod_gtu and the T flag.
                Assert.Equal(new[] { "PZ/GTUT/1:110:25.30:GTU_06:GTU_06:T", "PZ/GTUT/1:110:25.30:GTU_06::" },
                    pz.Select(w => FormattableString.Invariant($"{w["numer"]}:{w["netto"].ToDecimal():0.##}:{w["vat"].ToDecimal():0.00}:{w["kod"]}:{w["kod_gtu"]}:{w["znacznik_gtu"]}")));
            }
        }

        /// <summary>
        /// GTMT/1: kod GTU_T1, MPP, na stanie; GTMT/2: kod GTU_T2; GTMT/3: nie podlega GTU, MPP;
        /// GTMT/4: bez znaczników.
        /// </summary>
        private static void WstawArtykulyGtuMpp(DaneTestowe dane)
        {
            int magazynId = dane.Wstaw("magazyn", "nr_magazynu", new { skrot = "GTMT" });
            int a1 = dane.Wstaw("artykul", "art_id", new { prefiks = "GTMT", indeks = "1", nazwa = "Olej", kod_gtu = "GTU_T1", bez_gtu = false, mpp = true });
            // Only GTMT/1 gets a stock row, and the stock filter later relies on that.
            dane.Wstaw("artykul_magazyn", "art_id", new { art_id = a1, nr_magazynu = magazynId, stan_calkowity = 4m });
            dane.Wstaw("artykul", "art_id", new { prefiks = "GTMT", indeks = "2", nazwa = "Paliwo", kod_gtu = "GTU_T2", bez_gtu = false });
            dane.Wstaw("artykul", "art_id", new { prefiks = "GTMT", indeks = "3", nazwa = "Telefon", bez_gtu = true, mpp = true });
            dane.Wstaw("artykul", "art_id", new { prefiks = "GTMT", indeks = "4", nazwa = "Śruba" });
        }

        [Fact]
        public void RaportArtGtuMpp_PokazujeArtykulyWybranegoKoduZeZnacznikiemMpp()
        {
            using (var dane = new DaneTestowe())
            {
                WstawArtykulyGtuMpp(dane);
                using (var forma = new FmRaportArtGtuMpp())
                {
                    forma.Show();
                    // Pressing Return through the private HandleKeyDown is expected to fill
                    // cbGtuCode with the available codes before one of them is ticked.
                    Wywolaj(forma, "HandleKeyDown", null, new KeyEventArgs(Keys.Return));
                    var kody = Pole<PBR.Common.Controls.MeldanoCheckedComboBox>(forma, "cbGtuCode");
                    int t1 = kody.Items.Cast<GTUKod>().ToList().FindIndex(k => k.Kod == "GTU_T1");
                    Assert.Contains(kody.Items.Cast<GTUKod>(), k => k.Kod == "GTU_T2");
                    kody.SetItemChecked(t1, true);
                    Pole<CheckBox>(forma, "cbMpp").Checked = true;
                    Kliknij(forma, "btnGetData_Click");

                    var wiersze = Pole<ContainerListView>(forma, "tvArticles").Items.Cast<ContainerListViewItem>()
                        .Where(i => i.SubItems[0].Text == "GTMT").Select(i => string.Join(";", i.SubItems.Cast<ContainerListViewSubItem>().Select(s => s.Text)));
                    // With GTU_T1 and MPP ticked, only article 1 matches, and its GTU and MPP
                    // flags both render as T. The export row must hold the same cells.
                    Assert.Equal(new[] { "GTMT;1;Olej;GTU_T1;T;T" }, wiersze);
                    Assert.Equal(new[] { "GTMT;1;Olej;GTU_T1;T;T" }, Pole<DataTable>(forma, "dtExport").Select("Prefiks = 'GTMT'").Select(w => string.Join(";", w.ItemArray)));
                }
            }
        }

        [Fact]
        public void RaportArtGtuMpp_FiltryGtuMppIStanuZawezajaArtykuly()
        {
            using (var dane = new DaneTestowe())
            {
                WstawArtykulyGtuMpp(dane);
                // Each row is encoded as index + znacznik_gtu + mpp. So 3NT is article 3 with GTU
                // flag N and MPP T, and 4N is article 4 with an empty MPP value.
                Func<ArticleGtuMppFilter, string[], bool, bool, bool, string[]> indeksy = (filtr, kody, mpp, niePodlega, stan) => new ZWRaport()
                    .GetGtuMppArticles(filtr, kody.Select(k => new GTUKod { Kod = k }).ToList(), mpp, niePodlega, stan)
                    .Select("prefiks = 'GTMT'").Select(w => w["indeks"] + w["znacznik_gtu"].ToString() + w["mpp"]).ToArray();

                // GtuOrDoesNotExist with mpp set returns the MPP articles 1 and 3, and without it
                // returns 2 and 4. MppOrDoesNotExist returns the coded 1 and 2, or only 3 when the
                // not-subject flag is set. None with a code list returns that code's article, and
                // the stock flag keeps only article 1, the one with stock.
                Assert.Equal(new[] { "1TT", "3NT" }, indeksy(ArticleGtuMppFilter.GtuOrDoesNotExist, new string[0], true, false, false));
                Assert.Equal(new[] { "2TN", "4N" }, indeksy(ArticleGtuMppFilter.GtuOrDoesNotExist, new string[0], false, false, false));
                Assert.Equal(new[] { "1TT", "2TN" }, indeksy(ArticleGtuMppFilter.MppOrDoesNotExist, new string[0], false, false, false));
                Assert.Equal(new[] { "3NT" }, indeksy(ArticleGtuMppFilter.MppOrDoesNotExist, new string[0], false, true, false));
                Assert.Equal(new[] { "2TN" }, indeksy(ArticleGtuMppFilter.None, new[] { "GTU_T2" }, false, false, false));
                Assert.Equal(new[] { "1TT" }, indeksy(ArticleGtuMppFilter.MppOrDoesNotExist, new string[0], false, false, true));
            }
        }

        [Fact]
        public void RaportMotoProfit_WszyscyKontrahenciLubWybranyOdDaty()
        {
            using (var dane = new DaneTestowe())
            using (var forma = new FmRaportMotoProfit())
            {
                int a = dane.Wstaw("kontrahent", "kontr_id", new { skrot = "TMP-A", nazwa = "Moto A" });
                int b = dane.Wstaw("kontrahent", "kontr_id", new { skrot = "TMP-B", nazwa = "Moto B" });
                // Contractor A has two consecutive periods, the later one open-ended. B's only
                // period ends before the first start date used.
                dane.Wstaw("kontrahent_motoprofit", "kmp_id", new { kontr_id = a, segmentmotoprofit = "Złoty", mnoznikmotoprofit = 1.2m, data_od = new DateTime(2024, 1, 1), data_do = new DateTime(2024, 3, 31) });
                dane.Wstaw("kontrahent_motoprofit", "kmp_id", new { kontr_id = a, segmentmotoprofit = "Platynowy", mnoznikmotoprofit = 1.5m, data_od = new DateTime(2024, 4, 1) });
                dane.Wstaw("kontrahent_motoprofit", "kmp_id", new { kontr_id = b, segmentmotoprofit = "Srebrny", mnoznikmotoprofit = 1.1m, data_od = new DateTime(2023, 1, 1), data_do = new DateTime(2024, 1, 31) });
                var lista = Pole<ContainerListView>(forma, "clvMotoProfit");
                Pole<DateTimePicker>(forma, "edDataOd").Value = new DateTime(2024, 2, 1);
                Func<string[]> wiersze = () => lista.Items.Cast<ContainerListViewItem>()
                    .Select(i => FormattableString.Invariant($"{i.SubItems[0].Text};{i.SubItems[1].Text};{i.SubItems[2].Text.ToDecimal():0.##};{i.SubItems[3].Text};{i.SubItems[4].Text}")).ToArray();

                // With no contractor chosen, every contractor whose period has not ended before
                // the start date is listed. B's period ended earlier, so B is absent.
                Kliknij(forma, "btZaladuj_Click");
                Assert.Equal(new[] { "TMP-A;Złoty;1.2;01.01.2024;31.03.2024", "TMP-A;Platynowy;1.5;01.04.2024;" },
                    wiersze().Where(w => w.StartsWith("TMP-")));

                // The private kontrahent field is set by reflection to contractor B. After that,
                // one load lists only B's period, which is included once the start date moves
                // earlier.
                forma.GetType().GetField("kontrahent", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(forma, new CLKontrahent(new ZWKontrahent().ZaladujKontrahenta(b)));
                Pole<DateTimePicker>(forma, "edDataOd").Value = new DateTime(2024, 1, 15);
                Kliknij(forma, "btZaladuj_Click");
                Assert.Equal(new[] { "Moto B;Srebrny;1.1;01.01.2023;31.01.2024" }, wiersze());
                // When a single contractor is loaded, the contractor column is expected to be
                // hidden.
                Assert.False(lista.Columns[0].Visible);
            }
        }
    }
}
