/*
 * Shows a report form that builds a grid of permissions against users and can export it to a
 * semicolon-separated file. Clicking the calculate button loads permission assignments for the
 * chosen branch and the active-only flag. It then adds one column per user and one row per
 * permission, and marks each cell. The export button writes whatever the grid currently holds, so
 * before any calculation it writes only an empty header line. The branch combo box, filled in the
 * constructor, supplies the integer id passed to the report query.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using SelroTro.Komponenty.TreeList;
using SelroTro.Ogolne;
using SelroTro.Ogolne.Models;
using SelroTro.ObiektyDanych;
using SelroTro.Zwrotnica;

#endregion

namespace SelroTro.Raporty
{
    public class FmUprawnieniaUzytkownikow : Form
    {
        private FmRaporty.TypRaportu typRaportu;
        private CLKomunikaty Teksty;

        private IContainer components;
        private Button btZamknij;
        private Button btPrzelicz;
        private CheckBox chbTylkoAktywni;
        /// <summary>
        /// Column 0 holds the permission label; each further column is one user, and its header
        /// text also serves as the lookup key for that user's cells.
        /// </summary>
        private ContainerListView tvUprawnienia;
        private FilterTextBox filterTextBox1;
        private Button btEksport;
        private ComboBox cbFilia;
        private Label lbFilia;

        public FmUprawnieniaUzytkownikow()
        {
            InitializeComponent();

            // Replaces the title set in InitializeComponent, since it runs afterwards.
            Text = "Raport uprawnień użytkowników";

            typRaportu = FmRaporty.TypRaportu.RaportUprawnieniaUzytkownikow;
            Teksty = new CLKomunikaty();
            btEksport.Text = Teksty.ZwrocTekst(752); //eksport do csv
            btZamknij.Text = Teksty.ZwrocTekst(109); //zamknij

            this.chbTylkoAktywni.Checked = true;

            // The combo box binds to Key/Value pairs: it displays Value, and SelectedValue yields
            // Key, which ZwrocWybraneIdFilii casts to int.
            this.cbFilia.DataSource = new BindingSource(CLUzytkownik.ZwrocFilieZUprawnieniem("RUU"), null);
            this.cbFilia.DisplayMember = "Value";
            this.cbFilia.ValueMember = "Key";
        }

        private void btPrzelicz_Click(object sender, EventArgs e)
        {
            var db = new ZWRaport();

            tvUprawnienia.Items.Clear();
            tvUprawnienia.Columns.Clear();

            var fm = new FmProgressMaly();
            fm.Pokaz();

            var tblUpr = db.RaportUprawnieniaUzytkownikow(this.chbTylkoAktywni.Checked, ZwrocWybraneIdFilii());
            // Maps "permission number|user name" to "permission number|profile number", and a
            // later row with the same key overwrites an earlier one. Example: nr_uprawnienia 12
            // with nr_profilu 3 stores "12|3", while a null nr_profilu concatenates as empty and
            // gives "12|".
            var dicRowsUpr = new Dictionary<string, string>();
            foreach (DataRow row in tblUpr.Rows)
            {
                var key = row["nr_uprawnienia"] + "|" + row["nazwisko_imie"];
                dicRowsUpr[key] = row["nr_uprawnienia"] + "|" + row["nr_profilu"];
            }

            var dbu = new ZWUzytkownik();
            var dbup = new ZWUprawnienia();

            // The branch id is not passed here, so users with no rows in tblUpr still get a
            // column.
            var tbluz = dbu.ZwrocUzytkownikow('0', this.chbTylkoAktywni.Checked);

            tvUprawnienia.Columns.Add("", 150, ContentAlignment.MiddleLeft);
            tvUprawnienia.Columns[0].SortDataType = SortDataType.CaseInsensitiveAlphabetic;

            var uzytkownicyAdministratorzy = new HashSet<string>();

            foreach (DataRow rowU in tbluz.Rows)
            {
                tvUprawnienia.Columns.Add(rowU["nazwisko_imie"].ToString(), 100, ContentAlignment.MiddleCenter);
                tvUprawnienia.Columns[tvUprawnienia.Columns.Count - 1].SortDataType = SortDataType.CaseInsensitiveList;

                if (rowU["Admin"].ToString() == "T")
                {
                    uzytkownicyAdministratorzy.Add(rowU["nazwisko_imie"].ToString());
                }
            }

            var listaUprawnien = dbup.QueryPermissions();

            foreach (Permission pr in listaUprawnien)
            {
                var item = tvUprawnienia.Items.Add(pr.Description + "(" + pr.Code + ")");

                for (int i = 1; i < tvUprawnienia.Columns.Count; i++)
                {
                    var nazwisko = tvUprawnienia.Columns[i].Text;

                    // Matching is by header text, so users sharing the same nazwisko_imie read the
                    // same entry.
                    string key = pr.Number + "|" + tvUprawnienia.Columns[i].Text;
                    var uprawnienieDlaUzytkownika = "";

                    // When the key is missing, TryGetValue sets the string to null, which leads to
                    // the empty-cell branch below.
                    dicRowsUpr.TryGetValue(key, out uprawnienieDlaUzytkownika);

                    // The admin check comes first, so an admin shows "A" even when a matching row
                    // exists.
                    if (uzytkownicyAdministratorzy.Contains(nazwisko))
                    {
                        item.SubItems[i].Text = "A"; //administratorzy nie będą mieli referencji do tabeli uprawnienia_uzytkownika, więc trzeba do nich podchodzić tutaj
                    }
                    else if (uprawnienieDlaUzytkownika != null)
                    {
                        var temp = uprawnienieDlaUzytkownika.Split('|');
                        // "12|3" gives "P" and "12|" gives "x". When the stored permission number
                        // is "0", neither branch sets the cell.
                        if (temp[0] != "0" && temp[1] != "")
                        {
                            item.SubItems[i].Text = "P"; //uprawnienie
                        }
                        else if (temp[0] != "0" && temp[1] == "")
                        {
                            item.SubItems[i].Text = "x"; //nie ma uprawnienia
                        }
                    }
                    else
                    {
                        item.SubItems[i].Text = "";
                    }
                }
            }

            // Rows are sorted by the permission label in column 0, after all cells are filled.
            tvUprawnienia.Sort(0, true, true);

            fm.Zamknij();
        }

        private void btZamknij_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btEksport_Click(object sender, EventArgs e)
        {
            var cl = new CLExport();
            var sciezka = cl.Export_SciezkaCSV("", true);

            if (String.IsNullOrEmpty(sciezka))
                return;

            // Encoding.Default is the system's ANSI code page rather than UTF-8, and false
            // overwrites an existing file.
            var writer = new StreamWriter(sciezka, false, Encoding.Default);
            var temps = "";
            for (int i = 0; i < tvUprawnienia.Columns.Count; i++)
            {
                temps = temps + tvUprawnienia.Columns[i].Text + ";";
            }
            // This guards the trim when there are no columns, which is the case before any
            // calculation.
            if (temps.Length > 0)
                temps = temps.Substring(0, temps.Length - 1);
            writer.WriteLine(temps);

            foreach (ContainerListViewItem itm in tvUprawnienia.Items)
            {
                temps = "";
                for (int i = 0; i < tvUprawnienia.Columns.Count; i++)
                {
                    temps = temps + itm.SubItems[i].Text + ";";
                }
                temps = temps.Substring(0, temps.Length - 1);
                writer.WriteLine(temps);
            }
            writer.Close();

            Teksty.Informacja(1028); //Eksport do pliku %s został zakończony
        }

        private int ZwrocWybraneIdFilii()
        {
            // The cast throws if nothing is selected or the value is not a boxed int.
            return (int)this.cbFilia.SelectedValue;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The constructor later replaces the captions of btEksport and btZamknij
        /// and the form title set here.
        /// </summary>
        private void InitializeComponent()
        {
            this.btZamknij = new Button();
            this.chbTylkoAktywni = new CheckBox();
            this.btPrzelicz = new Button();
            this.tvUprawnienia = new ContainerListView();
            this.filterTextBox1 = new FilterTextBox();
            this.btEksport = new Button();
            this.cbFilia = new ComboBox();
            this.lbFilia = new Label();
            this.SuspendLayout();

            this.btZamknij.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btZamknij.DialogResult = DialogResult.Cancel;
            this.btZamknij.Location = new Point(810, 444);
            this.btZamknij.Name = "btZamknij";
            this.btZamknij.Size = new Size(75, 23);
            this.btZamknij.TabIndex = 16;
            this.btZamknij.Text = "Zamknij";
            this.btZamknij.UseVisualStyleBackColor = true;
            this.btZamknij.Click += new EventHandler(this.btZamknij_Click);

            this.chbTylkoAktywni.AutoSize = true;
            this.chbTylkoAktywni.Location = new Point(183, 15);
            this.chbTylkoAktywni.Name = "chbTylkoAktywni";
            this.chbTylkoAktywni.Size = new Size(91, 17);
            this.chbTylkoAktywni.TabIndex = 19;
            this.chbTylkoAktywni.Text = "Tylko aktywni";
            this.chbTylkoAktywni.UseVisualStyleBackColor = true;

            this.btPrzelicz.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btPrzelicz.Location = new Point(729, 444);
            this.btPrzelicz.Name = "btPrzelicz";
            this.btPrzelicz.Size = new Size(75, 23);
            this.btPrzelicz.TabIndex = 18;
            this.btPrzelicz.Text = "Oblicz";
            this.btPrzelicz.UseVisualStyleBackColor = true;
            this.btPrzelicz.Click += new EventHandler(this.btPrzelicz_Click);

            this.tvUprawnienia.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tvUprawnienia.BackColorAlternating = Color.AliceBlue;
            this.tvUprawnienia.DefaultItemHeight = 20;
            this.tvUprawnienia.FilterStronicowanieObslugaWewnetrzna = false;
            this.tvUprawnienia.FilterTextBox = this.filterTextBox1;
            this.tvUprawnienia.GridLineColor = Color.Silver;
            this.tvUprawnienia.GridLines = GridLines.Both;
            this.tvUprawnienia.InactiveColors = false;
            this.tvUprawnienia.Location = new Point(5, 38);
            this.tvUprawnienia.Name = "tvUprawnienia";
            this.tvUprawnienia.RozmiarStrony = 50;
            this.tvUprawnienia.ScrollPoziomyKlawisz = true;
            this.tvUprawnienia.Size = new Size(885, 400);
            this.tvUprawnienia.TabIndex = 19;
            this.tvUprawnienia.ToolTipNaCalejKolumnie = false;
            this.tvUprawnienia.VScrollBarValue = 0;

            this.filterTextBox1.Location = new Point(5, 12);
            this.filterTextBox1.Name = "filterTextBox1";
            this.filterTextBox1.SelectionStart = 0;
            this.filterTextBox1.Size = new Size(149, 20);
            this.filterTextBox1.TabIndex = 20;
            this.filterTextBox1.ToolTipEraseText = null;

            this.btEksport.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btEksport.Location = new Point(624, 444);
            this.btEksport.Name = "btEksport";
            this.btEksport.Size = new Size(99, 23);
            this.btEksport.TabIndex = 21;
            this.btEksport.Text = "Eksport do csv";
            this.btEksport.UseVisualStyleBackColor = true;
            this.btEksport.Click += new EventHandler(this.btEksport_Click);

            this.cbFilia.FormattingEnabled = true;
            this.cbFilia.Location = new Point(350, 11);
            this.cbFilia.Name = "cbFilia";
            this.cbFilia.Size = new Size(154, 21);
            this.cbFilia.TabIndex = 25;

            this.lbFilia.AutoSize = true;
            this.lbFilia.Location = new Point(309, 15);
            this.lbFilia.Name = "lbFilia";
            this.lbFilia.Size = new Size(25, 13);
            this.lbFilia.TabIndex = 26;
            this.lbFilia.Text = "Filia";

            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(902, 478);
            this.Controls.Add(this.lbFilia);
            this.Controls.Add(this.cbFilia);
            this.Controls.Add(this.btEksport);
            this.Controls.Add(this.chbTylkoAktywni);
            this.Controls.Add(this.filterTextBox1);
            this.Controls.Add(this.tvUprawnienia);
            this.Controls.Add(this.btPrzelicz);
            this.Controls.Add(this.btZamknij);
            this.Name = "FmUprawnieniaUzytkownikow";
            this.Text = "Uprawnienia użytkowników";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
