/*
 * A report window that lists cost and value figures per PZ row for a chosen sale date range and an
 * optional contractor, and saves the list as a semicolon-separated file. Refresh asks
 * ZWRaport.RaportKosztSprzedazy for pipe-delimited rows and places each field in a tvPZ column
 * indexed by the Kolumny enum. Export reads the same cells back in enum order. The contractor
 * filter lives in kontr_id_Wybrany, which the checkbox handler sets through the picker dialog and
 * resets to 0 when cleared.
 */
#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using SelroTro.Komponenty.TreeList;
using SelroTro.Kontrahenci;
using SelroTro.ObiektyDanych;
using SelroTro.Ogolne;
using SelroTro.Zwrotnica;

#endregion

namespace SelroTro.Raporty
{
    public class FmKosztSprzedazy : FmRaportBaza
    {
        private IContainer components;

        private CLKomunikaty Teksty;
        /// <summary>
        /// 0 while the checkbox is off or the picker was cancelled, otherwise the Kontr_id of the
        /// picked contractor; refresh passes it to the report unchanged.
        /// </summary>
        private int kontr_id_Wybrany;

        public FmKosztSprzedazy()
        {
            InitializeComponent();
            Teksty = new CLKomunikaty();
            btZamknij.Text = Teksty.ZwrocTekst(109);
            btEksport.Text = Teksty.ZwrocTekst(752);
            btOdswiez.Text = Teksty.ZwrocTekst(916);
            // The order of these Add calls fixes each column's subitem index, so it must match the
            // Kolumny enum (numer_pz first, walutaZb eleventh), because refresh and export both
            // index SubItems through that enum.
            tvPZ.Columns.Add(Teksty.ZwrocTekst(435), 150, ContentAlignment.MiddleLeft).SortDataType =
                SortDataType.MixAlpaNum;
            tvPZ.Columns.Add(Teksty.ZwrocTekst(834), 150, ContentAlignment.MiddleLeft).SortDataType =
                SortDataType.MixAlpaNum;
            tvPZ.Columns.Add("Dostawca", 150, ContentAlignment.MiddleLeft).SortDataType = SortDataType.MixAlpaNum;
            tvPZ.Columns.Add("FIKS", 150, ContentAlignment.MiddleLeft).SortDataType = SortDataType.MixAlpaNum;
            tvPZ.Columns.Add("Koszt PLN", 150, ContentAlignment.MiddleRight).SortDataType = SortDataType.Numeric;
            tvPZ.Columns.Add("Koszt", 150, ContentAlignment.MiddleRight).SortDataType = SortDataType.Numeric;
            tvPZ.Columns.Add("Waluta zak.", 80, ContentAlignment.MiddleCenter).SortDataType = SortDataType.Numeric;
            tvPZ.Columns.Add("Numer FA", 150, ContentAlignment.MiddleLeft).SortDataType = SortDataType.MixAlpaNum;
            tvPZ.Columns.Add(Teksty.ZwrocTekst(1220), 150, ContentAlignment.MiddleRight).SortDataType =
                SortDataType.Numeric;
            tvPZ.Columns.Add(Teksty.ZwrocTekst(136), 150, ContentAlignment.MiddleRight).SortDataType =
                SortDataType.Numeric;
            tvPZ.Columns.Add("Waluta zb.", 80, ContentAlignment.MiddleCenter).SortDataType = SortDataType.Numeric;
        }

        #region Metody

        private void btZamknij_Click(object sender, EventArgs e)
        {
            Close();
        }


