using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SelroTro.Komponenty.TreeList;
using SelroTro.Ogolne;
using SelroTro.Raporty;
using SelroTro.Zwrotnica;
using Xunit;

namespace Raporty.Tests
{
    public class RabatyTests
    {
        private const BindingFlags Prywatne = BindingFlags.Instance | BindingFlags.NonPublic;

        private static T Pole<T>(object formatka, string nazwa)
        {
            return (T)formatka.GetType().GetField(nazwa, Prywatne).GetValue(formatka);
        }

        private static void Kliknij(object formatka, string metoda)
        {
            formatka.GetType().GetMethod(metoda, Prywatne).Invoke(formatka, new object[] { null, EventArgs.Empty });
        }

        private static string[] Naglowki(ContainerListView lista)
        {
            return lista.Columns.Select(k => k.Text).ToArray();
        }

        private static ContainerListViewSubItem Komorka(ContainerListView lista, string wiersz, string kolumna)
        {
            int k = Array.IndexOf(Naglowki(lista), kolumna);
            return lista.Items.Single(w => w.SubItems[0].Text == wiersz).SubItems[k];
        }

        [Fact]
        public void ZestawienieRabatow_WlasnyRabatKontrahentaPrzedRabatemProfilu()
        {
            using (var dane = new DaneTestowe())
            {
                dane.ZalogujAdministratora("test_rab");
                int grA = dane.Wstaw("grupa_rabatowa", "gr_id", new { nazwa_grupy = "TRS_A" });
                int grB = dane.Wstaw("grupa_rabatowa", "gr_id", new { nazwa_grupy = "TRS_B" });
                dane.Wstaw("grupa_rabatowa", "gr_id", new { nazwa_grupy = "TRS_Z", rodzaj = (short)2 });
                int k1 = dane.Wstaw("kontrahent", "kontr_id", new { skrot = "TRS_K1", nr_profilu_rabat = 7 });
                dane.Wstaw("kontrahent", "kontr_id", new { skrot = "TRS_K2", nr_profilu_rabat = 7, aktywny = false });
                dane.Wstaw("kontrahent", "kontr_id", new { skrot = "TRS_K3" });
                dane.Wstaw("rabat_kontrahenta", "kontr_id", new { kontr_id = k1, gr_id = grA, wartosc = 5m });
                dane.Wstaw("rabat_profilu", "gr_id", new { nr_profilu_rabat = 7, gr_id = grA, wartosc = 3m });
                dane.Wstaw("rabat_profilu", "gr_id", new { nr_profilu_rabat = 7, gr_id = grB, wartosc = 2.5m });
                CLOgolne.KsztaltowanieCenyRabat = false;

                var lista = Pole<ContainerListView>(new FmRaportGrupRab(), "tvRabaty");

                Assert.DoesNotContain("TRS_Z", Naglowki(lista));
                Assert.Equal(5m.ToString("0.00"), Komorka(lista, "TRS_K1", "TRS_A").Text);
                Assert.NotEqual(Color.Red, Komorka(lista, "TRS_K1", "TRS_A").ForeColor);
                Assert.Equal(2.5m.ToString("0.00"), Komorka(lista, "TRS_K1", "TRS_B").Text);
                Assert.Equal(Color.Red, Komorka(lista, "TRS_K2", "TRS_A").ForeColor);
                Assert.Equal(3m.ToString("0.00"), Komorka(lista, "TRS_K2", "TRS_A").Text);
                Assert.Equal("N", Komorka(lista, "TRS_K2", "Aktywny").Text);
                Assert.Equal("0", Komorka(lista, "TRS_K3", "TRS_B").Text);
            }
        }

