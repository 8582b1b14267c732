/*
 * Fills the details window with the debt records that CLRozliczenia.RaportDebt returns for the
 * given RaportDebtDetalis, and totals net, VAT and paid amounts under the list. The constructor
 * prepares texts and columns, then calls Reload, which runs CreateTable, then SetData (which calls
 * SetTable), then DebtSummary. SetTable works in two passes. First it adds one top-level row per
 * record and notes which debts have more than one repayment. Then it fetches repayments in bulk,
 * adds child rows, and adds to the Count field that DebtSummary shows. The column positions fixed
 * by SetColumn are used by number both in the filling code and in the CSV export.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using SelroTro.Komponenty.TreeList;
using SelroTro.ObiektyDanych;
using SelroTro.Ogolne;
using SelroTro.Ogolne.Models;
using SelroTro.Raporty.Helpers;
using SelroTro.Raporty.Models;

namespace SelroTro.Raporty
{
  public partial class FmSzczegolySplat : Form
  {   
    /// <summary>
    /// Supplies the numbered texts used for column headers and the close button, through
    /// ZwrocTekst.
    /// </summary>
    private CLKomunikaty Texts;
    private string SortField;
    /// <summary>
    /// Running total of paid amounts. It starts at 0, SetTable only adds to it, and DebtSummary
    /// displays it.
    /// </summary>
    private Decimal Count = 0;
    /// <summary>
    /// Report parameters. They are passed whole to CLRozliczenia.RaportDebt, and their RaportType,
    /// ContID and PaymentMethodID are also read here to pick the page title, the list settings and
    /// which repayments to show.
    /// </summary>
    private RaportDebtDetalis RaportDebtDetalis;
    
    public FmSzczegolySplat(RaportDebtDetalis raportDebtDetalis)
    {
      RaportDebtDetalis = raportDebtDetalis;

      Texts = new CLKomunikaty();
      // The controls exist only after this call, so the text assignment and table setup below must
      // come after it.
      InitializeComponent();

      AssignTextToControl();

      CreateTable();
      clvSettlement.Sort(9, true, true);
      // The list has columns but no rows yet, so ChangeSort cannot take its reload branch here;
      // the rows are added later by Reload.
      ChangeSort(9);
      Reload();
    }

    private Dictionary<int, ContainerListViewItem> RepaymentLists = new Dictionary<int, ContainerListViewItem>();
    
    #region Events
    private void btClose_Click(object sender, EventArgs e)
    {
      Close();
    }

    private void clvSettlement_ColumnClick(object sender, ContainerListViewEventArgs e)
    {
      clvSettlement.FixedSortColumn = -1; // -1 jak nie ma zdefiniowanej żadnej kolumny do stałego sortowania    

      // Clearing FixedSortColumn first matters because SetData takes that value instead of
      // SortColumns[0] whenever it is not -1.
      clvSettlement.Sort(e.ColumnHeader.Index, false, false);
    }
    private void FmSzczegolySplat_FormClosing(object sender, FormClosingEventArgs e)
    {
      // Runs while the form is closing, when the list and its columns still exist.
      clvSettlement.ZapiszKonfigKolumn();
    }
    #endregion

    private void btEksportCsv_Click(object sender, EventArgs e)
    {
      CLExport clExport = new Ogolne.CLExport();
      // Export_SciezkaCSV gives the target path. A null or empty result ends the export before
      // anything is built or written.
      var nazwaPliku = clExport.Export_SciezkaCSV("", true);

      if (string.IsNullOrEmpty(nazwaPliku))
        return;

      List<string> linie = new List<string>();

      //dopisz nagłówek
      string ciag = "";

      // The header line is every column's text, including the hidden ID column, joined with
      // semicolons; the trailing separator is cut off below.
      foreach (ContainerListViewColumnHeader k in clvSettlement.Columns)
      {
        ciag += k.Text;
        ciag += ";";
      }
      //usuń ostatni separator
      ciag = ciag.Substring(0, ciag.Length - 1);
      linie.Add(ciag);

      // Only rows the list currently holds are exported. Each top-level row is followed by its
      // direct child rows, and children of children are not visited. A row whose cells are A, B
      // and C becomes the line A;B;C.
      foreach (ContainerListViewItem row in clvSettlement.Items)
      {
        ciag = "";
        //kolejne kolumny
        for (int col = 0; col < clvSettlement.Columns.Count; col++)
        {
          // Columns 7, 10, 11, 13, 14 and 15 hold amounts formatted with "### ### ##0.00", whose literal spaces
          // would stop a spreadsheet reading them as numbers. 1234567.5 is therefore written as
          // 1234567 plus its decimals, with no gaps.
          var wartoscKomorki = row.SubItems[col].Text;

          //cyfry są ze spacjami, więc podmieniam, bo by w excelu nie odczytało

          if (7 == col || 10 == col || 11 == col || 13 == col || 14 == col || 15 == col)
            wartoscKomorki = wartoscKomorki.Replace(" ", "");

          ciag += wartoscKomorki;
          ciag += ";";

        }
                //usuń ostatni separator
        ciag = ciag.Substring(0, ciag.Length - 1);
        linie.Add(ciag);

        // Child lines use the same column loop and the same space stripping, so each line has as
        // many fields as the header.
        if (row.Items.Count > 0)
        {
          foreach (ContainerListViewItem aggregation in row.Items)
          {
             ciag = "";
            //kolejne kolumny
            for (int col = 0; col < clvSettlement.Columns.Count; col++)
            {
              var wartoscKomorki = aggregation.SubItems[col].Text;

              //cyfry są ze spacjami, więc podmieniam, bo by w excelu nie odczytało

              if (7 == col || 10 == col || 11 == col || 13 == col || 14 == col || 15 == col)
                wartoscKomorki = wartoscKomorki.Replace(" ", "");

              ciag += wartoscKomorki;
              ciag += ";";

            }
            //usuń ostatni separator
            ciag = ciag.Substring(0, ciag.Length - 1);
            linie.Add(ciag);
          }
        }
      }

      var saveOK = true;

      try
      {
        // Any exception from the write, not only a locked file, leads to the message saying the
        // file is in use by another application.
        System.IO.File.WriteAllLines(nazwaPliku, linie.ToArray(), Encoding.UTF8);
      }
      catch (Exception ex)
      {
        saveOK = false;
      }

      if (saveOK)
        MessageBox.Show("Eksport zakończony pomyślnie", "Eksport do csv", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
      else
        MessageBox.Show("Brak dostępu do pliku " + nazwaPliku + "\nPlik jest aktualnie używany przez inna aplikację", "Eksport do csv", MessageBoxButtons.OK, MessageBoxIcon.Stop);

    }

    #region Methods assigning texts
    private void AssignTextToControl()
    {
      // Contains is case-sensitive, so only an uppercase Z in RaportType selects the
      // "Zobowiązania" title; every other value gets "Wierzytelność".
      if(RaportDebtDetalis.RaportType.Contains("Z"))
        pageDebt.Text = "Zobowiązania";
      else
        pageDebt.Text = "Wierzytelność";
    
      // Overrides the caption set in the designer with the text that Texts returns.
      btClose.Text = Texts.ZwrocTekst(109);
    }
    #endregion

    #region Changing sort
    private void ChangeSort(int col)
    {      
      // For a column that SetSort does not map to a field, the method ends here, without sorting
      // or moving the selection.
      if (!SetSort(col))
        return;

      clvSettlement.Sort(col, false, true);

      // Data is fetched again only when the list has rows, one of them is selected, and that row
      // has a tag. The fetched records go to SetTable, which appends them to the list.
      if (clvSettlement.Items.Count > 0 && clvSettlement.SelectedItems.Count > 0)
      {
        if (clvSettlement.SelectedItems[0].Tag != null)
        {
          int nrID;
          if (clvSettlement.SelectedItems[0].Tag is CLRozliczenia)
            nrID = (clvSettlement.SelectedItems[0].Tag as CLRozliczenia).Wierz_id;
          else if (clvSettlement.SelectedItems[0].ParentItem.Tag is CLRozliczenia)
            nrID = (clvSettlement.SelectedItems[0].ParentItem.Tag as CLRozliczenia).Wierz_id;

          var List = GetDataFromDataBase();
          SetTable(List);        
        }
      }   
      // Runs on every path that gets past SetSort, whether or not data was fetched again.
      clvSettlement.MoveSelectionTop();
    }
    /// <summary>
    /// Reads the column index as a CLRozliczenia.KolumnyRozlSplaty value, stores the matching
    /// database field name in SortField and returns true. Any other index leaves SortField
    /// unchanged and returns false.
    /// </summary>
    private bool SetSort(int col)
    {
      bool ret = true;

      switch ((CLRozliczenia.KolumnyRozlSplaty)col)
      {
        case CLRozliczenia.KolumnyRozlSplaty.NrDokTow:
          SortField = "numer";
          break;
        case CLRozliczenia.KolumnyRozlSplaty.DataWystTow:
          SortField = "data_wystawienia";
          break;
        case CLRozliczenia.KolumnyRozlSplaty.TerminPlatTow:
          SortField = "termin_platnosci";
          break;
        case CLRozliczenia.KolumnyRozlSplaty.Kontrahent:
          SortField = "kontr_skrot";
          break;
        case CLRozliczenia.KolumnyRozlSplaty.NrFaktDostaw:
          SortField = "nr_fakt_dostawcy";
          break;
        case CLRozliczenia.KolumnyRozlSplaty.Fiks:
          SortField = "kontr_fiks";
          break;
        case CLRozliczenia.KolumnyRozlSplaty.Nip:
          SortField = "kontr_nip";
          break;
        case CLRozliczenia.KolumnyRozlSplaty.NrDokMag:
          SortField = "numer_przewozowy";
          break;
        default:
          ret = false;
          break;
      }
      return ret;
    }
    #endregion

    #region Setting table
    private void SetColumn()
    {
      // The order of these Add calls fixes the column indices that AddDataToColumns,
      // SetSecondLevelOfContainerListView, SetTable and the CSV export write and read by number.
      // Inserting or moving a column shifts all of them. Columns 8, 9 and 16 start sorting in
      // descending order.
      clvSettlement.Columns.Add(Texts.ZwrocTekst(229), 140, ContentAlignment.MiddleLeft).SortDataType = SortDataType.STRING; //nr doc
      clvSettlement.Columns.Add(Texts.ZwrocTekst(1449), 140, ContentAlignment.MiddleLeft).SortDataType = SortDataType.STRING; //nr doc mag
      // Column 2 holds the record's DocSpID and is hidden; CreateTable hides it again after
      // UstawKolumny.
      clvSettlement.Columns.Add("ID", 50, ContentAlignment.MiddleCenter).Visible = false;
      clvSettlement.Columns.Add(Texts.ZwrocTekst(231), 130, ContentAlignment.MiddleLeft).SortDataType = SortDataType.STRING; // nr faktury dostawcy

      clvSettlement.Columns[3].SortDataType = SortDataType.STRING;
      clvSettlement.Columns.Add(Texts.ZwrocTekst(107), 130, ContentAlignment.MiddleLeft).SortDataType = SortDataType.STRING; // kontrahent
      clvSettlement.Columns.Add(PelsalinResource.NIP, 100, ContentAlignment.MiddleLeft).SortDataType = SortDataType.STRING; //nip      
      clvSettlement.Columns.Add("Fiks", 100, ContentAlignment.MiddleLeft).SortDataType = SortDataType.STRING; //fiks
      clvSettlement.Columns.Add(Texts.ZwrocTekst(242), 120, ContentAlignment.MiddleRight); //wartosc
      clvSettlement.Columns.Add(Texts.ZwrocTekst(187), 100, ContentAlignment.MiddleCenter).SortDataType = SortDataType.DATE; // data wystawienia
      clvSettlement.Columns[8].DefaultSortOrder = SortOrder.Descending;
      clvSettlement.Columns.Add(Texts.ZwrocTekst(191), 100, ContentAlignment.MiddleCenter).SortDataType = SortDataType.DATE;  //termin platnosci
      clvSettlement.Columns[9].DefaultSortOrder = SortOrder.Descending;
      clvSettlement.Columns.Add(Texts.ZwrocTekst(189), 100, ContentAlignment.MiddleRight);//netto
      clvSettlement.Columns.Add(Texts.ZwrocTekst(690), 100, ContentAlignment.MiddleRight); //vat      
      clvSettlement.Columns.Add(Texts.ZwrocTekst(526), 80, ContentAlignment.MiddleCenter);  //do spłaty
      clvSettlement.Columns.Add(Texts.ZwrocTekst(527), 120, ContentAlignment.MiddleRight);  //spłacono
      clvSettlement.Columns.Add("Wpłacono część" , 120, ContentAlignment.MiddleRight);
      clvSettlement.Columns.Add(Texts.ZwrocTekst(529), 120, ContentAlignment.MiddleRight);  //brakuje
      clvSettlement.Columns.Add(Texts.ZwrocTekst(528), 100, ContentAlignment.MiddleCenter).SortDataType = SortDataType.DATE; // data spłaty
      clvSettlement.Columns[16].DefaultSortOrder = SortOrder.Descending;
      clvSettlement.Columns.Add(PelsalinResource.SposobPlatnosci, 120, ContentAlignment.MiddleCenter); //sposób płatności
      clvSettlement.Columns.Add(Texts.ZwrocTekst(933), 50, ContentAlignment.MiddleCenter); //filia      
      clvSettlement.Columns.Add(Texts.ZwrocTekst(409), 150, ContentAlignment.MiddleLeft).SortDataType = SortDataType.INTEGER; //użytkownik
      clvSettlement.Columns.Add(PelsalinResource.Uwagi, 200, ContentAlignment.MiddleLeft); // komentarze
      clvSettlement.Columns.Add(Texts.ZwrocTekst(133), 100, ContentAlignment.MiddleLeft);//Dokument płatności
    }
    private void CreateTable()
    {
      // Page size 50 also sets the row cap in RemoveItemIfNotFit, which is four pages, or 200
      // rows.
      clvSettlement.RozmiarStrony = 50;
      // Clearing first lets Reload call this again without repeating the columns that SetColumn
      // adds.
      clvSettlement.Columns.Clear();
      SetColumn();
      clvSettlement.UstawKolumny();
      // Hidden again after UstawKolumny, so column 2 ends up invisible whatever that call applies.
      clvSettlement.Columns[2].Visible = false;
    }
    private void SetData()
    {
      List<RaportDebt> DebtList = new List<RaportDebt>();
      //Zabezpieczenie przy  na żywo podmiany i ustawienia innej kolumny
      int col = clvSettlement.SortColumns[0].Index;
      // SortColumns[0] above needs at least one sort column to exist when this runs; a
      // FixedSortColumn other than -1 takes its place.
      if (clvSettlement.FixedSortColumn != -1)
        col = clvSettlement.FixedSortColumn;

      // Both branches leave the list with check boxes off, paging on and no filter text box,
      // whatever the contractor and payment method.
      if (RaportDebtDetalis.ContID != 0||((RaportDebtDetalis.ContID == 0) && (RaportDebtDetalis.PaymentMethodID == 2))) //w przypadku drukowana dla pojedyńczego kontraheta nie chcemy miec checbook
      {       
        clvSettlement.CheckedListView = false;
        clvSettlement.Stronicowanie = true;
        clvSettlement.FilterTextBox = null;

      }
      else
      {
       
        clvSettlement.CheckedListView = false;
        clvSettlement.Stronicowanie = true;
        clvSettlement.FilterTextBox = null;
      }
      
      DebtList = GetDataFromDataBase();

      SetTable(DebtList);
    }

    /// <summary>
    /// Writes one record's values into its top-level row by fixed column index. data is the
    /// repayment date text, which is empty when the debt is unpaid. delay comes from SetDelay, and
    /// lack is the Value minus RepaidValue difference computed in SetTable.
    /// </summary>
    private void AddDataToColumns(ContainerListViewItem it, RaportDebt raport, string data, int delay, Decimal lack, bool mixedPayment)
    {
      it.SubItems[0].Text = raport.DebtNumber;
      it.SubItems[1].Text = raport.ShippingNumber;
      it.SubItems[2].Text = raport.DocSpID.ToString();
      it.SubItems[3].Text = raport.SupplierFvNr;
      it.SubItems[4].Text = raport.KontShot;
      it.SubItems[5].Text = raport.KontNip;
      it.SubItems[6].Text = raport.KontFiks;
      // Any new amount column formatted this way must also be added to the column checks in the
      // CSV export, or its spaces will stay in the file.
      it.SubItems[7].Text = raport.PLNValue.ToString("### ### ##0.00");
      it.SubItems[8].Text = raport.CreateDate;
      it.SubItems[9].Text = raport.DeadlineDate;
      it.SubItems[10].Text = raport.Netto.ToString("### ### ##0.00");
      it.SubItems[11].Text = raport.Vat.ToString("### ### ##0.00");
      it.SubItems[16].Text = data;
      it.SubItems[12].Text = delay.ToString();
      // Line feeds in the comments become spaces, so the text shows on one line and a CSV line
      // built from this cell is not split at them.
      it.SubItems[20].Text = raport.Comments.Replace("\n", " ");
      it.SubItems[13].Text = raport.RepaidValue.ToString("### ### ##0.00");
      // Column 14 stays empty on the debt row; child rows put each repayment's amount there.
      it.SubItems[14].Text = "";
      it.SubItems[15].Text = lack.ToString("### ### ##0.00");

      it.SubItems[19].Text = CLListaFilii.ZwrocSlownikIdSkrot()[raport.FiliaID];
      // Records that IsMixedPayments flags show "Mieszany" instead of the single method looked up
      // by NrPaymentMethod.
      if (mixedPayment)
        it.SubItems[17].Text = "Mieszany";
      else
        it.SubItems[17].Text = SposobPlatnosci.ZwrocSposobyPlatnosciRozliczenia()[raport.NrPaymentMethod];
    }
    private void RemoveItemIfNotFit()
    {
      // With RozmiarStrony at 50 the cap is 200. SetTable calls this right after each Add, so the
      // 201st row raises the count to 201 and the first visible row is removed, leaving 200.
      if (clvSettlement.Items.Count > (clvSettlement.RozmiarStrony * 4))
        clvSettlement.Items.Remove(clvSettlement.FirstVisibleItem);
    }
    private void CreateListOfDebt(RaportDebt raport, ref List<int> debtIDList)
    {
      // Collects each debt with more than one repayment, once only; SetTable later fetches their
      // repayments together and gives them child rows.
      if (CLSplata.ZwrocListeSplat(raport.DebtID).Count() > 1)
        if(!debtIDList.Contains(raport.DebtID))
          debtIDList.Add(raport.DebtID);
    }
    /// <summary>
    /// For an unpaid debt both values stay as the caller set them, an empty date text and today's
    /// date, so SetDelay then measures from the deadline to today.
    /// </summary>
    private void SetDate(RaportDebt raport, ref string date, ref DateTime repaidDate)
    {
      //daty
      if (raport.Repaid)
      {
        date = raport.RepaidDate;
        repaidDate = raport.RepaidDate.ToDateTime();
      }
    }
    private int SetDelay(RaportDebt raport, DateTime repaidDate)
    {
      //opóźnienie
      TimeSpan ts = repaidDate - (raport.DeadlineDate != "" ? raport.DeadlineDate.ToDateTime() : DateTime.MinValue);
      // TotalDays is truncated toward zero, and early payment is clamped to 0. A payment 3 days
      // before the deadline gives -3, shown as 0, and a gap of 2.75 days shows as 2. An empty
      // deadline is taken as DateTime.MinValue.
      int ret = (int)ts.TotalDays;
      if (ret < 0)
        ret = 0;
      return ret;
    }
    private void CreateSecondRow(RaportDebt raport, ContainerListViewItem it)
    {
      // The empty child is a placeholder for debts with several repayments; SetTable clears it and
      // adds the real repayment rows in its second pass.
      if (CLSplata.ZwrocListeSplat(raport.DebtID).Count() > 1)
        it.Items.Add("");
    }
    private ContainerListViewItem CreateContainerListViewItem()
    {
      return clvSettlement.Items.Add("");
    }
    private void CompletedContainerListView(ContainerListViewItem it, RaportDebt raport)
    {
      // Id is the key into the repayment dictionaries in SetTable, and DebtSummary reads Tag back
      // as a RaportDebt.
      it.Id = raport.DebtID;
      it.Tag = raport;
    }
    private void SetSecondLevelOfContainerListView(CLSplata r, Dictionary<int, List<CLSplata>> repayment, ref ContainerListViewItem it1, ContainerListViewItem it)
    {
      // it1 is handed back through ref so that SetTable can pass the same child row to
      // ChangeRowColor.
      it1 = it.Items.Add("");
      // The parent's column 21 takes the user of the last repayment in the debt's list, and is
      // rewritten with that same value for each repayment added.
      if (0 != repayment[it.Id][repayment[it.Id].Count - 1].Uzyt_id)
        it.SubItems[21].Text = Uzytkownicy.ZwrocUzytkownikow()[repayment[it.Id][repayment[it.Id].Count - 1].Uzyt_id];
      // Beige marks repayment rows. ChangeRowColor may replace it, so ChangeRowColor must run
      // after this method.
      it1.BackColor = Color.Beige;
      it1.Tag = r;
      it1.Id = r.Splata_id;
      it1.SubItems[14].Text = r.Wartosc.ToString("### ### ##0.00");
      it1.SubItems[16].Text = r.DataSplaty.ToString("yyyy-MM-dd HH:mm:ss");
      it1.SubItems[18].Text = r.Import.ToString();
      // The payment method is written only for a positive NrSposobuPlatnosci, and the user only
      // for a nonzero Uzyt_id; otherwise those cells are left as created.
      if (0 < r.NrSposobuPlatnosci)
        it1.SubItems[17].Text = SposobPlatnosci.ZwrocSposobyPlatnosciRozliczenia()[r.NrSposobuPlatnosci];

      if (0 != r.Uzyt_id)
        it1.SubItems[21].Text = Uzytkownicy.ZwrocUzytkownikow()[r.Uzyt_id];
    }
    private void ChangeRowColor(CLSplata r, ContainerListViewItem it1)
    {
      // A repayment with status 'S' gets "Skasowana" in column 20 and dark gray shading, which
      // replaces the beige set just before.
      if (r.Status == 'S')
      {
        it1.SubItems[20].Text = "Skasowana";
        it1.BackColor = Color.DarkGray;
      }
    }
    private ContainerListViewItem CreateMainContainerListView()
    {
      // Returns the first selected row, or null when nothing is selected.
      ContainerListViewItem ret = null;
      if (clvSettlement.SelectedItems.Count > 0)
        ret = clvSettlement.SelectedItems[0];
      return ret;
    }
    #endregion

    /// <summary>
    /// Fills the table with the given list of raport objects and their repayments
    /// </summary>
    /// <param name="raportDebts">List of raport objects</param>
    private void SetTable(List<RaportDebt> raportDebts)
    {
      List<int> debtIDList = new List<int>();
      ContainerListViewItem it = CreateMainContainerListView();
      clvSettlement.BeginUpdate();

      // Rows are appended to whatever the list already holds; nothing in this method clears it.
      foreach (RaportDebt raportDebt in raportDebts)
      {
        // Records that IsDoubledRecord reports for this list get no row at all.
        if (!SzczegolyPlatnosciUtils.IsDoubledRecord(raportDebts, raportDebt))
        {
          bool mixedPayment = SzczegolyPlatnosciUtils.IsMixedPayments(raportDebt, raportDebts);
          it = CreateContainerListViewItem();
          string data = "";
          // Today's date stays as the end of the delay span unless SetDate finds the debt repaid.
          DateTime repaidDate = DateTime.Now.Date;
          int delay = 0;
          // lack becomes Value minus RepaidValue below. A debt of 1000.00 with 400.00 repaid shows
          // 600.00, and an overpaid one shows a negative amount.
          Decimal lack = 0;

          RemoveItemIfNotFit();
          CompletedContainerListView(it, raportDebt);
          CreateListOfDebt(raportDebt, ref debtIDList);

          //daty
          SetDate(raportDebt, ref data, ref repaidDate);
          //opóźnienie
          delay = SetDelay(raportDebt, repaidDate);
          //brakuje
          lack = raportDebt.Value - raportDebt.RepaidValue;
          //wypełnianie wierszy zwróconymi z bazy danymi          
          AddDataToColumns(it, raportDebt, data, delay, lack, mixedPayment);         
          CreateSecondRow(raportDebt, it);
        }
       
      }
      clvSettlement.EndUpdate();
      // Repayments for all collected debts are fetched in a single call after the first pass,
      // and those of the other debts in a second one.
      var repayment = CLSplata.ZwrocSlownikSplat(debtIDList);
      var singleRepayment = CLSplata.ZwrocSlownikSplat(clvSettlement.Items.Select(i => i.Id).Where(id => !repayment.ContainsKey(id)).ToList());

      clvSettlement.BeginUpdate();
      ContainerListViewItem it1 = null;
      foreach (ContainerListViewItem cp in clvSettlement.Items)
      {
        // A debt found in repayment loses its placeholder child and gets one child per repayment
        // that passes the payment-method filter.
        if (repayment.ContainsKey(cp.Id))
        {
          cp.Items.Clear();
          foreach (CLSplata r in repayment[cp.Id])
          {
            // A PaymentMethodID of -1 lets every repayment through. Any other value keeps only
            // matching repayments: with 2, only those whose NrSposobuPlatnosci is 2 are shown and
            // added to Count.
            if (r.NrSposobuPlatnosci == RaportDebtDetalis.PaymentMethodID || RaportDebtDetalis.PaymentMethodID == -1)
            {
              SetSecondLevelOfContainerListView(r, repayment, ref it1, cp);
              ChangeRowColor(r, it1);    
              Count += r.Wartosc;
            }      
          }
        }
        else 
        {
          // With exactly one repayment, the debt row shows that repayment's user, and the debt
          // still gets no child rows.
          if(singleRepayment.ContainsKey(cp.Id) && singleRepayment[cp.Id].Count == 1)  // czesciowa platnosc
            AddUserToSingleRowPayment(singleRepayment, cp);          
          // Rows without child repayments add the repaid amount written to column 13, read back
          // from its text by ToDecimal.
          Count += cp.SubItems[13].ToDecimal();          
        }
        
      }
      clvSettlement.EndUpdate();

      // Selects the first visible row after both passes, once the child rows are in place.
      SelectFirstItem();
    }

    private void AddUserToSingleRowPayment(Dictionary<int, List<CLSplata>> repayment, ContainerListViewItem it)
    {
     // Reads only the first entry, so the caller must make sure the list is not empty; SetTable
     // checks that it holds exactly one.
     CLSplata r = repayment[it.Id][0];
      if (0 != r.Uzyt_id)
        it.SubItems[21].Text = Uzytkownicy.ZwrocUzytkownikow()[r.Uzyt_id];
    }

    private void SelectFirstItem()
    {
      //zaznaczanie pierwszej pozycji i autofocus na liście
      if (clvSettlement.FirstVisibleItem != null)
      {
        clvSettlement.FirstVisibleItem.ZaznaczItem();
        clvSettlement.Focus();
      }
    }
    
    /// <summary>
    /// Method gets the list of raport objects from database and returns it.
    /// </summary>
    /// <returns>List of RaportDebt objects</returns>
    private List<RaportDebt> GetDataFromDataBase()
    {
      // All filtering comes from RaportDebtDetalis, and the same object is passed on every call.
      return CLRozliczenia.RaportDebt(RaportDebtDetalis);
    }
    private void Reload()
    {
      // The order matters: the columns must exist before SetData fills them, and DebtSummary reads
      // the Tags and Count that SetTable leaves behind.
      CreateTable();
      lbCountVat.Visible = true;
      edCountVat.Visible = true;
      SetData();
      DebtSummary();
    }
    private void DebtSummary()
    {
      Decimal countNetto = Decimal.Zero;
      Decimal countVat = Decimal.Zero;

      // Only top-level rows are summed, so repayment children, whose Tag is a CLSplata, are not
      // counted, and rows removed by RemoveItemIfNotFit drop out of the totals.
      foreach (ContainerListViewItem item in clvSettlement.Items)
      {
        var r = item.Tag as RaportDebt;
        countNetto += r.Netto;
        countVat += r.Vat;
      }
      // The paid total is the Count field built up by SetTable, not a sum taken here.
      SetSummaryTextBox(countNetto, Count, countVat);
    }
    private void SetSummaryTextBox(Decimal countNetto, Decimal count, Decimal countVat)
    {
      // The totals use four digit groups, one more than the row amounts, so larger sums still get
      // separators.
      edCountNetto.Text = countNetto.ToString("### ### ### ##0.00");
      edCount.Text = count.ToString("### ### ### ##0.00");
      edCountVat.Text = countVat.ToString("### ### ### ##0.00");
    }

  }
}