        /// <summary>
        ///   Wyświetla informacje o danych
        /// </summary>
        private void btOdswiez_Click(object sender, EventArgs e)
        {
            var prgFormularz = new FmProgressMaly();
            prgFormularz.Pokaz();
            var Raport = new ZWRaport();
            // The picker values are passed as full DateTime values, and each returned string
            // becomes one row of the list.
            string[] listaPZ = Raport.RaportKosztSprzedazy(edDataOd.Value, edDataDo.Value, kontr_id_Wybrany);

            // Clearing first makes every refresh replace the list rather than append to it, and
            // BeginUpdate defers repainting until EndUpdate after the loop.
            tvPZ.BeginUpdate();
            tvPZ.Items.Clear();
            foreach (string sWiersz in listaPZ)
            {
                // Each row must hold at least 11 fields, and they are not in column order: for
                // example Pola[1] goes to the Numer FA column (index 7) and Pola[9] to Dostawca
                // (index 2).
                string[] Pola = sWiersz.Split(new[] {'|'});
                ContainerListViewItem item = tvPZ.Items.Add("");

                item.SubItems[
                    ((int)Kolumny.numer_pz)]
                    .Text = Pola[0];
                item.SubItems[
                    ((int)Kolumny.faktura_dost)]
                    .Text = Pola[2];
                item.SubItems[
                    ((int)Kolumny.dostawca)]
                    .Text = Pola[9];
                item.SubItems[
                    ((int)Kolumny.fiks)]
                    .Text = Pola[10];
                // The spaces in the format pattern are literal characters that split the whole
                // part into groups of three, and the decimal separator comes from the current
                // culture.
                item.SubItems[
                    ((int)Kolumny.kosztPLN)]
                    .Text = Pola[3].ToDecimal().ToString("# ### ##0.00");
                item.SubItems[
                    ((int)Kolumny.koszt)]
                    .Text = Pola[4].ToDecimal().ToString("# ### ##0.00");
                item.SubItems[
                    ((int)Kolumny.walutaZak)]
                    .Text = Waluty.ZwrocNazwyWalut()[Convert.ToInt32(Pola[5])];
                item.SubItems[
                    ((int)Kolumny.numer_fa)]
                    .Text = Pola[1];
                item.SubItems[
                    ((int)Kolumny.wartoscPLN)]
                    .Text = Pola[6].ToDecimal().ToString("# ### ##0.00");
                item.SubItems[
                    ((int)Kolumny.wartosc)]
                    .Text = Pola[7].ToDecimal().ToString("# ### ##0.00");
                item.SubItems[
                    ((int)Kolumny.walutaZb)]
                    .Text = Waluty.ZwrocNazwyWalut()[Convert.ToInt32(Pola[8])];
            }


            tvPZ.EndUpdate();
            prgFormularz.Zamknij();
        }

        /// <summary>
        /// Each member's numeric value is the position of its column in tvPZ, set in the
        /// constructor.
        /// </summary>
        private enum Kolumny
        {
            numer_pz,
            faktura_dost,
            dostawca,
            fiks,
            kosztPLN,
            koszt,
            walutaZak,
            numer_fa,
            wartoscPLN,
            wartosc,
            walutaZb
        }

        #endregion

        private void btEksport_Click(object sender, EventArgs e)
        {
            var saveFileDialog1 = new SaveFileDialog();

            saveFileDialog1.RestoreDirectory = true;
            // With an empty report path the dialog opens in its default folder.
            if (CLOgolne.SciezkaRaportow != "")
                saveFileDialog1.InitialDirectory = CLOgolne.SciezkaRaportow;
            saveFileDialog1.Filter = "Pliki CSV (*.csv)|*.csv";
            if (saveFileDialog1.ShowDialog() != DialogResult.OK) return;

            // Passing false overwrites an existing file. The text is written in the platform
            // default encoding.
            var csvFile = new StreamWriter(saveFileDialog1.FileName, false, Encoding.Default);
            csvFile.WriteLine("Numer PZ;Faktura dostawcy;Dostawca;Fiks;Koszt PLN;Koszt;Waluta Zak.;Numer FA; Wartość PLN;Wartość;Waluta Zb.");

            foreach (ContainerListViewItem item in tvPZ.Items)
            {
                // The cells are written exactly as they appear on screen, so amounts keep their
                // group spaces and culture decimal separator, and currencies appear as names.
                csvFile.WriteLine(item.SubItems[((int)Kolumny.numer_pz)].Text + ";" +
                                  item.SubItems[((int)Kolumny.faktura_dost)].Text + ";" +
                                  item.SubItems[((int)Kolumny.dostawca)].Text + ";" +
                                  item.SubItems[((int)Kolumny.fiks)].Text + ";" +
                                  item.SubItems[((int)Kolumny.kosztPLN)].Text + ";" +
                                  item.SubItems[((int)Kolumny.koszt)].Text + ";" +
                                  item.SubItems[((int)Kolumny.walutaZak)].Text + ";" +
                                  item.SubItems[((int)Kolumny.numer_fa)].Text + ";" +
                                  item.SubItems[((int)Kolumny.wartoscPLN)].Text + ";" +
                                  item.SubItems[((int)Kolumny.wartosc)].Text + ";" +
                                  item.SubItems[((int)Kolumny.walutaZb)].Text
                    );
            }

            // Closing the writer flushes the buffered lines before message 894 is shown.
            csvFile.Close();
            Teksty.Informacja(894);
        }

