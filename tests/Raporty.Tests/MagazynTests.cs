/*
 * Checks stock-state reporting and several warehouse windows against seeded rows. Small helpers
 * insert warehouses, articles, stock rows and single-position documents. Zapytanie builds an
 * InventoryQueryInputDto for prefixes TMA and TMB with both stock kinds on, and tests adjust it
 * before InventoryReportGenerator returns each row as pipe-joined cells. Form tests open a window,
 * set its private controls by name through Odbicie, invoke handlers or private methods, and
 * compare list cells, export tables or CSV lines.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SelroTro.Definicje;
using SelroTro.Komponenty.TreeList;
using SelroTro.Ogolne;
using SelroTro.Raporty;
using SelroTro.Zwrotnica;
using Xunit;
using static Raporty.Tests.Odbicie;

namespace Raporty.Tests
{
    public class MagazynTests
    {
        private const BindingFlags Prywatne = BindingFlags.NonPublic | BindingFlags.Instance;

        private static int Magazyn(DaneTestowe dane, int? filiaId = null)
        {
            // When no branch id is given, a filia row is inserted first, so each such call creates
            // a separate branch.
            return dane.Wstaw("magazyn", "nr_magazynu", new { filia_id = filiaId ?? dane.Wstaw("filia", "filia_id", new { skrot = "TMF" }), nazwa = "Magazyn testowy" });
        }

        private static int Artykul(DaneTestowe dane, string prefiks, string indeks, string aktywny = "T", int walutaId = 1)
        {
            return dane.Wstaw("artykul", "art_id", new { prefiks, indeks, nazwa = "Art " + indeks, aktywny, podstawowa_cena_zbytu = 10m, nr_waluty_zbytu = walutaId });
        }

        private static void Stan(DaneTestowe dane, int artId, int magazynId, decimal stan, decimal cena = 0m, decimal stanWz = 0m, decimal stanRz = 0m)
        {
            dane.Wstaw("artykul_magazyn", "art_id", new { art_id = artId, nr_magazynu = magazynId, stan_calkowity = stan, cena_zakupu_srednia = cena, stan_wz = stanWz, stan_rezerwacji = stanRz });
        }

        private static int Dokument(DaneTestowe dane, string rodzaj, int magazynId, int artId, decimal ilosc, decimal naStanie = 0m,
            int? docelowy = null, int? wzId = null, int? kontrId = null, decimal? cenaZakupu = null)
        {
            // Each document number gets a random 8-character hex suffix so numbers differ between
            // calls. Every document is dated today, which the date-filtered windows rely on.
            int dokId = dane.Wstaw("dokument_mag", "dokmag_id", new
            {
                rodzaj, numer = "T" + rodzaj + Guid.NewGuid().ToString("N").Substring(0, 8), nr_magazynu = magazynId, kontr_id = kontrId,
                data_wystawienia = DateTime.Today, nr_magazynu_docelowego = docelowy, dokmag_wz_id = wzId
            });
            // Each document gets exactly one position. naStanie defaults to 0, and cenaZakupu
            // stays null unless given.
            dane.Wstaw("pozycja", "poz_id", new { dokmag_id = dokId, art_id = artId, ilosc, ilosc_na_stanie = naStanie, cena_zakupu = cenaZakupu });
            return dokId;
        }

        private static InventoryQueryInputDto Zapytanie(int magazynId, params string[] kolumny)
        {
            // The prefix list is a pre-quoted SQL fragment in the same quoted, comma-separated
            // form kPrefiks produces.
            return new InventoryQueryInputDto
            {
                SelectedWarehouseId = magazynId,
                WybranePrefiksy = "'TMA','TMB'",
                SelectedColumnNames = kolumny.ToList(),
                CzyZaznaczonyStanKomisowy = true,
                CzyZaznaczonyStanKupiony = true
            };
        }

        private static string[] Raport(InventoryQueryInputDto zapytanie)
        {
            return new InventoryReportGenerator().WygenerujRaport(zapytanie).Output;
        }

        /// <summary>
        /// Cells are joined with '|' using default formatting, as in the report output. Decimals
        /// keep their scale, so 5.000m prints as 5.000, and null prints as empty.
        /// </summary>
        private static string W(params object[] komorki)
        {
            return string.Join("|", komorki);
        }

        [Fact]
        public void StanyMagazynowe_KolumnyWKolejnosciWybraniaDlaMagazynuIPrefiksowZPodsumowaniem()
        {
            using (var dane = new DaneTestowe())
            {
                int mag = Magazyn(dane), innyMag = Magazyn(dane);
                int waluta = dane.Wstaw("waluta", "nr_waluty", new { symbol = "TEU", kurs_detaliczny = 4.5m });
                int a1 = Artykul(dane, "TMA", "A1", walutaId: waluta), a2 = Artykul(dane, "TMA", "A2", walutaId: waluta);
                int b1 = Artykul(dane, "TMB", "B1", walutaId: waluta), c1 = Artykul(dane, "TMC", "C1", walutaId: waluta);
                Stan(dane, a1, mag, 5m, 2m);
                Stan(dane, a1, innyMag, 7m, 1m);
                Stan(dane, b1, mag, 3m, 4m);
                Stan(dane, c1, mag, 1m, 100m);

                // Columns come out in the order they were requested, not in table order.
                var wynik = new InventoryReportGenerator().WygenerujRaport(Zapytanie(mag, "Indeks", "Stan_Calkowity", "Cena_Zbytu_Netto_Pln", "Waluta_Zbytu"));

                // The price-in-PLN and sales-currency cells are caret-separated tokens (marker,
                // base price 10.00, currency id, prefix) rather than final values. A2 has no stock
                // row and shows an empty stock cell. TMC is excluded by the prefix list.
                Assert.Equal(new[]
                {
                    W("A1", 5.000m, "CenaZbytuPln^10.00^" + waluta + "^TMA", "WalutaZbytu^" + waluta),
                    W("A2", "", "CenaZbytuPln^10.00^" + waluta + "^TMA", "WalutaZbytu^" + waluta),
                    W("B1", 3.000m, "CenaZbytuPln^10.00^" + waluta + "^TMB", "WalutaZbytu^" + waluta)
                }, wynik.Output);
                Assert.Equal(new[] { "Indeks", "Stan_Calkowity", "Cena_Zbytu_Netto_Pln", "Waluta_Zbytu" }, wynik.Kolumny.Select(k => k.nazwa));
                // The stock value 22 = 5×2 + 3×4 covers the chosen warehouse only, and the
                // quantity 8 = 5 + 3. The 7 held in the other warehouse and the TMC article do not
                // count.
                Assert.Equal(22m, wynik.SummaryReport.WartoscMagazynu);
                Assert.Equal(8m, wynik.SummaryReport.IloscTowaru);

                // In the other warehouse only A1 has stock. The rest still appear with empty
                // cells, so every article under the prefixes is listed even without a stock row.
                Assert.Equal(new[] { W("A1", 7.000m), W("A2", ""), W("B1", "") }, Raport(Zapytanie(innyMag, "Indeks", "Stan_Calkowity")));
                var tylkoC = Zapytanie(mag, "Prefiks", "Indeks");
                tylkoC.WybranePrefiksy = "'TMC'";
                Assert.Equal(new[] { W("TMC", "C1") }, Raport(tylkoC));
            }
        }

        [Fact]
        public void StanyMagazynowe_NiezeroweAktywnoscIProgStanuCalkowitego()
        {
            using (var dane = new DaneTestowe())
            {
                int mag = Magazyn(dane);
                Stan(dane, Artykul(dane, "TMA", "A1"), mag, 5m);
                Stan(dane, Artykul(dane, "TMA", "A2", "N"), mag, 0m);
                Stan(dane, Artykul(dane, "TMB", "B1"), mag, 3m);
                Func<Action<InventoryQueryInputDto>, string[]> raport = ustaw =>
                {
                    var zapytanie = Zapytanie(mag, "Indeks");
                    ustaw(zapytanie);
                    return Raport(zapytanie);
                };

                Assert.Equal(new[] { "A1", "A2", "B1" }, raport(z => { }));
                // A2 is at zero, so IsOnlyNonZero removes it.
                Assert.Equal(new[] { "A1", "B1" }, raport(z => z.IsOnlyNonZero = true));
                Assert.Equal(new[] { "A1", "B1" }, raport(z => z.CzyZaznaczoneAktywne = true));
                Assert.Equal(new[] { "A2" }, raport(z => z.CzyZaznaczoneNieaktywne = true));
                Assert.Equal(new[] { "A1", "B1" }, raport(z => { z.CzyZaznaczoneAktywne = true; z.CzyZaznaczoneNieaktywne = true; }));
                // With the total-stock threshold box ticked and the value 3, articles with stock
                // up to 3 remain (A2 at 0, B1 at 3) and A1 at 5 is dropped. Setting the value
                // without ticking the box has no effect.
                Assert.Equal(new[] { "A2", "B1" }, raport(z => { z.CzyZaznaczonyStanCalkowity = true; z.WybranaWartoscStanuCalkowitego = 3; }));
                Assert.Equal(new[] { "A1", "A2", "B1" }, raport(z => z.WybranaWartoscStanuCalkowitego = 3));
            }
        }

        [Fact]
        public void StanyMagazynowe_StanKomisowyIKupionyDlaStanuIFiltrow()
        {
            using (var dane = new DaneTestowe())
            {
                int mag = Magazyn(dane), innyMag = Magazyn(dane);
                int a1 = Artykul(dane, "TMA", "A1"), b1 = Artykul(dane, "TMB", "B1");
                Stan(dane, a1, mag, 5m);
                Stan(dane, b1, mag, 3m);
                // In this warehouse, 2 of B1's 4 consignment units remain. The receipt of 9 in the
                // other warehouse must not count.
                Dokument(dane, "(", mag, b1, 4m, 2m);
                Dokument(dane, "(", innyMag, b1, 9m, 9m);
                Func<bool, bool, string[]> raport = (komisowy, kupiony) =>
                {
                    var zapytanie = Zapytanie(mag, "Indeks", "Stan_Calkowity");
                    zapytanie.IsOnlyNonZero = true;
                    zapytanie.CzyZaznaczonyStanKomisowy = komisowy;
                    zapytanie.CzyZaznaczonyStanKupiony = kupiony;
                    return Raport(zapytanie);
                };

                Assert.Equal(new[] { W("A1", 5.000m), W("B1", 3.000m) }, raport(true, true));
                // Consignment only gives B1 its 2 units. Purchased only gives the total minus
                // consignment: 3 − 2 = 1 for B1 and 5 for A1.
                Assert.Equal(new[] { W("B1", 2.000m) }, raport(true, false));
                Assert.Equal(new[] { W("A1", 5.000m), W("B1", 1.000m) }, raport(false, true));
                // Ticking neither kind gives the same rows as purchased only.
                Assert.Equal(raport(false, true), raport(false, false));
            }
        }

        [Fact]
        public void StanyMagazynowe_PoczatekDniaZeStanuZapisanegoZKreskaNaKoncu()
        {
            using (var dane = new DaneTestowe())
            {
                int mag = Magazyn(dane);
                int a1 = Artykul(dane, "TMA", "A1"), b1 = Artykul(dane, "TMB", "B1");
                Stan(dane, a1, mag, 99m);
                // With moment 1, values come from stan_magazynu_poczatek_dnia, and the 99 in
                // artykul_magazyn is ignored.
                dane.Wstaw("stan_magazynu_poczatek_dnia", "art_id", new { art_id = a1, nr_magazynu = mag, stan_calkowity = 4m, stan_pzw = 1m, towar_kaucjowany = "T", stawka_vat = 23m, menedzer_produktu = "Kowalski" });
                dane.Wstaw("stan_magazynu_poczatek_dnia", "art_id", new { art_id = b1, nr_magazynu = mag, stan_calkowity = 0m });
                var zapytanie = Zapytanie(mag, "Indeks", "Stan_Calkowity", "Towar_Kaucjowany", "Stawka_Vat", "Menedzer_Produktu");
                zapytanie.MomentStanuMagazynowegoId = 1;

                // Moment 1 rows have one extra empty cell at the end, so each row ends with '|'.
                // B1's unset optional columns are empty.
                Assert.Equal(new[] { W("A1", 4.000m, "T", 23.00m, "Kowalski", ""), W("B1", 0.000m, "", "", "", "") }, Raport(zapytanie));
                zapytanie.IsOnlyNonZero = true;
                zapytanie.CzyZaznaczonyStanKupiony = false;
                // Non-zero with purchased stock off shows the stan_pzw value 1 instead of the
                // total 4, and B1 at 0 is dropped.
                Assert.Equal(new[] { W("A1", 1.000m, "T", 23.00m, "Kowalski", "") }, Raport(zapytanie));
            }
        }

        [Fact]
        public void StanyMagazynowe_KazdaKolumnaObuMomentowDajeJednaKomorke()
        {
            bool ustawienie = CLOgolne.AutomatyczneWzd;
            // The flag is forced on so that the loaders return their full column set. It is
            // restored in finally because it is process-wide.
            CLOgolne.AutomatyczneWzd = true;
            try
            {
                using (var dane = new DaneTestowe())
                {
                    int mag = Magazyn(dane);
                    int a1 = Artykul(dane, "TMA", "A1");
                    Stan(dane, a1, mag, 5m);
                    dane.Wstaw("stan_magazynu_poczatek_dnia", "art_id", new { art_id = a1, nr_magazynu = mag, stan_calkowity = 4m });
                    foreach (int moment in new[] { 0, 1 })
                    {
                        // Every column name the loader knows is requested at once, so a column
                        // that produces no cell, or more than one, shifts the count.
                        string[] kolumny = MomentStanuMagazynoweColumnLoaderFactory.CreateLoader(moment).LoadColumns().Keys.ToArray();
                        var zapytanie = Zapytanie(mag, kolumny);
                        zapytanie.MomentStanuMagazynowegoId = moment;

                        string[] komorki = Raport(zapytanie).Single().Split('|');
                        // Moment 1 adds the trailing empty cell, which is why the expected length
                        // is kolumny.Length + moment.
                        Assert.Equal(kolumny.Length + moment, komorki.Length);
                        Assert.Equal("Art A1", komorki[Array.IndexOf(kolumny, "Nazwa")]);
                        Assert.Equal(moment == 0 ? 5.000m : 4.000m, decimal.Parse(komorki[Array.IndexOf(kolumny, "Stan_Calkowity")]));
                    }
                }
            }
            finally
            {
                CLOgolne.AutomatyczneWzd = ustawienie;
            }
        }

        [Fact]
        public void StanyMagazynowe_TypySortowaniaKolumnWyniku()
        {
            // Sort types and the quantity flag are derived from the column names alone, with no
            // database rows involved.
            var kolumny = new InventoryReportGenerator().PobierzKolumnyDlaWynikuRaportu(new List<string> { "Stan_Wz", "Cena_Bazowa", "Data_Zalozenia", "Nazwa" });

            Assert.Equal(new[] { SortDataType.Int, SortDataType.Int, SortDataType.DateTime, SortDataType.String }, kolumny.Select(k => k.typ).ToArray());
            Assert.Equal(new[] { true, false, false, false }, kolumny.Select(k => k.czyIloscLubKaucja));
        }

        [Fact]
        public void FmStanyMagazynowe_EksportCsvCzytaKomorkiRaportuObuMomentow()
        {
            using (var dane = new DaneTestowe())
            {
                dane.ZalogujAdministratora("tmagazyn");
                int mag = Magazyn(dane);
                int waluta = dane.Wstaw("waluta", "nr_waluty", new { symbol = "TEU", kurs_detaliczny = 4.5m });
                int a1 = Artykul(dane, "TMA", "A1", walutaId: waluta);
                Stan(dane, a1, mag, 5m);
                dane.Wstaw("stan_magazynu_poczatek_dnia", "art_id", new { art_id = a1, nr_magazynu = mag, stan_calkowity = 4m, waluta_zbytu = "TEU" });
                string plik = Path.GetTempFileName();
                using (var okno = new FmStanyMagazynowe())
                {
                    // The combobox selection tells the export which moment's cell layout to read.
                    // The report is built from a DTO with the same moment.
                    foreach (int moment in new[] { 0, 1 })
                    {
                        var zapytanie = Zapytanie(mag, "Indeks", "Cena_Zbytu_Netto_Pln", "Waluta_Zbytu");
                        zapytanie.MomentStanuMagazynowegoId = moment;
                        Pole<ComboBox>(okno, "comboboxMomentStanowMagazynowych").SelectedValue = moment;
                        using (var sw = new StreamWriter(plik))
                            okno.GetType().GetMethod("ExportDoCSV", Prywatne).Invoke(okno, new object[] { null, new InventoryReportGenerator().WygenerujRaport(zapytanie), "''", "'", sw });

                        // For moment 0, the export turns the price token into 10 × 4.5 = 45.00 in
                        // the current culture. For moment 1, the price stays empty and the
                        // currency symbol comes from the start-of-day row.
                        Assert.Equal(moment == 0 ? "A1;" + 45.00m.ToString("f") + ";TEU" : "A1;;TEU", File.ReadAllText(plik).Trim());
                    }
                }
                File.Delete(plik);
            }
        }

        [Fact]
        public void FmDokumentyMM_PokazujePozycjeMMDoMagazynuIEksportujeCsv()
        {
            using (var dane = new DaneTestowe())
            {
                dane.ZalogujAdministratora("tmagazyn");
                int zrodlowy = Magazyn(dane), docelowy = Magazyn(dane);
                int a1 = Artykul(dane, "TMA", "A1");
                int kontrId = dane.Wstaw("kontrahent", "kontr_id", new { skrot = "TKMM" });
                int wz = Dokument(dane, "W", zrodlowy, a1, 2m, kontrId: kontrId);
                int mm = Dokument(dane, "M", zrodlowy, a1, 2m, docelowy: docelowy, wzId: wz, cenaZakupu: 3.5m);
                // An MM in the opposite direction targets the source warehouse, and it must not
                // appear when filtering by destination.
                Dokument(dane, "M", docelowy, a1, 1m, docelowy: zrodlowy);
                string numerMM = (string)ZWBaza.ZwrocWartosc("select numer from dokument_mag where dokmag_id = @p0", mm);
                string numerWz = (string)ZWBaza.ZwrocWartosc("select numer from dokument_mag where dokmag_id = @p0", wz);
                List<string> csv = null;
                using (var okno = new FmDokumentyMM())
                {
                    // CSV lines are captured in memory through the injected export delegate.
                    okno.UstawMetodeEksportuDoCSV((f, linie) => csv = linie);
                    Pole<DateTimePicker>(okno, "edDataOd").Value = DateTime.Today;
                    Pole<DateTimePicker>(okno, "edDataDo").Value = DateTime.Today;
                    Pole<ComboBox>(okno, "cbxMagDoc").SelectedValue = docelowy;
                    Kliknij(okno, "btWykonaj_Click");
                    Kliknij(okno, "btCSV_Click");

                    var wiersz = Pole<ContainerListView>(okno, "clvDokumentyMM").Items.Single();
                    // The row shows the MM number, the short date, the linked WZ number and its
                    // contractor, the article, the quantity, the purchase price and the MM id.
                    Assert.Equal(new[] { numerMM, Formatowanie.DajKrotkaData(DateTime.Today), numerWz, "TKMM", "TMA", "A1", Formatowanie.DajIlosc(2m), Formatowanie.DajCene(3.5m), mm.ToString() },
                        Enumerable.Range(0, 9).Select(i => wiersz.SubItems[i].Text));
                    // There are two lines: a header and the single data row. The data line uses
                    // the d date format and raw decimal values, not the list's formatting.
                    Assert.Equal(2, csv.Count);
                    Assert.Equal(string.Join(";", numerMM, DateTime.Today.ToString("d"), numerWz, "TKMM", "TMA", "A1", 2.000m, 3.50m), csv[1]);
                }
            }
        }

        [Fact]
        public void ZgodnoscStanow_PrzychodyRozchodyIStanyArtykuluWMagazynieIWeWszystkich()
        {
            using (var dane = new DaneTestowe())
            {
                int mag = Magazyn(dane), innyMag = Magazyn(dane);
                int z1 = dane.Wstaw("artykul", "art_id", new { prefiks = "TMZ", indeks = "Z1", regeneracja = true });
                int z2 = Artykul(dane, "TMZ", "Z2");
                // The stock row for Z1 in this warehouse has total 6, WZ 5 and reservation 1.
                Stan(dane, z1, mag, 6m, stanWz: 5m, stanRz: 1m);
                Stan(dane, z1, innyMag, 1m);
                Stan(dane, z2, mag, 1m);
                Dokument(dane, "Z", mag, z1, 10m, 4m);
                Dokument(dane, "W", mag, z1, 3m);
                Dokument(dane, "D", mag, z1, 2m);
                Dokument(dane, "R", mag, z1, 1m);
                Dokument(dane, "M", mag, z1, 1m, 1m, docelowy: innyMag);
                var dokument = new ZWDokument();
                Func<string, decimal[]> liczby = wynik => wynik.Split('|').Select(s => s.ToDecimal()).ToArray();

                // The result splits into ten numbers. The last three come from artykul_magazyn (6,
                // 5, 1) whatever the five flags are, and the other seven depend on the flags.
                Assert.Equal(new[] { -4m, 10m, 3m, 1m, 4m, 2m, 0m, 6m, 5m, 1m }, liczby(dokument.ObliczPrzychodyRozchody(z1, mag, true, true, true, true, true)));
                Assert.Equal(new[] { 0m, 0m, 0m, 0m, 0m, 0m, 0m, 6m, 5m, 1m }, liczby(dokument.ObliczPrzychodyRozchody(z1, mag, false, false, false, false, false)));
                // Warehouse 0 counts every warehouse. The total becomes 6 + 1 = 7, and the MM into
                // the other warehouse adds 1 to the second and fifth values.
                Assert.Equal(new[] { -4m, 11m, 3m, 1m, 5m, 2m, 0m, 7m, 5m, 1m }, liczby(dokument.ObliczPrzychodyRozchody(z1, 0, true, true, true, true, true)));

                var artykul = new ZWArtykul();
                // Each line is id|prefix|index|total|WZ|reservation. With true, only Z1, the
                // article seeded with regeneracja, is returned. Warehouse 0 sums its totals to 7.
                Assert.Equal(new[] { W(z1, "TMZ", "Z1", 6.000m, 5.000m, 1.000m) }, artykul.ZaladujArtykulyStany("TMZ", true, mag));
                Assert.Equal(new[] { W(z1, "TMZ", "Z1", 7.000m, 5.000m, 1.000m) }, artykul.ZaladujArtykulyStany("TMZ", true, 0));
                // With false, both TMZ articles are returned.
                Assert.Equal(2, artykul.ZaladujArtykulyStany("TMZ", false, mag).Length);
            }
        }

        [Fact]
        public void FmRaportRemBledneKody_PokazujeBledneSkanyWKolumnachNaglowkow()
        {
            using (var dane = new DaneTestowe())
            {
                int a1 = Artykul(dane, "TMR", "R1");
                int brygada = dane.Wstaw("kontrahent", "kontr_id", new { skrot = "TBRYG" });
                string kod = "TK" + Guid.NewGuid().ToString("N").Substring(0, 10);
                DateTime data = new DateTime(2024, 3, 5, 10, 30, 0);
                // Only the status 0 scan is expected in the list. The status -1 scan with the OK
                // suffix starts with the same code but must be left out.
                dane.Wstaw("remanent_skan", "skan_id", new { kod_kreskowy = kod, art_id = a1, kontr_id = brygada, status = 0, data });
                dane.Wstaw("remanent_skan", "skan_id", new { kod_kreskowy = kod + "OK", art_id = a1, status = -1, data });
                using (var okno = new FmRaportRemBledneKody())
                {
                    var wiersze = Pole<ContainerListView>(okno, "lvBledneKody").Items.Where(w => w.Text.StartsWith(kod)).ToList();
                    // The export table keeps raw types, so column 4 is the DateTime itself while
                    // the list shows data.ToString().
                    var eksport = Pole<System.Data.DataTable>(okno, "_dtEksport").Rows.Cast<System.Data.DataRow>().Single(r => (string)r[0] == kod);

                    Assert.Equal(new[] { kod, "TMR", "R1", "Art R1", data.ToString(), "Błędny kod kreskowy", "TBRYG" },
                        Enumerable.Range(0, 7).Select(i => wiersze.Single().SubItems[i].Text));
                    Assert.Equal(data, eksport[4]);
                    Assert.Equal("Art R1", eksport[3]);
                }
            }
        }

        [Fact]
        public void FmRaportWydanieTowaru_PozycjeWzFiliiIPracownika()
        {
            using (var dane = new DaneTestowe())
            {
                int filia = dane.Wstaw("filia", "filia_id", new { skrot = "TMW" });
                int mag = Magazyn(dane, filia);
                // The scanning user is a row of its own, separate from the logged-in
                // administrator, so the user filter must match on the scanner id.
                int magazynier = dane.Wstaw("uzytkownik", "uzyt_id", new { login = "tmagazynier", nazwisko_imie = "Magazynier Testowy" });
                dane.ZalogujAdministratora("tmagazyn");
                int a1 = Artykul(dane, "TMA", "A1"), a2 = Artykul(dane, "TMA", "A2");
                dane.Wstaw("artykul_magazyn", "art_id", new { art_id = a1, nr_magazynu = mag, lokalizacja = "R1-P2" });
                int wz = Dokument(dane, "W", mag, a1, 2m, kontrId: dane.Wstaw("kontrahent", "kontr_id", new { skrot = "TKWZ" }));
                DateTime skan = DateTime.Today.AddHours(9);
                // Only the A1 position gets a scan time, a scanner and the komis flag. The A2
                // position is added afterwards and stays unscanned.
                ZWBaza.Wykonaj("update pozycja set data_skanowania = @p0, uzyt_id_skanowania = @p1, komis = 'T' where dokmag_id = @p2", skan, magazynier, wz);
                dane.Wstaw("pozycja", "poz_id", new { dokmag_id = wz, art_id = a2, ilosc = 1m });
                using (var okno = new FmRaportWydanieTowaru())
                {
                    Pole<CheckBox>(okno, "branchesCheckBox").Checked = true;
                    Pole<ComboBox>(okno, "branchComboBox").SelectedValue = filia;
                    Kliknij(okno, "loadDataButton_Click");
                    var lista = Pole<ContainerListView>(okno, "dataContainerListView");
                    // The scanned position shows Wydany, location R1-P2, komis T and the scanner's
                    // name. The unscanned A2 shows Niewydany and N, with empty location and
                    // scanner, because A2 has no artykul_magazyn row.
                    Assert.Equal(new[] { "A1|2|TKWZ|Wydany|R1-P2|T|Magazynier Testowy", "A2|1|TKWZ|Niewydany||N|" },
                        lista.Items.Select(w => string.Join("|", new[] { 1, 2, 4, 6, 10, 11, 9 }.Select(i => w.SubItems[i].Text))));

                    // Adding the user filter narrows the list to positions scanned by that user,
                    // which leaves only A1.
                    Pole<CheckBox>(okno, "userCheckBox").Checked = true;
                    Pole<ComboBox>(okno, "userComboBox").SelectedValue = magazynier;
                    Kliknij(okno, "loadDataButton_Click");
                    var eksport = Pole<System.Data.DataTable>(okno, "dtEksp").Rows.Cast<System.Data.DataRow>().Single();
                    Assert.Equal("A1", lista.Items.Single().SubItems[1].Text);
                    // The export keeps raw values: the quantity as 2 and column 8 as the scan
                    // DateTime.
                    Assert.Equal(2, eksport[2]);
                    Assert.Equal(skan, eksport[8]);
                }
            }
        }
    }
}
