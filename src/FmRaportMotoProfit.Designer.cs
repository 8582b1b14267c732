using System;
using System.Drawing;
using System.Windows.Forms;
using SelroTro.Komponenty.TreeList;
using SelroTro.Ogolne;
using SelroTro.ObiektyDanych;
using SelroTro.Kontrahenci;
using SelroTro.Zwrotnica;
using System.IO;
using System.Data;
using System.Text;

namespace SelroTro.Raporty
{
    public partial class FmRaportMotoProfit: Form
    {
        private CLKomunikaty Teksty;
        DateTimePicker edDataOd;
        CLKontrahent kontrahent = null;
        private enum MotoProfitColumnOrder
        {
            KONTRAHENT = 0,
            SEGMENT,
            MNOZNIK,
            DATAOD,
            DATADO
        };

        public FmRaportMotoProfit()
        {
            //
            // The InitializeComponent() call is required for Windows Forms designer support.
            //
            InitializeComponent();
            Teksty=new CLKomunikaty();
            this.Text = "Raport MotoProfit";
            edDataOd.Value = DateTime.Now.AddDays(-1);
            ZbudujListe();

        }

        private void ZbudujListe()
        {
            clvMotoProfit.Columns.Add("Kontrahent", 150, ContentAlignment.MiddleCenter);
            clvMotoProfit.Columns.Add("Nazwa segmentu", 150, ContentAlignment.MiddleCenter);
            clvMotoProfit.Columns.Add("Mnożnik", 150, ContentAlignment.MiddleCenter);
            clvMotoProfit.Columns.Add("Data od", 150, ContentAlignment.MiddleCenter);
            clvMotoProfit.Columns.Add("Data do", 150, ContentAlignment.MiddleCenter);

            clvMotoProfit.Columns[(int)MotoProfitColumnOrder.KONTRAHENT].SortDataType = SortDataType.sdtString;
            clvMotoProfit.Columns[(int)MotoProfitColumnOrder.SEGMENT].SortDataType = SortDataType.sdtString;
            clvMotoProfit.Columns[(int)MotoProfitColumnOrder.MNOZNIK].SortDataType = SortDataType.sdtDecimal;
            clvMotoProfit.Columns[(int)MotoProfitColumnOrder.DATAOD].SortDataType = SortDataType.sdtDate;
            clvMotoProfit.Columns[(int)MotoProfitColumnOrder.DATADO].SortDataType = SortDataType.sdtDate;

        }

        private void btZaladuj_Click(object sender, EventArgs e)
        {
            clvMotoProfit.Items.Clear();
            ZWRaport zwrot = new ZWRaport();
            DataTable tablicaDanych;


            if (kontrahent != null) {
                tablicaDanych = zwrot.GetContractorMotoProfitHistory(kontrahent.Kontr_id, edDataOd.Value.Date);
                clvMotoProfit.Columns[(int)MotoProfitColumnOrder.KONTRAHENT].Visible = false;
            } else {
                tablicaDanych = zwrot.GetAllContractorsMotoProfitHistory(edDataOd.Value.Date);
                clvMotoProfit.Columns[(int)MotoProfitColumnOrder.KONTRAHENT].Visible = true;
            }

            foreach (DataRow wiersz in tablicaDanych.Rows) {
                int kontrahentId = wiersz["kontr_id"].ToInt();
                string nazwSegmentu = wiersz["segmentmotoprofit"].ToString();
                decimal mnoznik = wiersz["mnoznikmotoprofit"].ToDecimal();
                DateTime dataOd = wiersz["data_od"].ToDateTime();
                DateTime dataDo = DateTime.TryParse(wiersz["data_do"].ToString(), out dataDo) ? dataDo : default(DateTime);
                CLKontrahent kontrahentMotoProfit = null;

                if (kontrahent == null) {
                    kontrahentMotoProfit = new CLKontrahent(new ZWKontrahent().ZaladujKontrahenta(kontrahentId));
                }

                ContainerListViewItem item = clvMotoProfit.Items.Add("");
                item.SubItems[(int)MotoProfitColumnOrder.KONTRAHENT].Text = kontrahent != null ? kontrahent.Nazwa : kontrahentMotoProfit != null ? kontrahentMotoProfit.Skrot : "";
                item.SubItems[(int)MotoProfitColumnOrder.SEGMENT].Text = nazwSegmentu;
                item.SubItems[(int)MotoProfitColumnOrder.MNOZNIK].Text = mnoznik.ToString("### ##0.00");
                item.SubItems[(int)MotoProfitColumnOrder.DATAOD].Text = dataOd.ToString("dd.MM.yyyy");
                item.SubItems[(int)MotoProfitColumnOrder.DATADO].Text = dataDo == default(DateTime) ? "" : dataDo.ToString("dd.MM.yyyy");
            }

        }

        private void btKontrahent_Click(object sender, EventArgs e)
        {
            FmWyborKontr wyborKontr = new FmWyborKontr(0);
            wyborKontr.ShowDialog();
            if (wyborKontr.DialogResult == DialogResult.OK || wyborKontr.DialogResult == DialogResult.Ignore) {
                kontrahent = wyborKontr.ZwrocWybranegoKontrahenta();
                this.Text = "Raport MotoProfit dla " + kontrahent?.Skrot;
            }
        }

        private void btZamknij_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btWyzerujKontrah_Click(object sender, EventArgs e)
        {
            kontrahent = null;
            this.Text = "Raport MotoProfit";
        }

        private void btEksport_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog newDialog = new SaveFileDialog())
            {
                newDialog.RestoreDirectory = true;
                newDialog.InitialDirectory = CLOgolne.SciezkaImportEksport;
                newDialog.Filter = "Pliki CSV (*.csv)|*.csv";

                if (newDialog.ShowDialog() != DialogResult.OK) return;

                using (StreamWriter file = new StreamWriter(newDialog.FileName, false, Encoding.Default))
                {
                    file.WriteLine("Kontrahent;Nazwa semgnetu;Mnoznik;Data od;Data do");
                    foreach (ContainerListViewItem item in clvMotoProfit.Items)
                    {
                        file.WriteLine(string.Format(item.SubItems[0].Text + ";" + item.SubItems[1].Text + ";" + item.SubItems[2].Text + ";" + item.SubItems[3].Text + ";" + item.SubItems[4].Text));
                    }
                    file.Close();
                }
                
                Teksty.Informacja(894);
            }
        }

    }
}
