using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Text;
using SelroTro.Komponenty.TreeList;
using SelroTro.Ogolne;
using SelroTro.Zwrotnica;

namespace SelroTro.Raporty
{
    public class FmRaportRemBledneKody : Form
    {
        private DataSet _dsEksport;
        private DataTable _dtNaglowek;
        private DataTable _dtEksport;
        private readonly CLKomunikaty _teksty = new CLKomunikaty();
        public FmRaportRemBledneKody()
        {
            InitializeComponent();
            PrzygotujDaneDoEksportu();
            Inicjalizacja();
            WczytajDane();
        }

        //Ustaw nagłówki kolumn i ich szerokość
        private void Inicjalizacja()
        {
            lvBledneKody.Columns.Add(_teksty.ZwrocTekst(165), 120, ContentAlignment.MiddleLeft).SortDataType = SortDataType.sdtString;
            lvBledneKody.Columns.Add(_teksty.ZwrocTekst(140), 100, ContentAlignment.MiddleLeft).SortDataType = SortDataType.sdtString;
            lvBledneKody.Columns.Add(_teksty.ZwrocTekst(141), 150, ContentAlignment.MiddleLeft).SortDataType = SortDataType.sdtString;
            lvBledneKody.Columns.Add(ProfiResource.Nazwa, 300, ContentAlignment.MiddleLeft).SortDataType = SortDataType.sdtString;
            lvBledneKody.Columns.Add(_teksty.ZwrocTekst(232), 150, ContentAlignment.MiddleLeft).SortDataType = SortDataType.sdtDate;
            lvBledneKody.Columns.Add(_teksty.ZwrocTekst(1937), 250, ContentAlignment.MiddleLeft).SortDataType = SortDataType.sdtString;
            lvBledneKody.Columns.Add(_teksty.ZwrocTekst(1958),150, ContentAlignment.MiddleLeft).SortDataType = SortDataType.sdtString;
        }

        //Wczytaj danę do kontrolki wyświetlającej dane
        private void WczytajDane()
        {
            ZWRaport raporZW = new ZWRaport();
            var lista = raporZW.ZwrocRemanentBledneKodyKreskowe();

            _dtEksport.Clear();
            foreach (var item in lista)
            {
                string[] dane = item.Split('|');
                int idtowaru = Convert.ToInt32(dane[0]);
                int idkontrahentaBrygady = !string.IsNullOrEmpty(dane[1]) ? Convert.ToInt32(dane[1]) : 0;
                string kodKreskowy = dane[2];
                string kontrahentBrygada = dane[3];
                string nazwaTowaru = dane[4];
                int statusBledu = Convert.ToInt32(dane[5]);
                string opisBledu = PrzekodujKodBleduNaOpis(statusBledu);
                string dataStatusu = dane[6];
                string dataZerowaniaStanu = dane[7];
                string godzinaStatusu = dane[8];

                //wypełnij dane do eksportu
                DataRow nowyWiersz = _dtEksport.NewRow();

                ContainerListViewItem wiersz = lvBledneKody.Items.Add(kodKreskowy);
                wiersz.Tag = idtowaru;
                wiersz.SubItems[1].Text = dataStatusu;
                wiersz.SubItems[2].Text = dataZerowaniaStanu;
                wiersz.SubItems[3].Text = nazwaTowaru;
                wiersz.SubItems[4].Text = godzinaStatusu;
                wiersz.SubItems[5].Text = opisBledu;
                wiersz.SubItems[6].Text = kontrahentBrygada;

                nowyWiersz[0] = kodKreskowy;
                nowyWiersz[1] = dataStatusu;
                nowyWiersz[2] = dataZerowaniaStanu;
                nowyWiersz[3] = nazwaTowaru;
                nowyWiersz[4] = godzinaStatusu;
                nowyWiersz[5] = opisBledu;
                nowyWiersz[6] = kontrahentBrygada;
                _dtEksport.Rows.Add(nowyWiersz);
            }
        }

