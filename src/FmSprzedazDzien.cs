/*
 * Shows one day's sales totals for a chosen branch. The constructor fills the branch combo with
 * the branches the current user holds the "RWS" permission for and preselects the current branch.
 * The Oblicz click checks that a branch is selected, shows a small progress window and asks the
 * report gateway for that day's turnover. It then copies fixed slots of the returned array into
 * the read-only boxes and derives the margin percent. The Escape key closes the form through the
 * same handler as the Zamknij button.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SelroTro.Ogolne;
using SelroTro.Ogolne.Extensions;
using SelroTro.ObiektyDanych;
using SelroTro.Zwrotnica;

namespace SelroTro.Raporty
{
    public class FmSprzedazDzien : Form
    {
        /// <summary>
        /// One report gateway is created per form and reused for every calculation.
        /// </summary>
        private readonly ZWRaport _zwRaport;

        public FmSprzedazDzien()
        {
            InitializeComponent();
            _zwRaport = new ZWRaport();
            Text = "Raport sprzedaż za dzień";
            var ret = CLUzytkownik.ZwrocFilieZUprawnieniem("RWS");
            cbFilia.DataSource = new BindingSource(ret, null);
            cbFilia.DisplayMember = "Value";
            cbFilia.ValueMember = "Key";
            cbFilia.SelectedValue = CLOgolne.AktualnieWybranaFilia;
            // The designer hides the branch label and combo, so they become visible only here.
            lbFilia.Visible = cbFilia.Visible = true;
        }

        #region KONTROLKI

        private void btOblicz_Click(object sender, EventArgs e)
        {
	        if (cbFilia.SelectedValue == null)
	        {
		        MessageBox.Show("Wybierz filię.");
		        return;
	        }
	        var pr = new FmProgressMaly();
	        pr.Pokaz();
	        var x = (int)cbFilia.SelectedValue;
            // The .Date property drops any time part the picker holds. The result must have at
            // least six slots: 1 net sales, 2 gross sales, 3 net margin, 4 deposits and 5 net
            // services, while slot 0 is only tested against zero.
            var obiekty = _zwRaport.ReturnDailyTurnover(edData.Value.Date,x);
            edSprzedazNetto.Text = obiekty[1].ToDefaultUiFormat();
            edSprzedazBrutto.Text = obiekty[2].ToDefaultUiFormat();
            edMarzaNetto.Text = obiekty[3].ToDefaultUiFormat();
            edKaucje.Text = obiekty[4].ToDefaultUiFormat();
			// Margin percent is net margin / net sales * 100, e.g. 250 / 1000 * 100 = 25. When
			// slot 0 or slot 1 is zero the percent shows "0" and no division is done.
			if (obiekty[0] != Decimal.Zero && obiekty[1] != Decimal.Zero) //Check dla dnia w ktorym nie bylo rozchodu
				edMarzaProc.Text = (obiekty[3] / obiekty[1] * 100).ToDefaultUiFormat();
			else edMarzaProc.Text = "0";
            edUslugiNetto.Text = obiekty[5].ToDefaultUiFormat();
			// The progress window is closed only after every box has been filled.
			pr.Zamknij();
		}

        private void btZamknij_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void FmSprzedazDzien_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape goes through the close button's handler, so both ways of closing behave the
            // same.
            if (e.KeyCode == Keys.Escape)
                btZamknij_Click(sender, new EventArgs());
        }

        #endregion

        #region DESIGNER
        private DateTimePicker edData;
        private Label lbTytul;
        private IContainer components;
        private GroupBox groupBox1;
        private Label lbKaucje;
        private Label label4;
        private Label lbMarzaNetto;
        private Label lbSprzedazBrutto;
        private Label lbSprzedazNetto;
        private Button btZamknij;
        private Label label5;
        private Label label3;
        private Label label2;
        private Label label1;
        private Button btOblicz;
        private TextBox edSprzedazNetto;
        private TextBox edKaucje;
        private TextBox edMarzaProc;
        private TextBox edMarzaNetto;
        private TextBox edSprzedazBrutto;
        private ComboBox cbFilia;
        private Label lbFilia;
        private Label label7;
        private TextBox edUslugiNetto;
        private Label label8;

        private void InitializeComponent()
        {
            this.edData = new System.Windows.Forms.DateTimePicker();
            this.lbTytul = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.lbKaucje = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.edUslugiNetto = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lbMarzaNetto = new System.Windows.Forms.Label();
            this.lbSprzedazBrutto = new System.Windows.Forms.Label();
            this.lbSprzedazNetto = new System.Windows.Forms.Label();
            this.edKaucje = new System.Windows.Forms.TextBox();
            this.edMarzaProc = new System.Windows.Forms.TextBox();
            this.edMarzaNetto = new System.Windows.Forms.TextBox();
            this.edSprzedazBrutto = new System.Windows.Forms.TextBox();
            this.edSprzedazNetto = new System.Windows.Forms.TextBox();
            this.btZamknij = new System.Windows.Forms.Button();
            this.btOblicz = new System.Windows.Forms.Button();
            this.cbFilia = new System.Windows.Forms.ComboBox();
            this.lbFilia = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // edData
            // 
            this.edData.Location = new System.Drawing.Point(145, 21);
            this.edData.Name = "edData";
            this.edData.Size = new System.Drawing.Size(165, 20);
            this.edData.TabIndex = 0;
            // 
            // lbTytul
            // 
            this.lbTytul.AutoSize = true;
            this.lbTytul.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbTytul.Location = new System.Drawing.Point(10, 23);
            this.lbTytul.Name = "lbTytul";
            this.lbTytul.Size = new System.Drawing.Size(120, 17);
            this.lbTytul.TabIndex = 1;
            this.lbTytul.Text = "Obrót za dzień:";
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.lbKaucje);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.edUslugiNetto);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.lbMarzaNetto);
            this.groupBox1.Controls.Add(this.lbSprzedazBrutto);
            this.groupBox1.Controls.Add(this.lbSprzedazNetto);
            this.groupBox1.Controls.Add(this.edKaucje);
            this.groupBox1.Controls.Add(this.edMarzaProc);
            this.groupBox1.Controls.Add(this.edMarzaNetto);
            this.groupBox1.Controls.Add(this.edSprzedazBrutto);
            this.groupBox1.Controls.Add(this.edSprzedazNetto);
            this.groupBox1.Location = new System.Drawing.Point(13, 78);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(338, 198);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(254, 109);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(28, 13);
            this.label8.TabIndex = 31;
            this.label8.Text = "PLN";
            // 
            // lbKaucje
            // 
            this.lbKaucje.AutoSize = true;
            this.lbKaucje.Location = new System.Drawing.Point(19, 83);
            this.lbKaucje.Name = "lbKaucje";
            this.lbKaucje.Size = new System.Drawing.Size(72, 13);
            this.lbKaucje.TabIndex = 4;
            this.lbKaucje.Text = "W tym kaucje";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(19, 109);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(69, 13);
            this.label7.TabIndex = 29;
            this.label7.Text = "W tym usługi";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(254, 83);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(28, 13);
            this.label5.TabIndex = 3;
            this.label5.Text = "PLN";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(254, 138);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(28, 13);
            this.label3.TabIndex = 3;
            this.label3.Text = "PLN";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(254, 57);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(28, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "PLN";
            // 
            // edUslugiNetto
            // 
            this.edUslugiNetto.Location = new System.Drawing.Point(113, 106);
            this.edUslugiNetto.Name = "edUslugiNetto";
            this.edUslugiNetto.ReadOnly = true;
            this.edUslugiNetto.Size = new System.Drawing.Size(133, 20);
            this.edUslugiNetto.TabIndex = 30;
            this.edUslugiNetto.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(254, 29);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(28, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "PLN";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(254, 167);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(15, 13);
            this.label4.TabIndex = 3;
            this.label4.Text = "%";
            // 
            // lbMarzaNetto
            // 
            this.lbMarzaNetto.AutoSize = true;
            this.lbMarzaNetto.Location = new System.Drawing.Point(19, 138);
            this.lbMarzaNetto.Name = "lbMarzaNetto";
            this.lbMarzaNetto.Size = new System.Drawing.Size(63, 13);
            this.lbMarzaNetto.TabIndex = 2;
            this.lbMarzaNetto.Text = "Marża netto";
            // 
            // lbSprzedazBrutto
            // 
            this.lbSprzedazBrutto.AutoSize = true;
            this.lbSprzedazBrutto.Location = new System.Drawing.Point(19, 29);
            this.lbSprzedazBrutto.Name = "lbSprzedazBrutto";
            this.lbSprzedazBrutto.Size = new System.Drawing.Size(81, 13);
            this.lbSprzedazBrutto.TabIndex = 1;
            this.lbSprzedazBrutto.Text = "Sprzedaż brutto";
            // 
            // lbSprzedazNetto
            // 
            this.lbSprzedazNetto.AutoSize = true;
            this.lbSprzedazNetto.Location = new System.Drawing.Point(19, 57);
            this.lbSprzedazNetto.Name = "lbSprzedazNetto";
            this.lbSprzedazNetto.Size = new System.Drawing.Size(78, 13);
            this.lbSprzedazNetto.TabIndex = 0;
            this.lbSprzedazNetto.Text = "Sprzedaż netto";
            // 
            // edKaucje
            // 
            this.edKaucje.Location = new System.Drawing.Point(113, 80);
            this.edKaucje.Name = "edKaucje";
            this.edKaucje.ReadOnly = true;
            this.edKaucje.Size = new System.Drawing.Size(133, 20);
            this.edKaucje.TabIndex = 6;
            this.edKaucje.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // edMarzaProc
            // 
            this.edMarzaProc.Location = new System.Drawing.Point(113, 164);
            this.edMarzaProc.Name = "edMarzaProc";
            this.edMarzaProc.ReadOnly = true;
            this.edMarzaProc.Size = new System.Drawing.Size(133, 20);
            this.edMarzaProc.TabIndex = 6;
            this.edMarzaProc.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // edMarzaNetto
            // 
            this.edMarzaNetto.Location = new System.Drawing.Point(113, 135);
            this.edMarzaNetto.Name = "edMarzaNetto";
            this.edMarzaNetto.ReadOnly = true;
            this.edMarzaNetto.Size = new System.Drawing.Size(133, 20);
            this.edMarzaNetto.TabIndex = 6;
            this.edMarzaNetto.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // edSprzedazBrutto
            // 
            this.edSprzedazBrutto.Location = new System.Drawing.Point(113, 26);
            this.edSprzedazBrutto.Name = "edSprzedazBrutto";
            this.edSprzedazBrutto.ReadOnly = true;
            this.edSprzedazBrutto.Size = new System.Drawing.Size(133, 20);
            this.edSprzedazBrutto.TabIndex = 6;
            this.edSprzedazBrutto.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // edSprzedazNetto
            // 
            this.edSprzedazNetto.Location = new System.Drawing.Point(113, 54);
            this.edSprzedazNetto.Name = "edSprzedazNetto";
            this.edSprzedazNetto.ReadOnly = true;
            this.edSprzedazNetto.Size = new System.Drawing.Size(133, 20);
            this.edSprzedazNetto.TabIndex = 6;
            this.edSprzedazNetto.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // btZamknij
            // 
            this.btZamknij.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btZamknij.Location = new System.Drawing.Point(276, 286);
            this.btZamknij.Name = "btZamknij";
            this.btZamknij.Size = new System.Drawing.Size(75, 23);
            this.btZamknij.TabIndex = 3;
            this.btZamknij.Text = "Zamknij";
            this.btZamknij.UseVisualStyleBackColor = true;
            this.btZamknij.Click += new System.EventHandler(this.btZamknij_Click);
            // 
            // btOblicz
            // 
            this.btOblicz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btOblicz.Location = new System.Drawing.Point(195, 286);
            this.btOblicz.Name = "btOblicz";
            this.btOblicz.Size = new System.Drawing.Size(75, 23);
            this.btOblicz.TabIndex = 4;
            this.btOblicz.Text = "Oblicz";
            this.btOblicz.UseVisualStyleBackColor = true;
            this.btOblicz.Click += new System.EventHandler(this.btOblicz_Click);
            // 
            // cbFilia
            // 
            this.cbFilia.FormattingEnabled = true;
            this.cbFilia.Location = new System.Drawing.Point(145, 51);
            this.cbFilia.Name = "cbFilia";
            this.cbFilia.Size = new System.Drawing.Size(140, 21);
            this.cbFilia.TabIndex = 27;
            this.cbFilia.Visible = false;
            // 
            // lbFilia
            // 
            this.lbFilia.AutoSize = true;
            this.lbFilia.Location = new System.Drawing.Point(102, 54);
            this.lbFilia.Name = "lbFilia";
            this.lbFilia.Size = new System.Drawing.Size(25, 13);
            this.lbFilia.TabIndex = 28;
            this.lbFilia.Text = "Filia";
            this.lbFilia.Visible = false;
            // 
            // FmSprzedazDzien
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(365, 321);
            this.Controls.Add(this.lbFilia);
            this.Controls.Add(this.cbFilia);
            this.Controls.Add(this.btOblicz);
            this.Controls.Add(this.btZamknij);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.lbTytul);
            this.Controls.Add(this.edData);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FmSprzedazDzien";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FmSprzedazDzien_KeyDown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
		}
		#endregion
	}
}
