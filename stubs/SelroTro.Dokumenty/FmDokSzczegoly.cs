// Stands in for the document details window of the ERP's Documents module (SelroTro.Dokumenty), which is not part of this repository.
// It shows, read-only, the header of the sales document (dokument_sp) with its customer, currency and payment.
using System;
using System.Data;
using System.Windows.Forms;
using SelroTro.ObiektyDanych;
using SelroTro.Zwrotnica;

namespace SelroTro.Dokumenty
{
    public partial class FmDokSzczegoly : Form
    {
        public FmDokSzczegoly(CLDokumentSp dokument, FmDokumenty.TrybDokumentow tryb, bool p3)
        {
            InitializeComponent();
            Text = "Dokument " + dokument.Numer;
            DataTable dt = ZWBaza.ZwrocTabele(
                "select d.numer as \"Numer\", d.rodzaj as \"Rodzaj\", d.data_wystawienia as \"Data wystawienia\", " +
                "k.skrot as \"Kontrahent\", k.nazwa as \"Nazwa kontrahenta\", k.nip as \"NIP\", d.netto as \"Netto\", " +
                "d.vat as \"VAT\", d.netto + d.vat as \"Brutto\", w.symbol as \"Waluta\", d.kurs as \"Kurs\", " +
                "s.nazwa as \"Sposób płatności\", d.termin_platnosci as \"Termin płatności\", f.skrot as \"Filia\", " +
                "u.nazwisko_imie as \"Wystawił\", d.uwagi as \"Uwagi\" from dokument_sp d " +
                "left join kontrahent k on k.kontr_id = d.kontr_id left join waluta w on w.nr_waluty = d.nr_waluty " +
                "left join s_sposob_platnosci s on s.sposob_platnosci_id = d.sposob_platnosci_id " +
                "left join filia f on f.filia_id = d.filia_id left join uzytkownik u on u.uzyt_id = d.uzyt_id " +
                "where d.doksp_id = @p0", dokument.Doksp_id);
            foreach (DataRow wiersz in dt.Rows)
                foreach (DataColumn kolumna in dt.Columns)
                    lvNaglowek.Items.Add(new ListViewItem(new[] { kolumna.ColumnName, wiersz[kolumna].ToString() }));
        }

        private void btZamknij_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