        //Tłumaczenie statusu towaru na opis
        private string PrzekodujKodBleduNaOpis(int kodBledu)
        {
            switch (kodBledu)
            {
                case (int)RemanentKodyBledowSkanowania.ArtykulNieWMigawce:
                    return "Kod nie w migawce";
                case (int)RemanentKodyBledowSkanowania.ArtykulNieZWybranejStrefy:
                    return "Artykuł pochodzi z innej strefy";
                case (int)RemanentKodyBledowSkanowania.ArtykulNieaktywny:
                    return "Artykuł nieaktywny";
                case (int)RemanentKodyBledowSkanowania.ArtykulPoprawny:
                    return "Artykuł poprawny";
                case (int)RemanentKodyBledowSkanowania.ArtykulZablokowany:
                    return "Artykuł zablokowany";
                case (int)RemanentKodyBledowSkanowania.BladPodczasZapisu:
                    return "Błąd podczas zapisu";
                case (int)RemanentKodyBledowSkanowania.BlednyKodKreskowy:
                    return "Błędny kod kreskowy";
                case (int)RemanentKodyBledowSkanowania.NieistniejacyArtykul:
                    return "Artykuł nieistnieje w bazie danych";
                case (int)RemanentKodyBledowSkanowania.ArtykulLiczonyPrzezInnaOsobe:
                    return "Artykuł liczony przez inną osobę";
                case (int)RemanentKodyBledowSkanowania.ZakonczoneLiczenieArtykulu:
                    return "Zakończono już liczenie tego artykułu";
                case (int)RemanentKodyBledowSkanowania.ArtykulDodanyDoMigawkiBezZerowaniaStanu:
                    return "Artykuł do migawki dodany bez zerowania stanu";
                default:
                    return "Wyjątek - brak opisu kodu błędu";

            }
        }

        //Zamnkij widok
        private void btZamknij_Click(object sender, EventArgs e)
        {
            Close();
        }

        //Wyeksportuj dane do pliku excel
        private void btEksportPdf_Click(object sender, EventArgs e)
        {
            CLExport eksport = new CLExport();
            eksport.ExportExcel(new[] { _dsEksport }, string.Format("Raport_remanent_bledne_kody_kreskowe {0}", DateTime.Now.ToShortDateString()), true, "xls");
        }

        //Wyeksportuj dane do pliku csv
        private void btnEksportCsv_Click(object sender, EventArgs e)
        {
            CLExport eksport = new CLExport();
            //Ustawienia i wywołanie okna dialogowego do zapisu pliku wyjściowego
            string sciezkaCsv = eksport.Export_SciezkaCSV(string.Format("Raport_remanent_bledne_kody_kreskowe {0}", DateTime.Now.ToShortDateString()), true);
            if (string.IsNullOrEmpty(sciezkaCsv)) return;
            //Pokaz informację o oczekiwaniu podczas eksportu do csv
            FmProgressMaly okno = new FmProgressMaly();
            okno.Pokaz();

            try
            {
                //Ustaw odpowiednie kodowanie
                using (var plik = new System.IO.StreamWriter(sciezkaCsv, false, Encoding.GetEncoding(1250)))
                {
                    //Wypisz w pierwszym wierszu nagłówek
                    StringBuilder wyswietlanyWiersz = new StringBuilder(120);
                    foreach (ContainerListViewColumnHeader kolumna in lvBledneKody.Columns)
                    {
                        wyswietlanyWiersz.AppendFormat("{0};", kolumna.Text);
                    }
                    plik.WriteLine(wyswietlanyWiersz.ToString().TrimEnd(';'));
                    //Zapisz dane do pliku
                    foreach (ContainerListViewItem wiersz in lvBledneKody.Items)
                    {
                        StringBuilder nowyWiersz = new StringBuilder();
                        foreach (ContainerListViewSubItem kolumna in wiersz.SubItems)
                        {
                            nowyWiersz.AppendFormat("{0};", kolumna.Text);
                        }
                        plik.WriteLine(nowyWiersz.ToString().TrimEnd(';'));
                    }
                    plik.Close();
                }
                okno.Zamknij();
                _teksty.Informacja(894); //"Eksport csv zakończony powodzeniem"
            }
            catch (Exception)
            {
                okno.Zamknij();
                _teksty.Blad(1561);      // "Wystąpił błąd podczas eksportu csv"
            }
        }

