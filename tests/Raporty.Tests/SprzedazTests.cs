/*
 * Integration tests for the sales, stock and payment reports, run against one data set built by
 * Sklep whose fixed day D anchors every document date. Each test either sets up a report form,
 * triggers its handler with Wywolaj and reads the result window added to the same host, or calls
 * ZWRaport and ZWObroty methods directly and checks their rows. Expected amounts go through Kwota
 * so they use the same UI formatting as the forms. Every number in the assertions can be traced to
 * the prices, quantities and 23% VAT seeded in Sklep.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SelroTro.Ogolne.Extensions;
using SelroTro.Raporty;
using SelroTro.Zwrotnica;
using Xunit;
using static Raporty.Tests.WynikRaportuTests;
using static Raporty.Tests.Odbicie;

namespace Raporty.Tests
{
    public class SprzedazTests
    {
        /// <summary>
        /// Dwie filie (F1: magazyny M1, M2; F2: M3), dwaj kontrahenci, artykuły A (kaucja 5), usługa S, N i Z (kupione,
        /// niesprzedane). Dzień D: FV1 (F1, K1, A 2 x 10, S 1 x 50, spłata 30), PA1 (F1, K2, drugi wystawiający, A 1 x 10 z M2),
        /// FV2 (F2, A 3 x 10); D+1: FV3 (F1, A 1 x 10). Zakupy D-10: PZ w M1 (A 10 x 6, N 4 x 20), w M3 (Z 2 x 3);
        /// D-5: przyjęcie komisowe w M2 (N 1 x 20). VAT 23%.
        /// </summary>
        private sealed class Sklep : IDisposable
        {
            /// <summary>
            /// Sales day. Purchases sit at D-10 and D-5 and FV3 at D+1, so period bounds around D
            /// select different documents.
            /// </summary>
            public static readonly DateTime D = new DateTime(2030, 3, 14);
            public readonly DaneTestowe Dane = new DaneTestowe();
            /// <summary>
            /// Ids of the seeded rows, public so tests can pass them as filters.
            /// </summary>
            public readonly int Uzyt2, F1, F2, M1, M2, M3, K1, K2, A, S, N, Z, Przelew, Gotowka;
            /// <summary>
            /// Id of the 23% VAT rate, attached to every item by Pozycja.
            /// </summary>
            private readonly int _vat;

            public Sklep()
            {
                int uzyt = Dane.ZalogujAdministratora("wynik_test");
                Uzyt2 = Dane.Wstaw("uzytkownik", "uzyt_id", new { login = "wynik_test2", nazwisko_imie = "Drugi" });
                _vat = Dane.Wstaw("s_stawka_vat", "nr_stawki_vat", new { symbol = "23", procent_vat = 23m });
                Przelew = Dane.Wstaw("s_sposob_platnosci", "sposob_platnosci_id", new { nazwa = "Przelew WT" });
                Gotowka = Dane.Wstaw("s_sposob_platnosci", "sposob_platnosci_id", new { nazwa = "Gotówka WT" });
                F1 = Dane.Wstaw("filia", "filia_id", new { skrot = "WT1" });
                F2 = Dane.Wstaw("filia", "filia_id", new { skrot = "WT2" });
                M1 = Dane.Wstaw("magazyn", "nr_magazynu", new { filia_id = F1, nazwa = "WT M1" });
                M2 = Dane.Wstaw("magazyn", "nr_magazynu", new { filia_id = F1, nazwa = "WT M2" });
                M3 = Dane.Wstaw("magazyn", "nr_magazynu", new { filia_id = F2, nazwa = "WT M3" });
                K1 = Dane.Wstaw("kontrahent", "kontr_id", new { skrot = "WT K1", nazwa = "Kontrahent pierwszy" });
                K2 = Dane.Wstaw("kontrahent", "kontr_id", new { skrot = "WT K2" });
                foreach (string prefiks in new[] { "9921", "9922" })
                    Dane.Wstaw("prefiks", "prefiks", new { prefiks, nazwa = "Prefiks " + prefiks });
                A = Dane.Wstaw("artykul", "art_id", new { prefiks = "9921", indeks = "A1", nazwa = "Filtr", kaucja = 5m });
                S = Dane.Wstaw("artykul", "art_id", new { prefiks = "9922", indeks = "S1", nazwa = "Montaż", usluga = true });
                N = Dane.Wstaw("artykul", "art_id", new { prefiks = "9921", indeks = "N1", nazwa = "Klocki" });
                Z = Dane.Wstaw("artykul", "art_id", new { prefiks = "9921", indeks = "Z1", nazwa = "Pasek" });
                // Stock per article and warehouse with an average purchase price; Z has stock 0 in
                // M3 although two units were bought.
                Stan(A, M1, 7, 6);
                Stan(N, M1, 4, 20);
                Stan(N, M2, 1, 20);
                Stan(Z, M3, 0, 3);

                // Purchases: a PZ in M1 worth 10 × 6 + 4 × 20 = 140, a PZ in M3 worth 2 × 3, and a
                // document of type ( in M2 worth 1 × 20, which the reports list as a commission
                // receipt.
                int pz = Magazynowy("Z", M1, D.AddDays(-10), null);
                Pozycja(pz, A, 10, 0, 6);
                Pozycja(pz, N, 4, 0, 20);
                Pozycja(Magazynowy("Z", M3, D.AddDays(-10), null), Z, 2, 0, 3);
                Pozycja(Magazynowy("(", M2, D.AddDays(-5), null), N, 1, 0, 20);

                // FV1 totals 70 net (2 × 10 for A plus 50 for service S) and VAT 16.1, which is
                // 23% of 70.
                int fv1 = Sprzedaz("F", "FV1/WT", F1, K1, uzyt, 70m, 16.1m, Przelew, D.AddHours(10));
                // A receivable for FV1 with a payment of 30 leaves 86.1 − 30 = 56.1 gross open.
                int naleznosc = Dane.Wstaw("wierzytelnosc", "wierz_id", new { kontr_id = K1, filia_id = F1, doksp_id = fv1, numer = "FV1/WT", data_wystawienia = D, netto = 70m, vat = 16.1m });
                Dane.Wstaw("splata", "splata_id", new { wierz_id = naleznosc, data_splaty = D, kwota = 30m });
                // Issue documents link to sales documents through doksp_id. The last argument of
                // Pozycja is the unit purchase price that margins use: 6 for A and 0 for the
                // service.
                int wz1 = Magazynowy("W", M1, D, fv1);
                Pozycja(wz1, A, 2, 10, 6);
                Pozycja(wz1, S, 1, 50, 0);
                // PA1 is issued by the second user to K2 and takes A from M2, so the issuer,
                // contractor and warehouse filters each have a distinct document to find.
                Pozycja(Magazynowy("W", M2, D, Sprzedaz("P", "PA1/WT", F1, K2, Uzyt2, 10m, 2.3m, Gotowka, D.AddHours(12))), A, 1, 10, 6);
                Pozycja(Magazynowy("W", M3, D, Sprzedaz("F", "FV2/WT", F2, K1, uzyt, 30m, 6.9m, Przelew, D)), A, 3, 10, 6);
                Pozycja(Magazynowy("W", M1, D.AddDays(1), Sprzedaz("F", "FV3/WT", F1, K1, uzyt, 10m, 2.3m, Przelew, D.AddDays(1))), A, 1, 10, 6);
            }

            /// <summary>
            /// Writes the artykul_magazyn row with ZWBaza instead of through Dane, so Dispose
            /// deletes these rows itself.
            /// </summary>
            private void Stan(int art, int mag, decimal stan, decimal cena)
            {
                ZWBaza.Wykonaj("insert into artykul_magazyn (art_id, nr_magazynu, stan_calkowity, cena_zakupu_srednia) values (@p0, @p1, @p2, @p3)", art, mag, stan, cena);
            }

            /// <summary>
            /// Net and VAT totals are passed in directly rather than computed from the items.
            /// </summary>
            private int Sprzedaz(string rodzaj, string numer, int filia, int kontr, int uzyt, decimal netto, decimal vat, int sposob, DateTime data)
            {
                return Dane.Wstaw("dokument_sp", "doksp_id", new { rodzaj, numer, filia_id = filia, kontr_id = kontr, uzyt_id = uzyt, netto, vat, sposob_platnosci_id = sposob, data_wystawienia = data });
            }

            private int Magazynowy(string rodzaj, int mag, DateTime data, int? doksp)
            {
                // The number is the type followed by /WT, so several documents share the same
                // number.
                return Dane.Wstaw("dokument_mag", "dokmag_id", new { rodzaj, numer = rodzaj + "/WT", nr_magazynu = mag, data_wystawienia = data, doksp_id = doksp });
            }

            private void Pozycja(int dokmag, int art, decimal ilosc, decimal cena, decimal zakup)
            {
                // cena is the unit sale price and cena_zakupu the unit purchase price.
                Dane.Wstaw("pozycja", "poz_id", new { dokmag_id = dokmag, art_id = art, ilosc, cena, cena_zakupu = zakup, nr_stawki_vat = _vat });
            }

            public void Dispose()
            {
                // Stock rows are deleted by article id before Dane is disposed, because they were
                // not inserted through Dane.
                ZWBaza.Wykonaj("delete from artykul_magazyn where art_id = any(@p0)", new[] { A, S, N, Z });
                Dane.Dispose();
            }
        }

        /// <summary>
        /// Formatka raportu osadzona w oknie (jak w FmRaporty), żeby okno wyniku trafiło do tego samego rodzica.
        /// </summary>
        private static T Osadz<T>(T formatka) where T : Form
        {
            UstawNazwyRaportow();
            // A plain Form serves as the host; Wynik later searches its controls for the result
            // window.
            var host = new Form();
            formatka.TopLevel = false;
            formatka.Parent = host;
            return formatka;
        }

        private static void UstawOkresIFilie(Form formatka, DateTime od, DateTime @do, int filia)
        {
            // Sets the period and one branch, and checks chBFilia so the chosen branch takes
            // effect.
            Pole<DateTimePicker>(formatka, "edDataOd").Value = od;
            Pole<DateTimePicker>(formatka, "edDataDo").Value = @do;
            Pole<ComboBox>(formatka, "cbFilia").SelectedValue = filia;
            Pole<CheckBox>(formatka, "chBFilia").Checked = true;
        }

        private static FmWynikRaportu Wynik(Form formatka)
        {
            // Single fails when the handler produced no result window or more than one.
            return formatka.Parent.Controls.OfType<FmWynikRaportu>().Single();
        }

        /// <summary>
        /// Kolumna wiersza wyniku po nagłówku.
        /// </summary>
        private static Dictionary<string, string>[] Rekordy(FmWynikRaportu okno, string lista = "clvWynikiRaportu")
        {
            // Headers come from the window as a whole, even when lista names another list such as
            // clvPodsumowanie.
            string[] naglowki = Naglowki(okno);
            // Each row's cell texts are zipped with those headers. Zip stops at the shorter list,
            // and ToDictionary throws on a repeated header.
            return Wiersze(okno, lista).Select(w => naglowki.Zip(w, (n, t) => new { n, t }).ToDictionary(x => x.n, x => x.t)).ToArray();
        }

        private static string Kwota(decimal wartosc)
        {
            // Expected amounts use the same ToDefaultUiFormat as the forms, so expected and shown
            // text are formatted alike.
            return wartosc.ToDefaultUiFormat();
        }

        [Fact]
        public void SprzedazDzien_PokazujeSprzedazFiliiZDnia()
        {
            using (var sklep = new Sklep())
            {
                var formatka = new FmSprzedazDzien();
                // A time of 15:00 checks that the whole day D is taken, including FV1 at 10:00 and
                // PA1 at 12:00.
                Pole<DateTimePicker>(formatka, "edData").Value = Sklep.D.AddHours(15);
                Pole<ComboBox>(formatka, "cbFilia").SelectedValue = sklep.F1;
                Wywolaj(formatka, "btOblicz_Click", null, EventArgs.Empty);

                // For F1 on D: net 70 + 10 = 80 and gross 80 × 1.23 = 98.4. The margin is (30 − 3
                // × 6) + 50 = 62, deposits are 3 × 5 = 15 and services 50, and the margin
                // percentage is 62 / 80 = 77.5%. FV2 belongs to F2, and FV3 falls on D+1.
                Assert.Equal(new[] { Kwota(80m), Kwota(98.4m), Kwota(62m), Kwota(15m), Kwota(50m), Kwota(77.5m) },
                    new[] { "edSprzedazNetto", "edSprzedazBrutto", "edMarzaNetto", "edKaucje", "edUslugiNetto", "edMarzaProc" }.Select(p => Pole<TextBox>(formatka, p).Text));

                // A day with no sales gives 0 amounts, and the percentage shows a bare 0 rather
                // than a formatted amount.
                Pole<DateTimePicker>(formatka, "edData").Value = Sklep.D.AddDays(-1);
                Wywolaj(formatka, "btOblicz_Click", null, EventArgs.Empty);
                Assert.Equal(Kwota(0m), Pole<TextBox>(formatka, "edSprzedazNetto").Text);
                Assert.Equal("0", Pole<TextBox>(formatka, "edMarzaProc").Text);
            }
        }

        [Fact]
        public void DokumentySprzedazy_FormatkaPokazujePozycjeFilii()
        {
            using (var sklep = new Sklep())
            {
                var formatka = Osadz(new FmDokumentySprzed());
                UstawOkresIFilie(formatka, Sklep.D, Sklep.D, sklep.F1);
                Wywolaj(formatka, "btPrzelicz_Click", null, EventArgs.Empty);
                // The test waits for the result window to be added to the host, pumping messages
                // for up to 200 × 50 ms = 10 s.
                for (int i = 0; i < 200 && !formatka.Parent.Controls.OfType<FmWynikRaportu>().Any(); i++)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(50);
                }

                var wiersze = Rekordy(Wynik(formatka));
                // One row per item for F1 on D: FV1's A at 2 × 10 = 20, FV1's service at 50, and
                // PA1's A at 10.
                Assert.Equal(new[] { "FV1/WT|Filtr|" + Kwota(20m), "FV1/WT|Montaż|" + Kwota(50m), "PA1/WT|Filtr|" + Kwota(10m) },
                    wiersze.Select(w => w["Nr dokumentu"] + "|" + w["Nazwa towaru"] + "|" + w["Wartość netto"]));
                // Kontrahent holds the full name, and Kod kontrahenta the short code.
                Assert.Equal("Kontrahent pierwszy", wiersze[0]["Kontrahent"]);
                Assert.Equal("WT K1", wiersze[0]["Kod kontrahenta"]);
            }
        }

        [Fact]
        public void DokumentySprzedazy_FiltryZawezajaAPolaPasujaDoEksportuCsv()
        {
            using (var sklep = new Sklep())
            {
                var raport = new ZWRaport();
                // Returns field 11 of each pipe-separated line, the document number. By default it
                // covers both branches, and int.MinValue is passed as the issuer when there is no
                // issuer filter.
                string[] Numery(DateTime od, DateTime @do, int kontr = 0, string prefiks = "", int[] filie = null, int wystawiajacy = int.MinValue) =>
                    raport.RaportDokumentySprzedazy(od, @do, kontr, prefiks, filie ?? new[] { sklep.F1, sklep.F2 }, wystawiajacy).Select(l => l.Split('|')[11]).ToArray();

                // Lines are per item, so over D to D+1 FV1 appears twice, once for A and once for
                // S.
                Assert.Equal(new[] { "FV1/WT", "FV1/WT", "PA1/WT", "FV2/WT", "FV3/WT" }.OrderBy(n => n), Numery(Sklep.D, Sklep.D.AddDays(1)).OrderBy(n => n));
                Assert.Equal(new[] { "PA1/WT" }, Numery(Sklep.D, Sklep.D, kontr: sklep.K2));
                // Prefix 9922 is the service S, sold only on FV1.
                Assert.Equal(new[] { "FV1/WT" }, Numery(Sklep.D, Sklep.D, prefiks: "9922"));
                Assert.Equal(new[] { "FV2/WT" }, Numery(Sklep.D, Sklep.D, filie: new[] { sklep.F2 }));
                Assert.Equal(new[] { "PA1/WT" }, Numery(Sklep.D, Sklep.D, wystawiajacy: sklep.Uzyt2));
                Assert.Equal(new[] { "FV3/WT" }, Numery(Sklep.D.AddDays(1), Sklep.D.AddDays(1)));

                // With null branches and prefix 9922, the single service line is returned and
                // split into its 26 fields.
                string[] usluga = raport.RaportDokumentySprzedazy(Sklep.D, Sklep.D, 0, "9922", null, int.MinValue).Single().Split('|');
                Assert.Equal(26, usluga.Length);
                // Field 0 is the contractor name, 1 the article name, 15 the prefix, 17 the
                // article kind and 12 the date as yyyy-MM-dd.
                Assert.Equal(new[] { "Kontrahent pierwszy", "Montaż", "9922", "Usługa", "2030-03-14" }, new[] { usluga[0], usluga[1], usluga[15], usluga[17], usluga[12] });
                // The private CSV line builder fills placeholders by field index: 7 is net 50, 22
                // is the VAT rate 23.00, and 25 is gross 50 × 1.23 = 61.50.
                string linia = (string)typeof(FmDokumentySprzed).GetMethod("DajLinieEksportuCsv", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(new FmDokumentySprzed(), new object[] { usluga, "{7};{22};{25}" });
                Assert.Equal(50m.ToString("f") + ";23.00;" + 61.50m, linia);
            }
        }

        [Fact]
        public void ArtNierotujace_FormatkaPokazujeKupioneINiesprzedane()
        {
            using (var sklep = new Sklep())
            {
                var formatka = Osadz(new FmArtNierotujace());
                UstawOkresIFilie(formatka, Sklep.D.AddDays(-10), Sklep.D, sklep.F1);
                Wywolaj(formatka, "btOblicz_Click", null, EventArgs.Empty);

                // In F1 from D-10 to D, A was bought and also sold, so only N remains: stock 4 + 1
                // = 5 at 20, value 100.
                var wiersz = Rekordy(Wynik(formatka)).Single();
                Assert.Equal(new[] { "9921", "N1", Kwota(5m), Kwota(20m), Kwota(100m) },
                    new[] { wiersz["Prefiks"], wiersz["Indeks"], wiersz["Stan"], wiersz["Cena zakupu"], wiersz["Wartość"] });
            }
        }

        [Fact]
        public void ArtNierotujace_FiltryOkresuPrefiksuMagazynuINiezerowychStanow()
        {
            using (var sklep = new Sklep())
            {
                var raport = new ZWRaport();
                string[] Indeksy(DataTable dt) => dt.Rows.Cast<DataRow>().Select(w => (string)w["Indeks"]).ToArray();

                // Branch F2 bought only Z, which was never sold, even though its stock is 0.
                Assert.Equal(new[] { "Z1" }, Indeksy(raport.RaportNierotujaceArtykuly(Sklep.D.AddDays(-10), Sklep.D, "", false, new[] { sklep.F2 }, 0)));
                // The non-zero-stock flag then drops Z.
                Assert.Empty(Indeksy(raport.RaportNierotujaceArtykuly(Sklep.D.AddDays(-10), Sklep.D, "", true, new[] { sklep.F2 }, 0)));
                // With null branches and warehouse M2, only M2's stock of N is counted, which is
                // 1.
                DataTable m2 = raport.RaportNierotujaceArtykuly(Sklep.D.AddDays(-10), Sklep.D, "", false, null, sklep.M2);
                Assert.Equal(1m, m2.Rows.Cast<DataRow>().Single(w => (string)w["Indeks"] == "N1")["Stan"]);
                // Starting at D-4 leaves out both purchases of N (at D-10 and D-5), so N1 no
                // longer qualifies.
                Assert.DoesNotContain("N1", Indeksy(raport.RaportNierotujaceArtykuly(Sklep.D.AddDays(-4), Sklep.D, "", false, new[] { sklep.F1 }, 0)));
                // Prefix 9922 covers only the service, which was never bought.
                Assert.Empty(Indeksy(raport.RaportNierotujaceArtykuly(Sklep.D.AddDays(-10), Sklep.D, "9922", false, new[] { sklep.F1, sklep.F2 }, 0)));
            }
        }

        [Fact]
        public void SprzedazUtracona_FormatkaIFiltry()
        {
            using (var sklep = new Sklep())
            {
                // Lost sales: A for K1 on D at 9:00 (2 × 10), service S for K2 on D, and A for K1
                // thirty days earlier.
                sklep.Dane.Wstaw("sprzedaz_utracona", "su_id", new { data = Sklep.D.AddHours(9), art_id = sklep.A, kontr_id = sklep.K1, ilosc = 2m, cena = 10m, przyczyna = "Brak na stanie" });
                sklep.Dane.Wstaw("sprzedaz_utracona", "su_id", new { data = Sklep.D, art_id = sklep.S, kontr_id = sklep.K2, ilosc = 1m, cena = 50m });
                sklep.Dane.Wstaw("sprzedaz_utracona", "su_id", new { data = Sklep.D.AddDays(-30), art_id = sklep.A, kontr_id = sklep.K1, ilosc = 1m, cena = 10m });

                var formatka = Osadz(new FmSprzedazUtracona());
                Pole<DateTimePicker>(formatka, "edDataOd").Value = Sklep.D;
                Pole<DateTimePicker>(formatka, "edDataDo").Value = Sklep.D;
                // Prefix 9921 on day D keeps only the 9:00 row, since S has prefix 9922 and the
                // third row falls outside the day.
                Pole<CheckBox>(formatka, "chbPrefiks").Checked = true;
                Pole<ComboBox>(formatka, "cbPrefiks").SelectedValue = "9921";
                Wywolaj(formatka, "btPrzelicz_Click", null, EventArgs.Empty);
                var wiersz = Rekordy(Wynik(formatka)).Single();
                Assert.Equal(new[] { "WT K1", "A1", Kwota(20m), "Brak na stanie" }, new[] { wiersz["Kontrahent"], wiersz["Indeks"], wiersz["Wartość"], wiersz["Przyczyna"] });

                // Arguments are from, to, prefix, contractor; with an empty prefix and K2, only S1
                // remains.
                DataTable k2 = new ZWRaport().RaportUtraconaSprzedaz(Sklep.D.AddDays(-30), Sklep.D, "", sklep.K2);
                Assert.Equal("S1", k2.Rows.Cast<DataRow>().Single()["Indeks"]);
                // K1 with prefix 9921 over the 30 days returns both A rows.
                Assert.Equal(2, new ZWRaport().RaportUtraconaSprzedaz(Sklep.D.AddDays(-30), Sklep.D, "9921", sklep.K1).Rows.Count);
            }
        }

        [Fact]
        public void RaportCalosciowy_FormatkaPokazujeSprzedazZakupyIStanMagazynu()
        {
            using (var sklep = new Sklep())
            {
                var formatka = Osadz(new FmRaportCaloscowy());
                // The branch and warehouse controls must not overlap on the form.
                Assert.False(Pole<CheckBox>(formatka, "chBFilia").Bounds.IntersectsWith(Pole<CheckBox>(formatka, "chbMagazyn").Bounds));
                Assert.False(Pole<ComboBox>(formatka, "cbFilia").Bounds.IntersectsWith(Pole<ComboBox>(formatka, "cbMagazyn").Bounds));
                UstawOkresIFilie(formatka, Sklep.D.AddDays(-10), Sklep.D, sklep.F1);
                // With the service margin included, the service's full 50 counts as margin.
                Pole<CheckBox>(formatka, "chbUwzgledniajMarzeZaUslugi").Checked = true;
                Wywolaj(formatka, "btPrzelicz_Click", null, EventArgs.Empty);

                FmWynikRaportu wynik = Wynik(formatka);
                // Expected rows for F1 from D-10 to D: invoices 20 with margin 20 − 12 = 8,
                // receipts 10 with margin 10 − 6 = 4, services 50, PZ purchases 140, and the
                // commission receipt 20. Both sides are sorted, so row order is not checked.
                Assert.Equal(new[] { "Sprzedaż|Faktury|" + Kwota(20m) + "|" + Kwota(8m), "Sprzedaż|Paragony|" + Kwota(10m) + "|" + Kwota(4m),
                        "Sprzedaż|Usługi|" + Kwota(50m) + "|" + Kwota(50m), "Zakupy|Przyjęcia PZ|" + Kwota(140m) + "|", "Zakupy|Przyjęcia komisowe|" + Kwota(20m) + "|" }.OrderBy(w => w),
                    Rekordy(wynik).Select(w => string.Join("|", w["Grupa"], w["Pozycja"], w["Netto"], w["Marża"])).OrderBy(w => w));
                var sumy = Rekordy(wynik, "clvPodsumowanie");
                // The first summary row shows sales of 80 with margin 8 + 4 + 50 = 62, which is
                // 77.5% of 80.
                Assert.Equal(new[] { "Sprzedaż razem", "z marżą za usługi", Kwota(80m), Kwota(62m), Kwota(77.5m) },
                    new[] { sumy[0]["Grupa"], sumy[0]["Pozycja"], sumy[0]["Netto"], sumy[0]["Marża"], sumy[0]["Marża %"] });
                // The stock rows show 0 and then 148, in that order.
                Assert.Equal(new[] { Kwota(0m), Kwota(148m) }, sumy.Where(s => s["Grupa"] == "Stan magazynu").Select(s => s["Netto"]));
            }
        }

        [Fact]
        public void RaportCalosciowy_MarzaZaUslugiMagazynIStanNaDzien()
        {
            using (var sklep = new Sklep())
            {
                // The last argument false leaves the service margin out. Fields are group, item,
                // net, VAT, gross, purchase value and margin; the invoice line has purchase value
                // 2 × 6 = 12 and margin 8.
                string[] bezUslug = new ZWRaport().RaportCalosciowy(Sklep.D.AddDays(-10), Sklep.D, sklep.F1, 0, false);
                Assert.Contains("Sprzedaż|Usługi|50.00|11.50|61.50|0.00|", bezUslug);
                Assert.Contains("Sprzedaż|Faktury|20.00|4.60|24.60|12.00|8.00", bezUslug);
                // Warehouse M2 with branch 0 keeps only PA1's A and the commission receipt;
                // purchase lines have no purchase value or margin.
                Assert.Equal(new[] { "Sprzedaż|Paragony|10.00|2.30|12.30|6.00|4.00", "Zakupy|Przyjęcia komisowe|20.00|4.60|24.60||" },
                    new ZWRaport().RaportCalosciowy(Sklep.D.AddDays(-10), Sklep.D, 0, sklep.M2, true));

                var obroty = new ZWObroty();
                // At D-1, before any sale, F1 holds M1's 10 × 6 + 4 × 20 plus M2's 1 × 20, which
                // is 160.
                Assert.Equal(160m, obroty.ZwrocMagazynNetto(Sklep.D.AddDays(-1), sklep.F1, 0)[0]);
                Assert.Equal(20m, obroty.ZwrocMagazynNetto(Sklep.D.AddDays(-1), 0, sklep.M2)[0]);
                // At D-6 the commission receipt dated D-5 is not yet in M2, so the value is 0.
                Assert.Equal(0m, obroty.ZwrocMagazynNetto(Sklep.D.AddDays(-6), 0, sklep.M2)[0]);
            }
        }

        [Fact]
        public void DokumentyPlatnosc_FormatkaIFiltry()
        {
            using (var sklep = new Sklep())
            {
                var formatka = Osadz(new FmRaportDokumentyPlatnosc());
                UstawOkresIFilie(formatka, Sklep.D, Sklep.D, sklep.F1);
                Wywolaj(formatka, "btPrzelicz_Click", null, EventArgs.Empty);
                // FV1's gross 70 + 16.1 = 86.1, less the payment of 30, leaves 56.1; PA1's gross
                // 12.3 has no payment.
                Assert.Equal(new[] { "FV1/WT|" + Kwota(86.1m) + "|" + Kwota(30m) + "|" + Kwota(56.1m), "PA1/WT|" + Kwota(12.3m) + "|" + Kwota(0m) + "|" + Kwota(12.3m) },
                    Rekordy(Wynik(formatka)).Select(w => string.Join("|", w["Numer"], w["Brutto"], w["Zapłacono"], w["Pozostało"])));

                var raport = new ZWRaport();
                string[] Numery(DataTable dt) => dt.Rows.Cast<DataRow>().Select(w => (string)w["Numer"]).ToArray();
                int[] filie = { sklep.F1, sklep.F2 };
                // Arguments are from, to, contractor, branches, payment method, with 0 where a
                // filter is not used; only PA1 was paid in cash.
                Assert.Equal(new[] { "PA1/WT" }, Numery(raport.ZwrocRaportDokumentyPlatnosc(Sklep.D, Sklep.D, 0, filie, sklep.Gotowka)));
                Assert.Equal(new[] { "PA1/WT" }, Numery(raport.ZwrocRaportDokumentyPlatnosc(Sklep.D, Sklep.D, sklep.K2, filie, 0)));
                Assert.Equal(new[] { "FV2/WT" }, Numery(raport.ZwrocRaportDokumentyPlatnosc(Sklep.D, Sklep.D, 0, new[] { sklep.F2 }, 0)));
                // Day D+1 holds only FV3.
                Assert.Equal(new[] { "FV3/WT" }, Numery(raport.ZwrocRaportDokumentyPlatnosc(Sklep.D.AddDays(1), Sklep.D.AddDays(1), 0, filie, 0)));
            }
        }
    }
}
