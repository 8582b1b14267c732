using SelroTro.Komponenty.TreeList;

namespace SelroTro.Raporty
{
    partial class FmRaportWydanieTowaru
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
            this.exportToCsvButton = new System.Windows.Forms.Button();
            this.exportToXlsxButton = new System.Windows.Forms.Button();
            this.fromWhenDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.toWhenDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.fromWhenLabel = new System.Windows.Forms.Label();
            this.toWhenLabel = new System.Windows.Forms.Label();
            this.userCheckBox = new System.Windows.Forms.CheckBox();
            this.loadDataButton = new System.Windows.Forms.Button();
            this.userComboBox = new System.Windows.Forms.ComboBox();
            this.dataContainerListView = new SelroTro.Komponenty.TreeList.ContainerListView();
            this.branchesCheckBox = new System.Windows.Forms.CheckBox();
            this.branchComboBox = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // exportToCsvButton
            // 
            this.exportToCsvButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.exportToCsvButton.Location = new System.Drawing.Point(12, 499);
            this.exportToCsvButton.Name = "exportToCsvButton";
            this.exportToCsvButton.Size = new System.Drawing.Size(98, 23);
            this.exportToCsvButton.TabIndex = 1;
            this.exportToCsvButton.Text = "Eksport do Csv";
            this.exportToCsvButton.UseVisualStyleBackColor = true;
            this.exportToCsvButton.Click += new System.EventHandler(this.exportToCsvButton_Click);
            // 
            // exportToXlsxButton
            // 
            this.exportToXlsxButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.exportToXlsxButton.Location = new System.Drawing.Point(116, 499);
            this.exportToXlsxButton.Name = "exportToXlsxButton";
            this.exportToXlsxButton.Size = new System.Drawing.Size(98, 23);
            this.exportToXlsxButton.TabIndex = 2;
            this.exportToXlsxButton.Text = "Eksport do Xlsx";
            this.exportToXlsxButton.UseVisualStyleBackColor = true;
            this.exportToXlsxButton.Click += new System.EventHandler(this.exportToXlsxButton_Click);
            // 
            // fromWhenDateTimePicker
            // 
            this.fromWhenDateTimePicker.CustomFormat = "dd/MM/yyyy";
            this.fromWhenDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.fromWhenDateTimePicker.Location = new System.Drawing.Point(83, 17);
            this.fromWhenDateTimePicker.Name = "fromWhenDateTimePicker";
            this.fromWhenDateTimePicker.Size = new System.Drawing.Size(102, 20);
            this.fromWhenDateTimePicker.TabIndex = 11;
            // 
            // toWhenDateTimePicker
            // 
            this.toWhenDateTimePicker.CustomFormat = "dd/MM/yyyy";
            this.toWhenDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.toWhenDateTimePicker.Location = new System.Drawing.Point(83, 50);
            this.toWhenDateTimePicker.Name = "toWhenDateTimePicker";
            this.toWhenDateTimePicker.Size = new System.Drawing.Size(102, 20);
            this.toWhenDateTimePicker.TabIndex = 12;
            // 
            // fromWhenLabel
            // 
            this.fromWhenLabel.AutoSize = true;
            this.fromWhenLabel.Location = new System.Drawing.Point(27, 22);
            this.fromWhenLabel.Name = "fromWhenLabel";
            this.fromWhenLabel.Size = new System.Drawing.Size(49, 13);
            this.fromWhenLabel.TabIndex = 13;
            this.fromWhenLabel.Text = "Od kiedy";
            // 
            // toWhenLabel
            // 
            this.toWhenLabel.AutoSize = true;
            this.toWhenLabel.Location = new System.Drawing.Point(27, 56);
            this.toWhenLabel.Name = "toWhenLabel";
            this.toWhenLabel.Size = new System.Drawing.Size(49, 13);
            this.toWhenLabel.TabIndex = 14;
            this.toWhenLabel.Text = "Do kiedy";
            // 
            // userCheckBox
            // 
            this.userCheckBox.AutoSize = true;
            this.userCheckBox.Location = new System.Drawing.Point(204, 21);
            this.userCheckBox.Name = "userCheckBox";
            this.userCheckBox.Size = new System.Drawing.Size(81, 17);
            this.userCheckBox.TabIndex = 36;
            this.userCheckBox.Text = "Użytkownik";
            this.userCheckBox.UseVisualStyleBackColor = true;
            this.userCheckBox.CheckedChanged += new System.EventHandler(this.userCheckBox_CheckedChanged);
            // 
            // loadDataButton
            // 
            this.loadDataButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.loadDataButton.Location = new System.Drawing.Point(699, 17);
            this.loadDataButton.Name = "loadDataButton";
            this.loadDataButton.Size = new System.Drawing.Size(75, 23);
            this.loadDataButton.TabIndex = 38;
            this.loadDataButton.Text = "Załaduj";
            this.loadDataButton.UseVisualStyleBackColor = true;
            this.loadDataButton.Click += new System.EventHandler(this.loadDataButton_Click);
            // 
            // userComboBox
            // 
            this.userComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.userComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.userComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.userComboBox.FormattingEnabled = true;
            this.userComboBox.Location = new System.Drawing.Point(291, 16);
            this.userComboBox.Name = "userComboBox";
            this.userComboBox.Size = new System.Drawing.Size(121, 21);
            this.userComboBox.TabIndex = 40;
            this.userComboBox.SelectedIndexChanged += new System.EventHandler(this.ComboBox_SelectedIndexChanged);
            // 
            // dataContainerListView
            // 
            this.dataContainerListView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataContainerListView.BackColorAlternating = System.Drawing.Color.Empty;
            this.dataContainerListView.DefaultItemHeight = 20;
            this.dataContainerListView.FilterStronicowanieObslugaWewnetrzna = false;
            this.dataContainerListView.FilterTextBox = null;
            this.dataContainerListView.InactiveColors = false;
            this.dataContainerListView.Location = new System.Drawing.Point(12, 76);
            this.dataContainerListView.Name = "dataContainerListView";
            this.dataContainerListView.RozmiarStrony = 50;
            this.dataContainerListView.Size = new System.Drawing.Size(764, 417);
            this.dataContainerListView.TabIndex = 39;
            this.dataContainerListView.ToolTipNaCalejKolumnie = false;
            this.dataContainerListView.VScrollBarValue = 0;
            // 
            // branchesCheckBox
            // 
            this.branchesCheckBox.AutoSize = true;
            this.branchesCheckBox.Location = new System.Drawing.Point(204, 50);
            this.branchesCheckBox.Name = "branchesCheckBox";
            this.branchesCheckBox.Size = new System.Drawing.Size(44, 17);
            this.branchesCheckBox.TabIndex = 41;
            this.branchesCheckBox.Text = "Filie";
            this.branchesCheckBox.UseVisualStyleBackColor = true;
            this.branchesCheckBox.CheckedChanged += new System.EventHandler(this.branchesCheckBox_CheckedChanged);
            // 
            // branchComboBox
            // 
            this.branchComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.branchComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.branchComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.branchComboBox.FormattingEnabled = true;
            this.branchComboBox.Location = new System.Drawing.Point(291, 46);
            this.branchComboBox.Name = "branchComboBox";
            this.branchComboBox.Size = new System.Drawing.Size(121, 21);
            this.branchComboBox.TabIndex = 42;
            this.branchComboBox.SelectedIndexChanged += new System.EventHandler(this.ComboBox_SelectedIndexChanged);
            // 
            // FmRaportWydanieTowaru
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(788, 536);
            this.Controls.Add(this.branchComboBox);
            this.Controls.Add(this.branchesCheckBox);
            this.Controls.Add(this.userComboBox);
            this.Controls.Add(this.dataContainerListView);
            this.Controls.Add(this.loadDataButton);
            this.Controls.Add(this.userCheckBox);
            this.Controls.Add(this.toWhenLabel);
            this.Controls.Add(this.fromWhenLabel);
            this.Controls.Add(this.toWhenDateTimePicker);
            this.Controls.Add(this.fromWhenDateTimePicker);
            this.Controls.Add(this.exportToXlsxButton);
            this.Controls.Add(this.exportToCsvButton);
            this.Name = "FmRaportWydanieTowaru";
            this.Text = "Raport wydania towaru przez pracownika";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button exportToCsvButton;
        private System.Windows.Forms.Button exportToXlsxButton;
        private System.Windows.Forms.DateTimePicker fromWhenDateTimePicker;
        private System.Windows.Forms.DateTimePicker toWhenDateTimePicker;
        private System.Windows.Forms.Label fromWhenLabel;
        private System.Windows.Forms.Label toWhenLabel;
        private System.Windows.Forms.CheckBox userCheckBox;
        private System.Windows.Forms.Button loadDataButton;
        private SelroTro.Komponenty.TreeList.ContainerListView dataContainerListView;
        private System.Windows.Forms.ComboBox userComboBox;
        private System.Windows.Forms.CheckBox branchesCheckBox;
        private System.Windows.Forms.ComboBox branchComboBox;
    }
}