        private void PrzygotujDaneDoEksportu()
        {
            _dsEksport = new DataSet("Raport błędnych kodów kreskowych zgłoszonych w czasie remanentu");

            _dtNaglowek = new DataTable { Prefix = TypDanychExport.Naglowki.ToString() };
            _dtNaglowek.Columns.Add("", typeof(string));
            _dtNaglowek.Columns.Add("", typeof(string));

            _dtEksport = new DataTable { Prefix = TypDanychExport.DaneRaportu.ToString() };
            _dtEksport.Columns.Add(_teksty.ZwrocTekst(165), typeof(string));
            _dtEksport.Columns.Add(_teksty.ZwrocTekst(140), typeof(string));
            _dtEksport.Columns.Add(_teksty.ZwrocTekst(141), typeof(string));
            _dtEksport.Columns.Add(ProfiResource.Nazwa, typeof(string));
            _dtEksport.Columns.Add(_teksty.ZwrocTekst(232), typeof(DateTime));
            _dtEksport.Columns.Add(_teksty.ZwrocTekst(1937), typeof(string));
            _dtEksport.Columns.Add(_teksty.ZwrocTekst(1958), typeof(string));

            _dsEksport.Tables.Add(_dtNaglowek);
            _dsEksport.Tables.Add(_dtEksport);
        }



        /// <summary>
        /// Kody błędów zgłaszanych podczas skanowania w czasie remanentu
        /// </summary>
        public enum RemanentKodyBledowSkanowania
        {
            ArtykulPoprawny = -1,
            BlednyKodKreskowy = 0,
            ArtykulNieaktywny = 1,
            ArtykulNieZWybranejStrefy = 2,
            ArtykulNieWMigawce = 3,
            ArtykulZablokowany = 4,
            BladPodczasZapisu = 5,
            NieistniejacyArtykul = 6,
            ArtykulLiczonyPrzezInnaOsobe = 7,
            ZakonczoneLiczenieArtykulu = 8,
            ArtykulDodanyDoMigawkiBezZerowaniaStanu = 9
        }

        //Wygeneruj wygląd okna
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TabControl tabBledneKody;
        private System.Windows.Forms.TabPage pageBlednekodyKreskowe;
        private System.Windows.Forms.Button btZamknij;
        private System.Windows.Forms.Button btEksportPdf;
        private System.Windows.Forms.Button btnEksportCsv;
        private ContainerListView lvBledneKody;
        private FilterTextBox fbFiltrBledneKody;

