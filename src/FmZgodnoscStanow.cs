/*
 * Dialog that compares each article's stock figures in one warehouse with sums returned by
 * ZWDokument.ObliczPrzychodyRozchody, and writes the articles that disagree to a CSV file. On
 * Wykonaj the user first picks the file. ZWArtykul then loads the articles matching the prefix and
 * the regeneration filter into a sorted dictionary. Each article is recalculated with the ticked
 * checkboxes and written as one semicolon line under CLArt.Naglowek when any enabled check fails.
 * The progress window can cancel the loop.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;

using SelroTro.Ogolne;
using SelroTro.Zwrotnica;
using SelroTro.ObiektyDanych;

namespace SelroTro.Raporty
{
	public partial class FmZgodnoscStanow : Form
	{
		/// <summary>
		/// Obiekt na dane do raportu
		/// </summary>
		private class CLArt
		{
			public int art_id;
			public string prefiks;
			public string indeks;
			/// <summary>
			/// The three stan_ fields are filled first from the article load and then overwritten
			/// by the per-article calculation, so the output shows the recalculated values.
			/// </summary>
			public decimal stan_calkowity;
			public decimal stan_wz;
			public decimal stan_rz;

			/// <summary>
			/// Set from the calculation result; rozchody is stored negated, which is why przychody
			/// - rozchody is compared with stan_calkowity.
			/// </summary>
			public decimal rozchody;
			public decimal przychody;
			public decimal wz;
			public decimal rz;
			public decimal pozostalo;
			public decimal wzd;
			public decimal braki;

			public string ZwrocLinie()
			{
				// Field order here differs from the declaration order and must match Naglowek
				// column by column. decimal.ToString uses the current culture, so the decimal
				// separator follows system settings.
				return prefiks + ";" + indeks + ";" + stan_calkowity.ToString() + ";" + pozostalo.ToString() + ";" + stan_wz.ToString() + ";" + wz.ToString() + ";" + wzd.ToString() 
					+ ";" + braki.ToString() + ";" + stan_rz.ToString() + ";" + rz.ToString() + ";" + przychody.ToString() + ";" + rozchody.ToString();
					
			}
			public static string Naglowek = "Prefiks;Indeks;Stan calk;Pozostalo;Stan WZ;WZ;WzD;Braki;Stan RZ;RZ;Przychody;Rozchody";
		}

		public FmZgodnoscStanow()
		{
			InitializeComponent();

			// Bound items expose Key and Value, and the list shows Value. Setting SelectedIndex to
			// 0 requires at least one warehouse in the list.
			cbMagazyn.DataSource = new BindingSource(MagazynyDostepne.ZwrocMagazynyNazwa(true, CLOgolne.AktualnieWybranaFilia, MagazynyDostepne.UprawnienieMagazyn.Domyslne), null);
			cbMagazyn.DisplayMember = "Value";
			cbMagazyn.ValueMember = "Key";
			cbMagazyn.SelectedIndex = 0;
		}

		private void btZamknij_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void btWykonaj_Click(object sender, EventArgs e)
		{
			SaveFileDialog fileDialog = new SaveFileDialog();

			fileDialog.RestoreDirectory = true;
			if (CLOgolne.SciezkaRaportow != "")
			{
				fileDialog.InitialDirectory = CLOgolne.SciezkaRaportow;

			}
			fileDialog.Filter = "Pliki CSV (*.csv)|*.csv";

			// Cancelling the file dialog returns before anything is loaded or written.
			if (fileDialog.ShowDialog() != DialogResult.OK)
			{
				return;
			}

			

			// SelectedValue is the bound Key, unboxed to int.
			int magId = (int)cbMagazyn.SelectedValue;

			ZWArtykul artykul = new ZWArtykul();
			ZWDokument dokument = new ZWDokument();

			FmProgressMaly maly = new FmProgressMaly();
			maly.Pokaz();

			string[] linie = artykul.ZaladujArtykulyStany(edPrefiks.Text, chbTylkoReg.Checked, magId);

			SortedDictionary<string, CLArt> dict = new SortedDictionary<string, FmZgodnoscStanow.CLArt>();

			foreach (string linia in linie)
			{
				// Each line is read as id|prefiks|indeks|stan_calkowity|stan_wz|stan_rz.
				string[] arty = linia.Split('|');

				CLArt art = new CLArt();
				art.art_id = Convert.ToInt32(arty[0]);
				art.prefiks = arty[1];
				art.indeks = arty[2];
				art.stan_calkowity = arty[3].ToDecimal();
				art.stan_wz = arty[4].ToDecimal();
				art.stan_rz = arty[5].ToDecimal();

				// The key is prefiks|indeks, so a repeated pair keeps the last line, and the
				// SortedDictionary yields articles in key order.
				dict[art.prefiks + "|" + art.indeks] = art;
			}

			maly.Zamknij();

			// The maximum is Count/10 because Krok runs on every tenth article. For example, 25
			// articles give a maximum of 2, with steps at 10 and 20.
			FmProgress fm = new FmProgress("Trwa obliczanie stanów...", dict.Count / 10, 1);
			fm.Pokaz();

			// Passing false overwrites an existing file.
			StreamWriter writer = new StreamWriter(fileDialog.FileName, false, Encoding.Default);
			writer.WriteLine(CLArt.Naglowek);

			int iter = 0;
			foreach (CLArt art in dict.Values)
			{
				iter++;

				if (iter % 10 == 0)
				{
					fm.Krok();
					fm.ZmienTekst("Trwa obliczanie stanów " + iter.ToString() + " / " + dict.Count.ToString());
				}

				// The result is split into ten values: rozchody, przychody, wz, rz, pozostalo,
				// wzd, braki, then the three stan_ values.
				string[] dane = dokument.ObliczPrzychodyRozchody(art.art_id, magId, cbPrzychRozch.Checked, cbWZ.Checked
					, cbRZ.Checked, cbPozostalo.Checked, cbWzdBraki.Checked).Split('|');

				art.rozchody = -dane[0].ToDecimal();
				art.przychody = dane[1].ToDecimal();
				art.wz = dane[2].ToDecimal();
				art.rz = dane[3].ToDecimal();
				art.pozostalo = dane[4].ToDecimal();
				art.wzd = dane[5].ToDecimal();
				art.braki = dane[6].ToDecimal();

				art.stan_calkowity = dane[7].ToDecimal();
				art.stan_wz = dane[8].ToDecimal();
				art.stan_rz = dane[9].ToDecimal();
			
				// The article is written if any ticked check fails. For example, przychody 10,
				// rozchody 4 and stan_calkowity 7 fail the first check. cbWzdBraki adds no check
				// of its own here.
				if ((cbPrzychRozch.Checked && ((art.przychody - art.rozchody) != art.stan_calkowity))
					|| (cbPozostalo.Checked && (art.pozostalo + art.wzd + art.braki != art.stan_calkowity))
                    || (cbRZ.Checked && art.rz != art.stan_rz)
					|| (cbWZ.Checked && art.wz + art.wzd + art.braki != art.stan_wz))
				{
					writer.WriteLine(art.ZwrocLinie());
				}

				// Cancel is read only after the current article is handled; breaking still reaches
				// writer.Close, so the rows written so far stay in the file.
				if (fm.Anuluj)	break;			
			}
			writer.Close();
			fm.Zamknij();
		}
	}
}
