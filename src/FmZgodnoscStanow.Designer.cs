namespace SelroTro.Raporty
{
	partial class FmZgodnoscStanow
    {
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
			this.btWykonaj = new System.Windows.Forms.Button();
			this.btZamknij = new System.Windows.Forms.Button();
			this.edPrefiks = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.chbTylkoReg = new System.Windows.Forms.CheckBox();
			this.cbMagazyn = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.cbPozostalo = new System.Windows.Forms.CheckBox();
			this.cbWzdBraki = new System.Windows.Forms.CheckBox();
			this.cbRZ = new System.Windows.Forms.CheckBox();
			this.cbWZ = new System.Windows.Forms.CheckBox();
			this.cbPrzychRozch = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			// 
			// btWykonaj
			// 
			this.btWykonaj.Location = new System.Drawing.Point(32, 276);
			this.btWykonaj.Name = "btWykonaj";
			this.btWykonaj.Size = new System.Drawing.Size(75, 23);
			this.btWykonaj.TabIndex = 0;
			this.btWykonaj.Text = "Wykonaj";
			this.btWykonaj.UseVisualStyleBackColor = true;
			this.btWykonaj.Click += new System.EventHandler(this.btWykonaj_Click);
			// 
			// btZamknij
			// 
			this.btZamknij.Location = new System.Drawing.Point(113, 276);
			this.btZamknij.Name = "btZamknij";
			this.btZamknij.Size = new System.Drawing.Size(75, 23);
			this.btZamknij.TabIndex = 1;
			this.btZamknij.Text = "Zamknij";
			this.btZamknij.UseVisualStyleBackColor = true;
			this.btZamknij.Click += new System.EventHandler(this.btZamknij_Click);
			// 
			// edPrefiks
			// 
			this.edPrefiks.Location = new System.Drawing.Point(88, 56);
			this.edPrefiks.Name = "edPrefiks";
			this.edPrefiks.Size = new System.Drawing.Size(100, 20);
			this.edPrefiks.TabIndex = 2;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(43, 59);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(39, 13);
			this.label1.TabIndex = 3;
			this.label1.Text = "Prefiks";
			// 
			// chbTylkoReg
			// 
			this.chbTylkoReg.AutoSize = true;
			this.chbTylkoReg.Location = new System.Drawing.Point(46, 85);
			this.chbTylkoReg.Name = "chbTylkoReg";
			this.chbTylkoReg.Size = new System.Drawing.Size(111, 17);
			this.chbTylkoReg.TabIndex = 4;
			this.chbTylkoReg.Text = "Tylko regeneracje";
			this.chbTylkoReg.UseVisualStyleBackColor = true;
			// 
			// cbMagazyn
			// 
			this.cbMagazyn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbMagazyn.FormattingEnabled = true;
			this.cbMagazyn.Location = new System.Drawing.Point(88, 12);
			this.cbMagazyn.Name = "cbMagazyn";
			this.cbMagazyn.Size = new System.Drawing.Size(178, 21);
			this.cbMagazyn.TabIndex = 5;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(29, 15);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(50, 13);
			this.label2.TabIndex = 6;
			this.label2.Text = "Magazyn";
			// 
			// cbPozostalo
			// 
			this.cbPozostalo.AutoSize = true;
			this.cbPozostalo.Location = new System.Drawing.Point(46, 223);
			this.cbPozostalo.Name = "cbPozostalo";
			this.cbPozostalo.Size = new System.Drawing.Size(106, 17);
			this.cbPozostalo.TabIndex = 16;
			this.cbPozostalo.Text = "Pozostało na PZ";
			this.cbPozostalo.UseVisualStyleBackColor = true;
			// 
			// cbWzdBraki
			// 
			this.cbWzdBraki.AutoSize = true;
			this.cbWzdBraki.Location = new System.Drawing.Point(46, 200);
			this.cbWzdBraki.Name = "cbWzdBraki";
			this.cbWzdBraki.Size = new System.Drawing.Size(77, 17);
			this.cbWzdBraki.TabIndex = 15;
			this.cbWzdBraki.Text = "WzD Braki";
			this.cbWzdBraki.UseVisualStyleBackColor = true;
			// 
			// cbRZ
			// 
			this.cbRZ.AutoSize = true;
			this.cbRZ.Location = new System.Drawing.Point(46, 177);
			this.cbRZ.Name = "cbRZ";
			this.cbRZ.Size = new System.Drawing.Size(41, 17);
			this.cbRZ.TabIndex = 14;
			this.cbRZ.Text = "RZ";
			this.cbRZ.UseVisualStyleBackColor = true;
			// 
			// cbWZ
			// 
			this.cbWZ.AutoSize = true;
			this.cbWZ.Location = new System.Drawing.Point(46, 154);
			this.cbWZ.Name = "cbWZ";
			this.cbWZ.Size = new System.Drawing.Size(44, 17);
			this.cbWZ.TabIndex = 13;
			this.cbWZ.Text = "WZ";
			this.cbWZ.UseVisualStyleBackColor = true;
			// 
			// cbPrzychRozch
			// 
			this.cbPrzychRozch.AutoSize = true;
			this.cbPrzychRozch.Location = new System.Drawing.Point(46, 131);
			this.cbPrzychRozch.Name = "cbPrzychRozch";
			this.cbPrzychRozch.Size = new System.Drawing.Size(121, 17);
			this.cbPrzychRozch.TabIndex = 12;
			this.cbPrzychRozch.Text = "Przychody rozchody";
			this.cbPrzychRozch.UseVisualStyleBackColor = true;
			// 
			// FmZgodnoscStanow
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(292, 311);
			this.Controls.Add(this.cbPozostalo);
			this.Controls.Add(this.cbWzdBraki);
			this.Controls.Add(this.cbRZ);
			this.Controls.Add(this.cbWZ);
			this.Controls.Add(this.cbPrzychRozch);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.cbMagazyn);
			this.Controls.Add(this.chbTylkoReg);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.edPrefiks);
			this.Controls.Add(this.btZamknij);
			this.Controls.Add(this.btWykonaj);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FmZgodnoscStanow";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Zgodność stanów";
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Button btWykonaj;
		private System.Windows.Forms.Button btZamknij;
		private System.Windows.Forms.TextBox edPrefiks;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.CheckBox chbTylkoReg;
		private System.Windows.Forms.ComboBox cbMagazyn;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.CheckBox cbPozostalo;
		private System.Windows.Forms.CheckBox cbWzdBraki;
		private System.Windows.Forms.CheckBox cbRZ;
		private System.Windows.Forms.CheckBox cbWZ;
		private System.Windows.Forms.CheckBox cbPrzychRozch;
	}
}