        #region Wygeneruj wygląd okna
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabBledneKody = new System.Windows.Forms.TabControl();
            this.pageBlednekodyKreskowe = new System.Windows.Forms.TabPage();
            this.fbFiltrBledneKody = new SelroTro.Komponenty.TreeList.FilterTextBox();
            this.lvBledneKody = new SelroTro.Komponenty.TreeList.ContainerListView();
            this.btZamknij = new System.Windows.Forms.Button();
            this.btEksportPdf = new System.Windows.Forms.Button();
            this.btnEksportCsv = new System.Windows.Forms.Button();
            this.tabBledneKody.SuspendLayout();
            this.pageBlednekodyKreskowe.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabBledneKody
            // 
            this.tabBledneKody.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabBledneKody.Controls.Add(this.pageBlednekodyKreskowe);
            this.tabBledneKody.Location = new System.Drawing.Point(12, 12);
            this.tabBledneKody.Name = "tabBledneKody";
            this.tabBledneKody.SelectedIndex = 0;
            this.tabBledneKody.Size = new System.Drawing.Size(816, 488);
            this.tabBledneKody.TabIndex = 0;
            // 
            // pageBlednekodyKreskowe
            // 
            this.pageBlednekodyKreskowe.Controls.Add(this.fbFiltrBledneKody);
            this.pageBlednekodyKreskowe.Controls.Add(this.lvBledneKody);
            this.pageBlednekodyKreskowe.Location = new System.Drawing.Point(4, 22);
            this.pageBlednekodyKreskowe.Name = "pageBlednekodyKreskowe";
            this.pageBlednekodyKreskowe.Padding = new System.Windows.Forms.Padding(3);
            this.pageBlednekodyKreskowe.Size = new System.Drawing.Size(808, 462);
            this.pageBlednekodyKreskowe.TabIndex = 0;
            this.pageBlednekodyKreskowe.Text = "Kody kreskowe zgłoszone jako błędne";
            this.pageBlednekodyKreskowe.UseVisualStyleBackColor = true;
            // 
            // fbFiltrBledneKody
            // 
            this.fbFiltrBledneKody.Location = new System.Drawing.Point(9, 9);
            this.fbFiltrBledneKody.Name = "fbFiltrBledneKody";
            this.fbFiltrBledneKody.SelectionStart = 0;
            this.fbFiltrBledneKody.Size = new System.Drawing.Size(227, 20);
            this.fbFiltrBledneKody.TabIndex = 59;
            this.fbFiltrBledneKody.ToolTipEraseText = null;
            // 
            // lvBledneKody
            // 
            this.lvBledneKody.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvBledneKody.BackColorAlternating = System.Drawing.Color.AliceBlue;
            this.lvBledneKody.DefaultItemHeight = 20;
            this.lvBledneKody.FilterStronicowanieObslugaWewnetrzna = false;
            this.lvBledneKody.FilterTextBox = this.fbFiltrBledneKody;
            this.lvBledneKody.GridLineColor = System.Drawing.Color.Silver;
            this.lvBledneKody.GridLines = SelroTro.Komponenty.TreeList.GridLines.Both;
            this.lvBledneKody.InactiveColors = false;
            this.lvBledneKody.Location = new System.Drawing.Point(6, 35);
            this.lvBledneKody.Name = "lvBledneKody";
            this.lvBledneKody.RozmiarStrony = 50;
            this.lvBledneKody.Size = new System.Drawing.Size(796, 421);
            this.lvBledneKody.TabIndex = 58;
            this.lvBledneKody.ToolTipNaCalejKolumnie = false;
            this.lvBledneKody.VScrollBarValue = 0;
            // 
            // btZamknij
            // 
            this.btZamknij.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btZamknij.Location = new System.Drawing.Point(749, 508);
            this.btZamknij.Name = "btZamknij";
            this.btZamknij.Size = new System.Drawing.Size(75, 23);
            this.btZamknij.TabIndex = 1;
            this.btZamknij.Text = "Zamknij";
            this.btZamknij.UseVisualStyleBackColor = true;
            this.btZamknij.Click += new System.EventHandler(this.btZamknij_Click);
            // 
            // btEksportPdf
            // 
            this.btEksportPdf.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btEksportPdf.Location = new System.Drawing.Point(16, 508);
            this.btEksportPdf.Name = "btEksportPdf";
            this.btEksportPdf.Size = new System.Drawing.Size(90, 23);
            this.btEksportPdf.TabIndex = 2;
            this.btEksportPdf.Text = "Eksport Excel";
            this.btEksportPdf.UseVisualStyleBackColor = true;
            this.btEksportPdf.Click += new System.EventHandler(this.btEksportPdf_Click);
            // 
            // btnEksportCsv
            // 
            this.btnEksportCsv.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnEksportCsv.Location = new System.Drawing.Point(112, 508);
            this.btnEksportCsv.Name = "btnEksportCsv";
            this.btnEksportCsv.Size = new System.Drawing.Size(75, 23);
            this.btnEksportCsv.TabIndex = 3;
            this.btnEksportCsv.Text = "Eksport csv";
            this.btnEksportCsv.UseVisualStyleBackColor = true;
            this.btnEksportCsv.Click += new System.EventHandler(this.btnEksportCsv_Click);
            // 
            // FmRaportRemBledneKody
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(840, 543);
            this.Controls.Add(this.btnEksportCsv);
            this.Controls.Add(this.btEksportPdf);
            this.Controls.Add(this.btZamknij);
            this.Controls.Add(this.tabBledneKody);
            this.Name = "FmRaportRemBledneKody";
            this.Text = "Raport błędnych kodów kreskowych zgłoszonych podczas liczenia remanentu";
            this.tabBledneKody.ResumeLayout(false);
            this.pageBlednekodyKreskowe.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        #endregion
    }
}