        /// <summary>
        /// Cancelling the picker sets Checked to false inside WyborKontrahenta, which raises this
        /// handler again. That inner call takes the else branch and clears the text and id, and the
        /// outer call then disables the box because Checked is now false.
        /// </summary>
        private void chbKontrahent_CheckedChanged(object sender, EventArgs e)
        {
            if (chbKontrahent.Checked)
                WyborKontrahenta();
            else
            {
                edKontrahent.Clear();
                kontr_id_Wybrany = 0;
            }

            edKontrahent.Enabled = chbKontrahent.Checked;
        }

        private void WyborKontrahenta()
        {
            var fmWyborKontrahenta = new FmWyborKontr(0);

            if (fmWyborKontrahenta.ShowDialog() != DialogResult.OK)
            {
                chbKontrahent.Checked = false;
                kontr_id_Wybrany = 0;
                return;
            }

            // Reached only after OK, so the picker is expected to return a chosen contractor.
            CLKontrahent wybranyKontrahent = fmWyborKontrahenta.ZwrocWybranegoKontrahenta();

            edKontrahent.Text = wybranyKontrahent.Skrot;
            kontr_id_Wybrany = wybranyKontrahent.Kontr_id;
        }


        /// <summary>
        /// Disposes the designer container only on an explicit dispose, and then lets the base form
        /// release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region
        private ContainerListView tvPZ;
        private Button btZamknij;
        private FilterTextBox filterTextBox1;
        private Button btOdswiez;
        private Label lbDataOd;
        private DateTimePicker edDataOd;
        private DateTimePicker edDataDo;
        private Label lbDataDo;
        private Button btEksport;
        private TextBox edKontrahent;
        private CheckBox chbKontrahent;

