/*
 * Declares and lays out the MotoProfit report form's controls: a top panel for choosing a
 * contractor, the start date and loading, a bottom panel for CSV export and closing, and the list
 * filling the rest, with each button's click wired to a handler in the other partial class.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SelroTro.Raporty
{
    public partial class FmRaportMotoProfit : Form
    {
        private IContainer components;
        private Panel panel1;
        private Button btWyzerujKontrah;
        private Button btKontrahent;
        private Button btZaladuj;
        private Label lbDataOd;
        private Komponenty.TreeList.FilterTextBox filterTextBox1;
        private Panel panel2;
        private Button btZamknij;
        private Button btEksport;
        /// <summary>
        /// Gets no columns here; the constructor in the other partial class adds them after
        /// InitializeComponent runs.
        /// </summary>
        private Komponenty.TreeList.ContainerListView clvMotoProfit;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FmRaportMotoProfit));
            this.panel1 = new System.Windows.Forms.Panel();
            this.filterTextBox1 = new SelroTro.Komponenty.TreeList.FilterTextBox();
            this.lbDataOd = new System.Windows.Forms.Label();
            this.btZaladuj = new System.Windows.Forms.Button();
            this.btKontrahent = new System.Windows.Forms.Button();
            this.btWyzerujKontrah = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btEksport = new System.Windows.Forms.Button();
            this.btZamknij = new System.Windows.Forms.Button();
            this.clvMotoProfit = new SelroTro.Komponenty.TreeList.ContainerListView();
            this.edDataOd = new System.Windows.Forms.DateTimePicker();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.edDataOd);
            this.panel1.Controls.Add(this.filterTextBox1);
            this.panel1.Controls.Add(this.lbDataOd);
            this.panel1.Controls.Add(this.btZaladuj);
            this.panel1.Controls.Add(this.btKontrahent);
            this.panel1.Controls.Add(this.btWyzerujKontrah);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(800, 76);
            this.panel1.TabIndex = 0;
            // 
            // filterTextBox1
            // 
            this.filterTextBox1.Location = new System.Drawing.Point(63, 16);
            this.filterTextBox1.Name = "filterTextBox1";
            this.filterTextBox1.SelectionStart = 0;
            this.filterTextBox1.Size = new System.Drawing.Size(268, 20);
            this.filterTextBox1.TabIndex = 4;
            this.filterTextBox1.ToolTipEraseText = null;
            // 
            // lbDataOd
            // 
            this.lbDataOd.AutoSize = true;
            this.lbDataOd.Location = new System.Drawing.Point(337, 19);
            this.lbDataOd.Name = "lbDataOd";
            this.lbDataOd.Size = new System.Drawing.Size(48, 13);
            this.lbDataOd.TabIndex = 3;
            this.lbDataOd.Text = "Data od:";
            // 
            // btZaladuj
            // 
            this.btZaladuj.Location = new System.Drawing.Point(607, 14);
            this.btZaladuj.Name = "btZaladuj";
            this.btZaladuj.Size = new System.Drawing.Size(75, 23);
            this.btZaladuj.TabIndex = 2;
            this.btZaladuj.Text = "Załaduj";
            this.btZaladuj.UseVisualStyleBackColor = true;
            this.btZaladuj.Click += new System.EventHandler(this.btZaladuj_Click);
            // 
            // btKontrahent
            // 
            this.btKontrahent.Image = ((System.Drawing.Image)(resources.GetObject("btKontrahent.Image")));
            this.btKontrahent.Location = new System.Drawing.Point(12, 19);
            this.btKontrahent.Name = "btKontrahent";
            this.btKontrahent.Size = new System.Drawing.Size(35, 40);
            this.btKontrahent.TabIndex = 1;
            this.btKontrahent.UseVisualStyleBackColor = true;
            this.btKontrahent.Click += new System.EventHandler(this.btKontrahent_Click);
            // 
            // btWyzerujKontrah
            // 
            this.btWyzerujKontrah.Location = new System.Drawing.Point(63, 43);
            this.btWyzerujKontrah.Name = "btWyzerujKontrah";
            this.btWyzerujKontrah.Size = new System.Drawing.Size(244, 23);
            this.btWyzerujKontrah.TabIndex = 0;
            this.btWyzerujKontrah.Text = "Usuń wybór kontrahenta";
            this.btWyzerujKontrah.UseVisualStyleBackColor = true;
            this.btWyzerujKontrah.Click += new System.EventHandler(this.btWyzerujKontrah_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btEksport);
            this.panel2.Controls.Add(this.btZamknij);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 418);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(800, 32);
            this.panel2.TabIndex = 1;
            // 
            // btEksport
            // 
            this.btEksport.Location = new System.Drawing.Point(4, 4);
            this.btEksport.Name = "btEksport";
            this.btEksport.Size = new System.Drawing.Size(105, 24);
            this.btEksport.TabIndex = 1;
            this.btEksport.Text = "Eksport do CSV.";
            this.btEksport.UseVisualStyleBackColor = true;
            this.btEksport.Click += new System.EventHandler(this.btEksport_Click);
            // 
            // btZamknij
            // 
            this.btZamknij.Location = new System.Drawing.Point(713, 4);
            this.btZamknij.Name = "btZamknij";
            this.btZamknij.Size = new System.Drawing.Size(75, 24);
            this.btZamknij.TabIndex = 0;
            this.btZamknij.Text = "Zamknij";
            this.btZamknij.UseVisualStyleBackColor = true;
            this.btZamknij.Click += new System.EventHandler(this.btZamknij_Click);
            // 
            // clvMotoProfit
            // 
            this.clvMotoProfit.BackColorAlternating = System.Drawing.Color.Empty;
            this.clvMotoProfit.DefaultItemHeight = 20;
            this.clvMotoProfit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.clvMotoProfit.FilterStronicowanieObslugaWewnetrzna = false;
            this.clvMotoProfit.FilterTextBox = null;
            this.clvMotoProfit.InactiveColors = false;
            this.clvMotoProfit.Location = new System.Drawing.Point(0, 76);
            this.clvMotoProfit.Name = "clvMotoProfit";
            this.clvMotoProfit.RozmiarStrony = 50;
            this.clvMotoProfit.Size = new System.Drawing.Size(800, 342);
            this.clvMotoProfit.TabIndex = 2;
            this.clvMotoProfit.ToolTipNaCalejKolumnie = false;
            this.clvMotoProfit.VScrollBarValue = 0;
            // 
            // edDataOd
            // 
            this.edDataOd.Location = new System.Drawing.Point(391, 16);
            this.edDataOd.Name = "edDataOd";
            this.edDataOd.Size = new System.Drawing.Size(200, 20);
            this.edDataOd.TabIndex = 2;
            // 
            // FmRaportMotoProfit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.clvMotoProfit);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "FmRaportMotoProfit";
            this.Text = "FmRaportMotoProfit";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        
    }
    #endregion
}
