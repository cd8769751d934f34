namespace GarlaTo.ReceptionGoods
{
    partial class AddRowWithInnerGoods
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
            this.txbSupplierMarkUp = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.dtpCertificateDate = new System.Windows.Forms.DateTimePicker();
            this.dtpReestrDate = new System.Windows.Forms.DateTimePicker();
            this.dtpMadeDate = new System.Windows.Forms.DateTimePicker();
            this.dtpReadyBefore = new System.Windows.Forms.DateTimePicker();
            this.txbNote = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.cbCertificateOrg = new System.Windows.Forms.ComboBox();
            this.label17 = new System.Windows.Forms.Label();
            this.txbCertificateNumber = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.txbGTDNumber = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.txbReestrPrice = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.txbSerija = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txbImportMarkUp = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txbManufacturerPrice = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.txbNDSSumm = new System.Windows.Forms.TextBox();
            this.txbNDSTax = new System.Windows.Forms.TextBox();
            this.txbSupplierPrice = new System.Windows.Forms.TextBox();
            this.txbRetailPrice = new System.Windows.Forms.TextBox();
            this.txbMarkUp = new System.Windows.Forms.TextBox();
            this.txbCount = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.txbSummNoNDS = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.txbPriceSupplaerWithNDS = new System.Windows.Forms.TextBox();
            this.rbWithNDS = new System.Windows.Forms.RadioButton();
            this.rbNoNDS = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.selecter1 = new GarlaTo.Controls.Selecter();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // txbSupplierMarkUp
            // 
            this.txbSupplierMarkUp.CausesValidation = false;
            this.txbSupplierMarkUp.Location = new System.Drawing.Point(148, 380);
            this.txbSupplierMarkUp.Name = "txbSupplierMarkUp";
            this.txbSupplierMarkUp.Size = new System.Drawing.Size(100, 20);
            this.txbSupplierMarkUp.TabIndex = 83;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(10, 383);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(131, 13);
            this.label20.TabIndex = 82;
            this.label20.Text = "Наценка производителя";
            // 
            // dtpCertificateDate
            // 
            this.dtpCertificateDate.Checked = false;
            this.dtpCertificateDate.Location = new System.Drawing.Point(147, 327);
            this.dtpCertificateDate.Name = "dtpCertificateDate";
            this.dtpCertificateDate.ShowCheckBox = true;
            this.dtpCertificateDate.Size = new System.Drawing.Size(160, 20);
            this.dtpCertificateDate.TabIndex = 65;
            // 
            // dtpReestrDate
            // 
            this.dtpReestrDate.Checked = false;
            this.dtpReestrDate.Location = new System.Drawing.Point(147, 249);
            this.dtpReestrDate.Name = "dtpReestrDate";
            this.dtpReestrDate.ShowCheckBox = true;
            this.dtpReestrDate.Size = new System.Drawing.Size(161, 20);
            this.dtpReestrDate.TabIndex = 62;
            // 
            // dtpMadeDate
            // 
            this.dtpMadeDate.Location = new System.Drawing.Point(148, 197);
            this.dtpMadeDate.Name = "dtpMadeDate";
            this.dtpMadeDate.ShowCheckBox = true;
            this.dtpMadeDate.Size = new System.Drawing.Size(160, 20);
            this.dtpMadeDate.TabIndex = 60;
            // 
            // dtpReadyBefore
            // 
            this.dtpReadyBefore.Location = new System.Drawing.Point(147, 170);
            this.dtpReadyBefore.Name = "dtpReadyBefore";
            this.dtpReadyBefore.ShowCheckBox = true;
            this.dtpReadyBefore.Size = new System.Drawing.Size(161, 20);
            this.dtpReadyBefore.TabIndex = 59;
            // 
            // txbNote
            // 
            this.txbNote.CausesValidation = false;
            this.txbNote.Location = new System.Drawing.Point(148, 406);
            this.txbNote.Multiline = true;
            this.txbNote.Name = "txbNote";
            this.txbNote.Size = new System.Drawing.Size(285, 50);
            this.txbNote.TabIndex = 68;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(84, 409);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(57, 13);
            this.label19.TabIndex = 81;
            this.label19.Text = "Описание";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(17, 356);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(171, 13);
            this.label18.TabIndex = 80;
            this.label18.Text = "Сертифицирующая организация";
            // 
            // cbCertificateOrg
            // 
            this.cbCertificateOrg.DisplayMember = "Name";
            this.cbCertificateOrg.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCertificateOrg.FormattingEnabled = true;
            this.cbCertificateOrg.Location = new System.Drawing.Point(194, 353);
            this.cbCertificateOrg.Name = "cbCertificateOrg";
            this.cbCertificateOrg.Size = new System.Drawing.Size(239, 21);
            this.cbCertificateOrg.TabIndex = 67;
            this.cbCertificateOrg.ValueMember = "Id";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(39, 331);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(102, 13);
            this.label17.TabIndex = 79;
            this.label17.Text = "Дата сертификата";
            // 
            // txbCertificateNumber
            // 
            this.txbCertificateNumber.Location = new System.Drawing.Point(147, 301);
            this.txbCertificateNumber.Name = "txbCertificateNumber";
            this.txbCertificateNumber.Size = new System.Drawing.Size(161, 20);
            this.txbCertificateNumber.TabIndex = 64;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(31, 304);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(110, 13);
            this.label16.TabIndex = 78;
            this.label16.Text = "Номер сертификата";
            // 
            // txbGTDNumber
            // 
            this.txbGTDNumber.Location = new System.Drawing.Point(147, 275);
            this.txbGTDNumber.Name = "txbGTDNumber";
            this.txbGTDNumber.Size = new System.Drawing.Size(161, 20);
            this.txbGTDNumber.TabIndex = 63;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(17, 278);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(124, 13);
            this.label15.TabIndex = 77;
            this.label15.Text = "Гостамож. декларация";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(64, 253);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(77, 13);
            this.label14.TabIndex = 76;
            this.label14.Text = "Дата реестра";
            // 
            // txbReestrPrice
            // 
            this.txbReestrPrice.Location = new System.Drawing.Point(147, 223);
            this.txbReestrPrice.Name = "txbReestrPrice";
            this.txbReestrPrice.Size = new System.Drawing.Size(100, 20);
            this.txbReestrPrice.TabIndex = 61;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(64, 226);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(77, 13);
            this.label13.TabIndex = 75;
            this.label13.Text = "Цена реестра";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(35, 199);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(106, 13);
            this.label12.TabIndex = 74;
            this.label12.Text = "Дата изготовления";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(60, 174);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(81, 13);
            this.label11.TabIndex = 73;
            this.label11.Text = "Срок годности";
            // 
            // txbSerija
            // 
            this.txbSerija.CausesValidation = false;
            this.txbSerija.Location = new System.Drawing.Point(147, 146);
            this.txbSerija.Name = "txbSerija";
            this.txbSerija.Size = new System.Drawing.Size(100, 20);
            this.txbSerija.TabIndex = 58;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(103, 149);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(38, 13);
            this.label10.TabIndex = 71;
            this.label10.Text = "Серия";
            // 
            // txbImportMarkUp
            // 
            this.txbImportMarkUp.CausesValidation = false;
            this.txbImportMarkUp.Location = new System.Drawing.Point(533, 144);
            this.txbImportMarkUp.Name = "txbImportMarkUp";
            this.txbImportMarkUp.Size = new System.Drawing.Size(67, 20);
            this.txbImportMarkUp.TabIndex = 57;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(410, 147);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(109, 13);
            this.label9.TabIndex = 69;
            this.label9.Text = "Наценка импортера";
            // 
            // txbManufacturerPrice
            // 
            this.txbManufacturerPrice.Location = new System.Drawing.Point(533, 174);
            this.txbManufacturerPrice.Name = "txbManufacturerPrice";
            this.txbManufacturerPrice.Size = new System.Drawing.Size(67, 20);
            this.txbManufacturerPrice.TabIndex = 56;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(406, 177);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(113, 13);
            this.label8.TabIndex = 66;
            this.label8.Text = "Цена производителя";
            // 
            // button2
            // 
            this.button2.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button2.Location = new System.Drawing.Point(444, 462);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 70;
            this.button2.Text = "Сохранить";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button1
            // 
            this.button1.CausesValidation = false;
            this.button1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button1.Location = new System.Drawing.Point(525, 462);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 72;
            this.button1.Text = "Отмена";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // txbNDSSumm
            // 
            this.txbNDSSumm.CausesValidation = false;
            this.txbNDSSumm.Location = new System.Drawing.Point(533, 119);
            this.txbNDSSumm.Name = "txbNDSSumm";
            this.txbNDSSumm.Size = new System.Drawing.Size(67, 20);
            this.txbNDSSumm.TabIndex = 55;
            this.txbNDSSumm.Validating += new System.ComponentModel.CancelEventHandler(this.txbNDSSumm_Validating);
            // 
            // txbNDSTax
            // 
            this.txbNDSTax.CausesValidation = false;
            this.txbNDSTax.Location = new System.Drawing.Point(147, 94);
            this.txbNDSTax.Name = "txbNDSTax";
            this.txbNDSTax.Size = new System.Drawing.Size(67, 20);
            this.txbNDSTax.TabIndex = 53;
            this.txbNDSTax.Text = "10";
            this.txbNDSTax.TextChanged += new System.EventHandler(this.txbNDSTax_TextChanged);
            // 
            // txbSupplierPrice
            // 
            this.txbSupplierPrice.Location = new System.Drawing.Point(533, 66);
            this.txbSupplierPrice.Name = "txbSupplierPrice";
            this.txbSupplierPrice.Size = new System.Drawing.Size(67, 20);
            this.txbSupplierPrice.TabIndex = 51;
            this.txbSupplierPrice.Validating += new System.ComponentModel.CancelEventHandler(this.txbSupplierPrice_Validating);
            this.txbSupplierPrice.TextChanged += new System.EventHandler(this.txbSupplierPrice_TextChanged);
            // 
            // txbRetailPrice
            // 
            this.txbRetailPrice.Location = new System.Drawing.Point(147, 68);
            this.txbRetailPrice.Name = "txbRetailPrice";
            this.txbRetailPrice.Size = new System.Drawing.Size(67, 20);
            this.txbRetailPrice.TabIndex = 49;
            this.txbRetailPrice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txbRetailPrice_KeyPress);
            this.txbRetailPrice.Validating += new System.ComponentModel.CancelEventHandler(this.txbRetailPrice_Validating);
            // 
            // txbMarkUp
            // 
            this.txbMarkUp.CausesValidation = false;
            this.txbMarkUp.Location = new System.Drawing.Point(366, 8);
            this.txbMarkUp.Name = "txbMarkUp";
            this.txbMarkUp.Size = new System.Drawing.Size(67, 20);
            this.txbMarkUp.TabIndex = 45;
            this.txbMarkUp.Validating += new System.ComponentModel.CancelEventHandler(this.txbMarkUp_Validating);
            // 
            // txbCount
            // 
            this.txbCount.Location = new System.Drawing.Point(147, 8);
            this.txbCount.Name = "txbCount";
            this.txbCount.Size = new System.Drawing.Size(70, 20);
            this.txbCount.TabIndex = 43;
            this.txbCount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txbCount_KeyPress);
            this.txbCount.Validating += new System.ComponentModel.CancelEventHandler(this.txbCount_Validating);
            this.txbCount.TextChanged += new System.EventHandler(this.txbCount_TextChanged);
            this.txbCount.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txbCount_KeyDown);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(389, 122);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(130, 13);
            this.label7.TabIndex = 54;
            this.label7.Text = "Сумма по строке с НДС";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(71, 97);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(70, 13);
            this.label6.TabIndex = 52;
            this.label6.Text = "Ставка НДС";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(373, 71);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(146, 13);
            this.label5.TabIndex = 50;
            this.label5.Text = "Цена поставщика без НДС";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(53, 71);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(88, 13);
            this.label4.TabIndex = 47;
            this.label4.Text = "Розничная цена";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(309, 11);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(51, 13);
            this.label2.TabIndex = 44;
            this.label2.Text = "Наценка";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(75, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(66, 13);
            this.label1.TabIndex = 42;
            this.label1.Text = "Количество";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(35, 119);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(106, 13);
            this.label22.TabIndex = 90;
            this.label22.Text = "Сумма без налогов";
            // 
            // txbSummNoNDS
            // 
            this.txbSummNoNDS.Location = new System.Drawing.Point(147, 120);
            this.txbSummNoNDS.Name = "txbSummNoNDS";
            this.txbSummNoNDS.Size = new System.Drawing.Size(67, 20);
            this.txbSummNoNDS.TabIndex = 91;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(385, 96);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(134, 13);
            this.label24.TabIndex = 92;
            this.label24.Text = "Цена поставщика с НДС";
            // 
            // txbPriceSupplaerWithNDS
            // 
            this.txbPriceSupplaerWithNDS.Location = new System.Drawing.Point(533, 93);
            this.txbPriceSupplaerWithNDS.Name = "txbPriceSupplaerWithNDS";
            this.txbPriceSupplaerWithNDS.Size = new System.Drawing.Size(67, 20);
            this.txbPriceSupplaerWithNDS.TabIndex = 93;
            this.txbPriceSupplaerWithNDS.TextChanged += new System.EventHandler(this.txbPriceSupplaerWithNDS_TextChanged);
            // 
            // rbWithNDS
            // 
            this.rbWithNDS.AutoSize = true;
            this.rbWithNDS.Checked = true;
            this.rbWithNDS.Location = new System.Drawing.Point(50, 27);
            this.rbWithNDS.Name = "rbWithNDS";
            this.rbWithNDS.Size = new System.Drawing.Size(87, 17);
            this.rbWithNDS.TabIndex = 94;
            this.rbWithNDS.TabStop = true;
            this.rbWithNDS.Text = "Цене с НДС";
            this.rbWithNDS.UseVisualStyleBackColor = true;
            // 
            // rbNoNDS
            // 
            this.rbNoNDS.AutoSize = true;
            this.rbNoNDS.Location = new System.Drawing.Point(50, 58);
            this.rbNoNDS.Name = "rbNoNDS";
            this.rbNoNDS.Size = new System.Drawing.Size(99, 17);
            this.rbNoNDS.TabIndex = 95;
            this.rbNoNDS.Text = "Цене без НДС";
            this.rbNoNDS.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rbWithNDS);
            this.groupBox1.Controls.Add(this.rbNoNDS);
            this.groupBox1.Location = new System.Drawing.Point(444, 200);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(156, 100);
            this.groupBox1.TabIndex = 96;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Рассчет по";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(100, 39);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(38, 13);
            this.label3.TabIndex = 98;
            this.label3.Text = "Товар";
            // 
            // selecter1
            // 
            this.selecter1.Location = new System.Drawing.Point(148, 39);
            this.selecter1.Name = "selecter1";
            this.selecter1.SelectedText = "";
            this.selecter1.SelectedValue = null;
            this.selecter1.Size = new System.Drawing.Size(452, 20);
            this.selecter1.TabIndex = 97;
            this.selecter1.MySelectButtonClick += new System.EventHandler(this.selecter1_MySelectButtonClick);
            // 
            // AddRowWithInnerGoods
            // 
            this.AcceptButton = this.button2;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(606, 488);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.selecter1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.txbPriceSupplaerWithNDS);
            this.Controls.Add(this.label24);
            this.Controls.Add(this.txbSummNoNDS);
            this.Controls.Add(this.label22);
            this.Controls.Add(this.txbSupplierMarkUp);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.dtpCertificateDate);
            this.Controls.Add(this.dtpReestrDate);
            this.Controls.Add(this.dtpMadeDate);
            this.Controls.Add(this.dtpReadyBefore);
            this.Controls.Add(this.txbNote);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.cbCertificateOrg);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.txbCertificateNumber);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.txbGTDNumber);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.txbReestrPrice);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.txbSerija);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.txbImportMarkUp);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.txbManufacturerPrice);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.txbNDSSumm);
            this.Controls.Add(this.txbNDSTax);
            this.Controls.Add(this.txbSupplierPrice);
            this.Controls.Add(this.txbRetailPrice);
            this.Controls.Add(this.txbMarkUp);
            this.Controls.Add(this.txbCount);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Name = "AddRowWithInnerGoods";
            this.Text = "Новая запись в накладной на основании внутреннего товара.";
            this.Shown += new System.EventHandler(this.AddRowWithInnerGoods_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AddRowWithInnerGoods_FormClosing);
            this.Load += new System.EventHandler(this.AddRowWithInnerGoods_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.TextBox txbSupplierMarkUp;
        private System.Windows.Forms.Label label20;
        public System.Windows.Forms.DateTimePicker dtpCertificateDate;
        public System.Windows.Forms.DateTimePicker dtpReestrDate;
        public System.Windows.Forms.DateTimePicker dtpMadeDate;
        public System.Windows.Forms.DateTimePicker dtpReadyBefore;
        public System.Windows.Forms.TextBox txbNote;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label18;
        public System.Windows.Forms.ComboBox cbCertificateOrg;
        private System.Windows.Forms.Label label17;
        public System.Windows.Forms.TextBox txbCertificateNumber;
        private System.Windows.Forms.Label label16;
        public System.Windows.Forms.TextBox txbGTDNumber;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        public System.Windows.Forms.TextBox txbReestrPrice;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        public System.Windows.Forms.TextBox txbSerija;
        private System.Windows.Forms.Label label10;
        public System.Windows.Forms.TextBox txbImportMarkUp;
        private System.Windows.Forms.Label label9;
        public System.Windows.Forms.TextBox txbManufacturerPrice;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button1;
        public System.Windows.Forms.TextBox txbNDSSumm;
        public System.Windows.Forms.TextBox txbNDSTax;
        public System.Windows.Forms.TextBox txbSupplierPrice;
        public System.Windows.Forms.TextBox txbRetailPrice;
        public System.Windows.Forms.TextBox txbMarkUp;
        public System.Windows.Forms.TextBox txbCount;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox txbPriceSupplaerWithNDS;
        private System.Windows.Forms.RadioButton rbWithNDS;
        private System.Windows.Forms.RadioButton rbNoNDS;
        private System.Windows.Forms.GroupBox groupBox1;
        public System.Windows.Forms.TextBox txbSummNoNDS;
        private GarlaTo.Controls.Selecter selecter1;
        private System.Windows.Forms.Label label3;
    }
}