        /// <summary>
        /// Layout: tvPZ is linked to filterTextBox1 for filtering and grows with the window.
        /// edKontrahent starts disabled and read-only, so it can only be filled through the picker.
        /// </summary>
        private void InitializeComponent()
        {
            this.tvPZ = new SelroTro.Komponenty.TreeList.ContainerListView();
            this.filterTextBox1 = new SelroTro.Komponenty.TreeList.FilterTextBox();
            this.btZamknij = new System.Windows.Forms.Button();
            this.btOdswiez = new System.Windows.Forms.Button();
            this.lbDataOd = new System.Windows.Forms.Label();
            this.edDataOd = new System.Windows.Forms.DateTimePicker();
            this.edDataDo = new System.Windows.Forms.DateTimePicker();
            this.lbDataDo = new System.Windows.Forms.Label();
            this.btEksport = new System.Windows.Forms.Button();
            this.edKontrahent = new System.Windows.Forms.TextBox();
            this.chbKontrahent = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // tvPZ
            // 
            this.tvPZ.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tvPZ.BackColorAlternating = System.Drawing.Color.AliceBlue;
            this.tvPZ.DefaultItemHeight = 20;
            this.tvPZ.FilterTextBox = this.filterTextBox1;
            this.tvPZ.GridLineColor = System.Drawing.Color.Silver;
            this.tvPZ.GridLines = SelroTro.Komponenty.TreeList.GridLines.Both;
            this.tvPZ.InactiveColors = false;
            this.tvPZ.Location = new System.Drawing.Point(12, 41);
            this.tvPZ.MultipleColumnSort = true;
            this.tvPZ.Name = "tvPZ";
            this.tvPZ.RozmiarStrony = 50;
            this.tvPZ.Size = new System.Drawing.Size(1037, 628);
            this.tvPZ.TabIndex = 0;
            this.tvPZ.ToolTipNaCalejKolumnie = false;
            this.tvPZ.VScrollBarValue = 0;
            // 
            // filterTextBox1
            // 
            this.filterTextBox1.Location = new System.Drawing.Point(12, 12);
            this.filterTextBox1.Name = "filterTextBox1";
            this.filterTextBox1.SelectionStart = 0;
            this.filterTextBox1.Size = new System.Drawing.Size(130, 20);
            this.filterTextBox1.TabIndex = 2;
            this.filterTextBox1.ToolTipEraseText = null;
            // 
            // btZamknij
            // 
            this.btZamknij.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btZamknij.Location = new System.Drawing.Point(974, 675);
            this.btZamknij.Name = "btZamknij";
            this.btZamknij.Size = new System.Drawing.Size(75, 23);
            this.btZamknij.TabIndex = 1;
            this.btZamknij.Text = "Zamknij";
            this.btZamknij.UseVisualStyleBackColor = true;
            this.btZamknij.Click += new System.EventHandler(this.btZamknij_Click);
            // 
            // btOdswiez
            // 
            this.btOdswiez.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btOdswiez.Location = new System.Drawing.Point(974, 12);
            this.btOdswiez.Name = "btOdswiez";
            this.btOdswiez.Size = new System.Drawing.Size(75, 23);
            this.btOdswiez.TabIndex = 3;
            this.btOdswiez.Text = "Odśwież";
            this.btOdswiez.UseVisualStyleBackColor = true;
            this.btOdswiez.Click += new System.EventHandler(this.btOdswiez_Click);
            // 
            // lbDataOd
            // 
            this.lbDataOd.AutoSize = true;
            this.lbDataOd.Location = new System.Drawing.Point(148, 17);
            this.lbDataOd.Name = "lbDataOd";
            this.lbDataOd.Size = new System.Drawing.Size(98, 13);
            this.lbDataOd.TabIndex = 4;
            this.lbDataOd.Text = "Data sprzedaży od:";
            // 
            // edDataOd
            // 
            this.edDataOd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.edDataOd.Location = new System.Drawing.Point(252, 13);
            this.edDataOd.Name = "edDataOd";
            this.edDataOd.Size = new System.Drawing.Size(119, 20);
            this.edDataOd.TabIndex = 5;
            // 
            // edDataDo
            // 
            this.edDataDo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.edDataDo.Location = new System.Drawing.Point(490, 13);
            this.edDataDo.Name = "edDataDo";
            this.edDataDo.Size = new System.Drawing.Size(119, 20);
            this.edDataDo.TabIndex = 7;
            // 
            // lbDataDo
            // 
            this.lbDataDo.AutoSize = true;
            this.lbDataDo.Location = new System.Drawing.Point(386, 17);
            this.lbDataDo.Name = "lbDataDo";
            this.lbDataDo.Size = new System.Drawing.Size(98, 13);
            this.lbDataDo.TabIndex = 6;
            this.lbDataDo.Text = "Data sprzedaży do:";
            // 
            // btEksport
            // 
            this.btEksport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btEksport.Location = new System.Drawing.Point(12, 675);
            this.btEksport.Name = "btEksport";
            this.btEksport.Size = new System.Drawing.Size(99, 23);
            this.btEksport.TabIndex = 8;
            this.btEksport.Text = "eksport";
            this.btEksport.UseVisualStyleBackColor = true;
            this.btEksport.Click += new System.EventHandler(this.btEksport_Click);
            // 
            // edKontrahent
            // 
            this.edKontrahent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.edKontrahent.Enabled = false;
            this.edKontrahent.Location = new System.Drawing.Point(733, 12);
            this.edKontrahent.Name = "edKontrahent";
            this.edKontrahent.ReadOnly = true;
            this.edKontrahent.Size = new System.Drawing.Size(141, 20);
            this.edKontrahent.TabIndex = 20;
            // 
            // chbKontrahent
            // 
            this.chbKontrahent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chbKontrahent.AutoSize = true;
            this.chbKontrahent.Location = new System.Drawing.Point(649, 15);
            this.chbKontrahent.Name = "chbKontrahent";
            this.chbKontrahent.Size = new System.Drawing.Size(78, 17);
            this.chbKontrahent.TabIndex = 19;
            this.chbKontrahent.Text = "Kontrahent";
            this.chbKontrahent.UseVisualStyleBackColor = true;
            this.chbKontrahent.CheckedChanged += new System.EventHandler(this.chbKontrahent_CheckedChanged);
            // 
            // FmKosztSprzedazy
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1061, 710);
            this.Controls.Add(this.edKontrahent);
            this.Controls.Add(this.chbKontrahent);
            this.Controls.Add(this.btEksport);
            this.Controls.Add(this.edDataDo);
            this.Controls.Add(this.lbDataDo);
            this.Controls.Add(this.edDataOd);
            this.Controls.Add(this.lbDataOd);
            this.Controls.Add(this.btOdswiez);
            this.Controls.Add(this.filterTextBox1);
            this.Controls.Add(this.btZamknij);
            this.Controls.Add(this.tvPZ);
            this.Name = "FmKosztSprzedazy";
            this.Text = "Koszt sprzedazy";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
