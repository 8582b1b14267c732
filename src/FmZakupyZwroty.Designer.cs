using System.Drawing;
using System.Windows.Forms;
using SelroTro.Komponenty;
using SelroTro.Komponenty.TreeList;

namespace SelroTro.Raporty
{
    partial class FmZakupyZwroty
    {
        private System.ComponentModel.IContainer components;
        private DateTimePicker edDataOd;
        private Label label1;
        private Label label2;
        private DateTimePicker edDataDo;
        private Button btWykonaj;
        private Button btZamknij;
        private kLinia kLinia1;
        private ContainerListView tvKontrah;
        private FilterTextBox filterTextBox1;
        private CheckBox cbReg;
        private Button btnEksportXls;
        private Button btWyborKontrahenta;
        private TextBox edKontrahent;
        private CheckBox cbKontrahent;
        private CheckBox cbOkresy;
        private CheckBox cbSumujPoFiks;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.edDataOd = new DateTimePicker();
            this.label1 = new Label();
            this.label2 = new Label();
            this.edDataDo = new DateTimePicker();
            this.btWykonaj = new Button();
            this.btZamknij = new Button();
            this.kLinia1 = new kLinia();
            this.tvKontrah = new ContainerListView();
            this.filterTextBox1 = new FilterTextBox();
            this.cbReg = new CheckBox();
            this.btnEksportXls = new Button();
            this.btWyborKontrahenta = new Button();
            this.edKontrahent = new TextBox();
            this.cbKontrahent = new CheckBox();
            this.cbOkresy = new CheckBox();
            this.cbSumujPoFiks = new CheckBox();
            this.SuspendLayout();
            // 
            // edDataOd
            // 
            this.edDataOd.Location = new Point(66, 12);
            this.edDataOd.Name = "edDataOd";
            this.edDataOd.Size = new Size(170, 20);
            this.edDataOd.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 16);
            this.label1.Name = "label1";
            this.label1.Size = new Size(48, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Data od:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(256, 16);
            this.label2.Name = "label2";
            this.label2.Size = new Size(48, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Data do:";
            // 
            // edDataDo
            // 
            this.edDataDo.Location = new Point(310, 12);
            this.edDataDo.Name = "edDataDo";
            this.edDataDo.Size = new Size(170, 20);
            this.edDataDo.TabIndex = 2;
            // 
            // btWykonaj
            // 
            this.btWykonaj.Location = new Point(930, 11);
            this.btWykonaj.Name = "btWykonaj";
            this.btWykonaj.Size = new Size(108, 23);
            this.btWykonaj.TabIndex = 4;
            this.btWykonaj.Text = "Wykonaj raport";
            this.btWykonaj.UseVisualStyleBackColor = true;
            this.btWykonaj.Click += new System.EventHandler(this.btWykonaj_Click);
            // 
            // btZamknij
            // 
            this.btZamknij.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btZamknij.Location = new Point(966, 582);
            this.btZamknij.Name = "btZamknij";
            this.btZamknij.Size = new Size(75, 23);
            this.btZamknij.TabIndex = 5;
            this.btZamknij.Text = "Zamknij";
            this.btZamknij.UseVisualStyleBackColor = true;
            this.btZamknij.Click += new System.EventHandler(this.btZamknij_Click);
            // 
            // kLinia1
            // 
            this.kLinia1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.kLinia1.BackColor = SystemColors.ControlDark;
            this.kLinia1.Location = new Point(11, 46);
            this.kLinia1.Name = "kLinia1";
            this.kLinia1.Size = new Size(1027, 1);
            this.kLinia1.TabIndex = 6;
            this.kLinia1.TabStop = false;
            this.kLinia1.Text = "kLinia1";
            // 
            // tvKontrah
            // 
            this.tvKontrah.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tvKontrah.BackColorAlternating = Color.AliceBlue;
            this.tvKontrah.DefaultItemHeight = 20;
            this.tvKontrah.FilterStronicowanieObslugaWewnetrzna = false;
            this.tvKontrah.FilterTextBox = this.filterTextBox1;
            this.tvKontrah.GridLineColor = Color.Silver;
            this.tvKontrah.GridLines = GridLines.Both;
            this.tvKontrah.HeaderHeight = 35;
            this.tvKontrah.InactiveColors = false;
            this.tvKontrah.Location = new Point(12, 83);
            this.tvKontrah.Name = "tvKontrah";
            this.tvKontrah.RozmiarStrony = 50;
            this.tvKontrah.ScrollPoziomyKlawisz = true;
            this.tvKontrah.ShowPlusMinus = true;
            this.tvKontrah.ShowRootTreeLines = true;
            this.tvKontrah.ShowTreeLines = true;
            this.tvKontrah.Size = new Size(1026, 490);
            this.tvKontrah.TabIndex = 7;
            this.tvKontrah.ToolTipNaCalejKolumnie = false;
            this.tvKontrah.VScrollBarValue = 0;
            this.tvKontrah.SelectedItemsChanged += new System.EventHandler(this.tvKontrah_SelectedItemsChanged);
            // 
            // filterTextBox1
            // 
            this.filterTextBox1.Location = new Point(12, 57);
            this.filterTextBox1.Name = "filterTextBox1";
            this.filterTextBox1.SelectionStart = 0;
            this.filterTextBox1.Size = new Size(134, 20);
            this.filterTextBox1.TabIndex = 8;
            this.filterTextBox1.ToolTipEraseText = null;
            // 
            // cbReg
            // 
            this.cbReg.AutoSize = true;
            this.cbReg.Location = new Point(629, 15);
            this.cbReg.Name = "cbReg";
            this.cbReg.Size = new Size(142, 17);
            this.cbReg.TabIndex = 9;
            this.cbReg.Text = "Uwzględniaj regeneracje";
            this.cbReg.UseVisualStyleBackColor = true;
            // 
            // btnEksportXls
            // 
            this.btnEksportXls.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnEksportXls.Location = new Point(12, 582);
            this.btnEksportXls.Name = "btnEksportXls";
            this.btnEksportXls.Size = new Size(93, 23);
            this.btnEksportXls.TabIndex = 10;
            this.btnEksportXls.Text = "Eksport do xls";
            this.btnEksportXls.UseVisualStyleBackColor = true;
            this.btnEksportXls.Click += new System.EventHandler(this.btnEksportXls_Click);
            // 
            // btWyborKontrahenta
            // 
            this.btWyborKontrahenta.Location = new Point(390, 55);
            this.btWyborKontrahenta.Name = "btWyborKontrahenta";
            this.btWyborKontrahenta.Size = new Size(26, 20);
            this.btWyborKontrahenta.TabIndex = 23;
            this.btWyborKontrahenta.Text = "...";
            this.btWyborKontrahenta.UseVisualStyleBackColor = true;
            this.btWyborKontrahenta.Click += new System.EventHandler(this.btWyborKontrahenta_Click);
            // 
            // edKontrahent
            // 
            this.edKontrahent.Location = new Point(239, 55);
            this.edKontrahent.Name = "edKontrahent";
            this.edKontrahent.ReadOnly = true;
            this.edKontrahent.Size = new Size(147, 20);
            this.edKontrahent.TabIndex = 22;
            // 
            // cbKontrahent
            // 
            this.cbKontrahent.AutoSize = true;
            this.cbKontrahent.Location = new Point(156, 57);
            this.cbKontrahent.Name = "cbKontrahent";
            this.cbKontrahent.Size = new Size(80, 17);
            this.cbKontrahent.TabIndex = 21;
            this.cbKontrahent.Text = "kontrahenrt";
            this.cbKontrahent.UseVisualStyleBackColor = true;
            this.cbKontrahent.CheckedChanged += new System.EventHandler(this.cbKontrahent_CheckedChanged);
            // 
            // cbOkresy
            // 
            this.cbOkresy.AutoSize = true;
            this.cbOkresy.Location = new Point(498, 15);
            this.cbOkresy.Name = "cbOkresy";
            this.cbOkresy.Size = new Size(114, 17);
            this.cbOkresy.TabIndex = 24;
            this.cbOkresy.Text = "Okresy miesięczne";
            this.cbOkresy.UseVisualStyleBackColor = true;
            this.cbOkresy.CheckedChanged += new System.EventHandler(this.cbOkresy_CheckedChanged);
            // 
            // cbSumujPoFiks
            // 
            this.cbSumujPoFiks.AutoSize = true;
            this.cbSumujPoFiks.Location = new Point(777, 15);
            this.cbSumujPoFiks.Name = "cbSumujPoFiks";
            this.cbSumujPoFiks.Size = new Size(97, 17);
            this.cbSumujPoFiks.TabIndex = 25;
            this.cbSumujPoFiks.Text = "Sumuj po fiksie";
            this.cbSumujPoFiks.UseVisualStyleBackColor = true;
            this.cbSumujPoFiks.CheckedChanged += new System.EventHandler(this.cbSumujPoFiks_CheckedChanged);
            // 
            // FmZakupyZwroty
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1053, 614);
            this.Controls.Add(this.cbSumujPoFiks);
            this.Controls.Add(this.cbOkresy);
            this.Controls.Add(this.btWyborKontrahenta);
            this.Controls.Add(this.edKontrahent);
            this.Controls.Add(this.cbKontrahent);
            this.Controls.Add(this.btnEksportXls);
            this.Controls.Add(this.cbReg);
            this.Controls.Add(this.filterTextBox1);
            this.Controls.Add(this.tvKontrah);
            this.Controls.Add(this.kLinia1);
            this.Controls.Add(this.btZamknij);
            this.Controls.Add(this.btWykonaj);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.edDataDo);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.edDataOd);
            this.Name = "FmZakupyZwroty";
            this.Text = "Form1";
            this.Load += new System.EventHandler(this.FmZakupyZwroty_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