        [Fact]
        public void ZestawienieRabatow_KsztaltowanieCenyPrzedzialyIRotacjeSwojejGrupy()
        {
            using (var dane = new DaneTestowe())
            {
                dane.ZalogujAdministratora("test_rab");
                int grA = dane.Wstaw("grupa_rabatowa", "gr_id", new { nazwa_grupy = "TRK_A" });
                int grB = dane.Wstaw("grupa_rabatowa", "gr_id", new { nazwa_grupy = "TRK_B" });
                int przA = dane.Wstaw("przedzial_cenowy", "przedzial_cenowy_id", new { gr_id = grA, cena_od = 10m, cena_do = 50m });
                int przB = dane.Wstaw("przedzial_cenowy", "przedzial_cenowy_id", new { gr_id = grB, cena_od = 0m, cena_do = 10m });
                int rotA = dane.Wstaw("rotacja", "rot_id", new { przedzial_cenowy_id = przA, nazwa_rotacji = "Szybka" });
                dane.Wstaw("rotacja", "rot_id", new { przedzial_cenowy_id = przB, nazwa_rotacji = "Wolna" });
                int k = dane.Wstaw("kontrahent", "kontr_id", new { skrot = "TRK_K", nr_profilu_rabat = 4 });
                dane.Wstaw("rabat_kontrahenta", "kontr_id", new { kontr_id = k, gr_id = grA, przedzial_cenowy_id = przA, wartosc = 8m });
                dane.Wstaw("rabat_kontrahenta", "kontr_id", new { kontr_id = k, gr_id = grA, przedzial_cenowy_id = przA, rot_id = rotA, wartosc = 12m });
                dane.Wstaw("rabat_profilu", "gr_id", new { nr_profilu_rabat = 4, gr_id = grA, wartosc = 3m });
                dane.Wstaw("rabat_profilu", "gr_id", new { nr_profilu_rabat = 5, gr_id = grB, wartosc = 6m });
                CLOgolne.KsztaltowanieCenyRabat = true;

                ContainerListView lista;
                try
                {
                    lista = Pole<ContainerListView>(new FmRaportGrupRab(), "tvRabaty");
                }
                finally
                {
                    CLOgolne.KsztaltowanieCenyRabat = false;
                }

                string przedzial = "TRK_A-->FROM:" + 10m.ToString("0.00") + "-TO:" + 50m.ToString("0.00");
                Assert.Equal(new[] { "TRK_A", przedzial, przedzial + "Rotacja: Szybka" }, Naglowki(lista).Where(n => n.StartsWith("TRK_A")));
                Assert.Equal("8", Komorka(lista, "TRK_K", przedzial).Text);
                Assert.Equal("12", Komorka(lista, "TRK_K", przedzial + "Rotacja: Szybka").Text);
                Assert.Equal(3m.ToString("0.00"), Komorka(lista, "TRK_K", "TRK_A").Text);
                Assert.Equal(Color.Red, Komorka(lista, "TRK_K", "TRK_A").ForeColor);
                Assert.Equal("0", Komorka(lista, "TRK_K", "TRK_B").Text);
            }
        }

        [Fact]
        public void UprawnieniaUzytkownikow_AdministratorAUprawnionyWFiliiPInnyX()
        {
            using (var dane = new DaneTestowe())
            {
                dane.ZalogujAdministratora("test_rab");
                int filia = dane.Wstaw("filia", "filia_id", new { skrot = "TRU1" });
                int inna = dane.Wstaw("filia", "filia_id", new { skrot = "TRU2" });
                int upr = dane.Wstaw("uprawnienie", "nr_uprawnienia", new { kod = "TRU", opis = "Test uprawnień" });
                int u1 = dane.Wstaw("uzytkownik", "uzyt_id", new { login = "trt_p", nazwisko_imie = "TRU Uprawniony" });
                int u2 = dane.Wstaw("uzytkownik", "uzyt_id", new { login = "trt_x", nazwisko_imie = "TRU Inna filia", nr_profilu = 3 });
                int u3 = dane.Wstaw("uzytkownik", "uzyt_id", new { login = "trt_n", nazwisko_imie = "TRU Nieaktywny", aktywny = false });
                dane.Wstaw("uzytkownik_uprawnienie", "uzyt_id", new { uzyt_id = u1, nr_uprawnienia = upr, filia_id = filia });
                dane.Wstaw("uzytkownik_uprawnienie", "uzyt_id", new { uzyt_id = u2, nr_uprawnienia = upr, filia_id = inna });
                dane.Wstaw("uzytkownik_uprawnienie", "uzyt_id", new { uzyt_id = u3, nr_uprawnienia = upr, filia_id = filia });

                var fm = new FmUprawnieniaUzytkownikow();
                Pole<ComboBox>(fm, "cbFilia").SelectedValue = filia;
                Kliknij(fm, "btPrzelicz_Click");
                var lista = Pole<ContainerListView>(fm, "tvUprawnienia");

                Assert.Equal("P", Komorka(lista, "Test uprawnień(TRU)", "TRU Uprawniony").Text);
                Assert.Equal("x", Komorka(lista, "Test uprawnień(TRU)", "TRU Inna filia").Text);
                Assert.Equal("A", Komorka(lista, "Test uprawnień(TRU)", "Test test_rab").Text);
                Assert.DoesNotContain("TRU Nieaktywny", Naglowki(lista));

                Pole<CheckBox>(fm, "chbTylkoAktywni").Checked = false;
                Kliknij(fm, "btPrzelicz_Click");
                Assert.Equal("P", Komorka(lista, "Test uprawnień(TRU)", "TRU Nieaktywny").Text);
            }
        }
    }
}
