namespace GarlaTo.Stock
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using global::GarlaTo.DataSets;
    using GarlaTo.Util;
    using GarlaTo.Properties;

    public class ShiftIn : Form
    {
        private global::GarlaTo.Util.ActionType actionType;
        private global::GarlaTo.DataSets.Stock.ShiftsInRow shiftsInRow = null;
        private global::GarlaTo.DataSets.Stock shiftsInStock { get { return shiftsIn == null ? null : shiftsIn.stock; } }
        private GarlaTo.DataSets.StockTableAdapters.ShiftsInTableAdapter shiftsInTableAdapter { get { return shiftsIn == null ? null : shiftsIn.shiftsInTableAdapter; } }
        private int docId { get { return shiftsInRow == null ? 0 : shiftsInRow.Id; } }
        private string docNumber
        {
            get
            {
                return shiftsInRow == null ? global::GarlaTo.Properties.Resources.strUndefined : shiftsInRow.DocNumber;
            }
        }
        private string docDate
        {
            get
            {
                return shiftsInRow == null ? global::GarlaTo.Properties.Resources.strUndefined : shiftsInRow.DocDate.ToString("d");
            }
        }
        private decimal sum
        {
            get
            {
                object obj = stock.ShiftInLines.Compute("sum(RetailSum)", null);
                return obj is decimal ? (decimal)obj : 0;
            }
        }

        private ShiftsIn shiftsIn;
        private readonly string textFormat;

        public ShiftIn()
            : this(ActionType.Undefined, null)
        {
        }

        public ShiftIn(global::GarlaTo.Util.ActionType actionType, ShiftsIn shiftsIn)
        {
            InitializeComponent();
            stock.Init();
            textFormat = Text;
            this.actionType = actionType;
            this.shiftsIn = shiftsIn;
            toolStripButtonUpdate.Enabled = false;
            toolStripButtonDelete.Enabled = false;
            if (actionType == global::GarlaTo.Util.ActionType.Update && shiftsIn != null && shiftsIn.shiftsInGridView.CurrentCell != null)
                shiftsInRow = (global::GarlaTo.DataSets.Stock.ShiftsInRow)(((DataRowView)shiftsIn.shiftsInGridView.CurrentCell.OwningRow.DataBoundItem).Row);
        }

        private void SetCaption()
        {
            Text = string.Format(textFormat, docNumber, docDate, sum.ToString("N2"));
        }

        private void ShiftIn_Load(object sender, EventArgs e)
        {
            try
            {
                departmentsTableAdapter.Fill(dictionary.Departments);

                switch (actionType)
                {
                    case global::GarlaTo.Util.ActionType.Insert:
                        shiftsInRow = shiftsInStock.ShiftsIn.NewShiftsInRow();
                        shiftsInRow.DocDate = DateTime.Today;
                        shiftsInRow.MD = DateTime.Now;
                        shiftsInRow.MW = FirstForm.Login;
                        shiftsInStock.ShiftsIn.AddShiftsInRow(shiftsInRow);
                        break;
                    case global::GarlaTo.Util.ActionType.Update:
                        break;
                    default:
                        SetCaption();
                        return;
                }
                shiftInPartiesTableAdapter.Fill(stock.ShiftInParties, docId);
                shiftInLinesTableAdapter.Fill(stock.ShiftInLines, docId);
                comboBoxDepartment.DataBindings.Add("SelectedValue", shiftsInRow, "DepartmentId");
                textBoxNote.DataBindings.Add("Text", shiftsInRow, "Note");
                Binding binding = new Binding("Text", shiftsInRow, "ContragentDocDateStr");
                binding.Format += nullableDateTimeFormat_Format;
                textBoxOutDocDate.DataBindings.Add(binding);
                textBoxOutDocNumber.DataBindings.Add("Text", shiftsInRow, "ContragentDocNumber");
            }
            catch (global::System.Data.SqlClient.SqlException ex)
            {
                MessageBox.Show(this, string.Format("{0} ({1}): {2}", ex.Procedure, ex.LineNumber, ex.Message),
                    global::GarlaTo.Properties.Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, global::GarlaTo.Properties.Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            SetCaption();
        }

        private void nullableDateTimeFormat_Format(object sender, ConvertEventArgs e)
        {
            if (e.DesiredType == typeof(string))
                e.Value = e.Value is DateTime ? ((DateTime)e.Value).ToString("d") : e.Value is string ? ((string)e.Value).Length > 10 ? ((string)e.Value).Substring(0, 10) : (string)e.Value : string.Empty;
        }

        private void ShiftIn_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (shiftsInRow == null)
                return;
            BindingManagerBase manager = BindingContext[shiftsInRow];
            if (manager != null)
                manager.EndCurrentEdit();
            linesGridView.EndEdit();
            shiftInLinesBindingSource.EndEdit();
            int newLines = 0;
            int deletedLines = 0;
            int linesChanges = stock.ShiftInLines.Select(null, null, DataViewRowState.ModifiedCurrent).Length;
            int partiesChanges = stock.ShiftInParties.Select(null, null, DataViewRowState.ModifiedCurrent).Length;
            if (shiftsInRow.RowState != DataRowState.Unchanged || newLines > 0 || deletedLines > 0 || linesChanges > 0 || partiesChanges > 0)
            {
                switch (MessageBox.Show(this, global::GarlaTo.Properties.Resources.strDocIsChanged, global::GarlaTo.Properties.Resources.strConfirmation,
                    MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1))
                {
                    case DialogResult.Yes:
                        toolStripButtonSave_Click(toolStripButtonSave, EventArgs.Empty);
                        newLines = 0;
                        deletedLines = 0;
                        linesChanges = stock.ShiftInLines.Select(null, null, DataViewRowState.ModifiedCurrent).Length;
                        partiesChanges = stock.ShiftInParties.Select(null, null, DataViewRowState.ModifiedCurrent).Length;
                        if (shiftsInRow.RowState != DataRowState.Unchanged || newLines > 0 || deletedLines > 0 || linesChanges > 0 || partiesChanges > 0)
                            e.Cancel = true;
                        break;
                    case DialogResult.No:
                        shiftsInRow.RejectChanges();
                        stock.ShiftInLines.RejectChanges();
                        stock.ShiftInParties.RejectChanges();
                        break;
                    case DialogResult.Cancel:
                        e.Cancel = true;
                        break;
                }
            }
        }

        private void ShiftIn_Resize(object sender, EventArgs e)
        {
            int width = panelHeader.ClientSize.Width - labelDepartment.Left - comboBoxDepartment.Left;
            comboBoxDepartment.Width = width;
            textBoxNote.Width = width;
        }

        private void toolStripButtonRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                departmentsTableAdapter.Fill(dictionary.Departments);
                stock.EnforceConstraints = false;
                shiftInLinesTableAdapter.Fill(stock.ShiftInLines, docId);
                shiftInPartiesTableAdapter.Fill(stock.ShiftInParties, docId);
                stock.EnforceConstraints = true;
            }
            catch (global::System.Data.SqlClient.SqlException ex)
            {
                MessageBox.Show(this, string.Format("{0} ({1}): {2}", ex.Procedure, ex.LineNumber, ex.Message),
                    global::GarlaTo.Properties.Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, global::GarlaTo.Properties.Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            SetCaption();
        }

        private void toolStripButtonSave_Click(object sender, EventArgs e)
        {
            try
            {
                BindingManagerBase manager = BindingContext[shiftsInRow];
                if (manager != null)
                    manager.EndCurrentEdit();
                linesGridView.EndEdit();
                shiftInLinesBindingSource.EndEdit();
                int newLines = 0;
                int deletedLines = 0;
                shiftsInTableAdapter.Update(shiftsInRow);
                shiftInPartiesTableAdapter.Update(stock.ShiftInParties);
                shiftInLinesTableAdapter.Update(stock.ShiftInLines);
                stock.EnforceConstraints = false;
                shiftInPartiesTableAdapter.Fill(stock.ShiftInParties, docId);
                stock.EnforceConstraints = true;
                shiftsInRow.DepartmentName = comboBoxDepartment.Text;
                shiftsInRow.Lines = shiftsInRow.Lines + newLines - deletedLines;
                shiftsInRow.DocSum = sum;
                shiftsInRow.AcceptChanges();
                SetCaption();
            }
            catch (global::System.Data.SqlClient.SqlException ex)
            {
                MessageBox.Show(this, string.Format("{0} ({1}): {2}", ex.Procedure, ex.LineNumber, ex.Message),
                    global::GarlaTo.Properties.Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, global::GarlaTo.Properties.Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void linesGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && linesGridView.Columns[e.ColumnIndex] == qnttyDataGridViewTextBoxColumn)
                SetCaption();
        }

        private void toolStripButtonUnblock_Click(object sender, EventArgs e)
        {
            DataSets.Stock.ShiftInLinesRow line;
            for (int i = 0, Count = stock.ShiftInLines.Count; i < Count; i++)
            {
                line = stock.ShiftInLines[i];
                if (line.Blocked)
                    line.Blocked = false;
            }
        }

        private void toolStripButtonBlock_Click(object sender, EventArgs e)
        {
            DataSets.Stock.ShiftInLinesRow line;
            for (int i = 0, Count = stock.ShiftInLines.Count; i < Count; i++)
            {
                line = stock.ShiftInLines[i];
                if (!line.Blocked)
                    line.Blocked = true;
            }
        }

        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ShiftIn));
            DataGridViewCellStyle readyBeforeCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle madeDateCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle ndsTaxCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle ndsValueCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle reestrPriceCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle reestrDateCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle certificateDateCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle retailPriceCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle docQnttyCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle qnttyCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle retailSumCellStyle = new DataGridViewCellStyle();
            toolStrip1 = new ToolStrip();
            toolStripButtonRefresh = new ToolStripButton();
            toolStripSeparator1 = new ToolStripSeparator();
            toolStripButtonSave = new ToolStripButton();
            toolStripSeparator2 = new ToolStripSeparator();
            toolStripButtonInsert = new ToolStripButton();
            toolStripButtonUpdate = new ToolStripButton();
            toolStripButtonDelete = new ToolStripButton();
            toolStripSeparator3 = new ToolStripSeparator();
            toolStripButtonUnblock = new ToolStripButton();
            toolStripButtonBlock = new ToolStripButton();
            contextMenuStrip1 = new ContextMenuStrip(components);
            panelHeader = new Panel();
            labelOutDoc = new Label();
            textBoxOutDocNumber = new TextBox();
            labelOutDocNumber = new Label();
            textBoxOutDocDate = new TextBox();
            labelOutDocDate = new Label();
            textBoxNote = new TextBox();
            comboBoxDepartment = new ComboBox();
            departmentsBindingSource = new BindingSource(components);
            dictionary = new GarlaTo.DataSets.Dictionary();
            labelNote = new Label();
            labelDepartment = new Label();
            departmentsTableAdapter = new GarlaTo.DataSets.DictionaryTableAdapters.DepartmentsTableAdapter();
            linesGridView = new DataGridView();
            shiftInLinesBindingSource = new BindingSource(components);
            stock = new GarlaTo.DataSets.Stock();
            shiftInLinesTableAdapter = new GarlaTo.DataSets.StockTableAdapters.ShiftInLinesTableAdapter();
            shiftInPartiesBindingSource = new BindingSource(components);
            shiftInPartiesTableAdapter = new GarlaTo.DataSets.StockTableAdapters.ShiftInPartiesTableAdapter();
            idDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            docIdDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            supplierGoodsIdDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            partyIdDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            nameDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            manufacturerIdDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            manufacturerNameDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            barCodeDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            manufacturerPriceDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            supplierPriceDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            importMarkupDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            supplierMarkupDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            batchNumberDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            readyBeforeDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            madeDateDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            nDSTaxDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            nDSValueDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            reestrPriceDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            reestrDateDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            gTDNumberDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            certificateNumberDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            certificateDateDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            certificateOrgIdDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            retailMarkupDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            contragentIdDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            contragentDocDateDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            contragentDocNumberDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            blockedDataGridViewCheckBoxColumn = new DataGridViewCheckBoxColumn();
            retailPriceDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            docQnttyDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            qnttyDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            retailSumDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            noteDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            mDDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            mWDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            toolStrip1.SuspendLayout();
            panelHeader.SuspendLayout();
            ((ISupportInitialize)departmentsBindingSource).BeginInit();
            ((ISupportInitialize)dictionary).BeginInit();
            ((ISupportInitialize)linesGridView).BeginInit();
            ((ISupportInitialize)shiftInLinesBindingSource).BeginInit();
            ((ISupportInitialize)stock).BeginInit();
            ((ISupportInitialize)shiftInPartiesBindingSource).BeginInit();
            SuspendLayout();
            // toolStrip1
            toolStrip1.Items.AddRange(new ToolStripItem[] {
                toolStripButtonRefresh,
                toolStripSeparator1,
                toolStripButtonSave,
                toolStripSeparator2,
                toolStripButtonInsert,
                toolStripButtonUpdate,
                toolStripButtonDelete,
                toolStripSeparator3,
                toolStripButtonUnblock,
                toolStripButtonBlock});
            toolStrip1.Location = new Point(0, 0);
            toolStrip1.Name = "toolStrip1";
            toolStrip1.Size = new Size(637, 25);
            toolStrip1.TabIndex = 0;
            toolStrip1.Text = "toolStrip1";
            // toolStripButtonRefresh
            toolStripButtonRefresh.Image = (Image)resources.GetObject("toolStripButtonRefresh.Image");
            toolStripButtonRefresh.ImageTransparentColor = Color.Magenta;
            toolStripButtonRefresh.Name = "toolStripButtonRefresh";
            toolStripButtonRefresh.Size = new Size(77, 22);
            toolStripButtonRefresh.Text = "Обновить";
            toolStripButtonRefresh.Click += toolStripButtonRefresh_Click;
            // toolStripSeparator1
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new Size(6, 25);
            // toolStripButtonSave
            toolStripButtonSave.Image = (Image)resources.GetObject("toolStripButtonSave.Image");
            toolStripButtonSave.ImageTransparentColor = Color.Magenta;
            toolStripButtonSave.Name = "toolStripButtonSave";
            toolStripButtonSave.Size = new Size(82, 22);
            toolStripButtonSave.Text = "Сохранить";
            toolStripButtonSave.Click += toolStripButtonSave_Click;
            // toolStripSeparator2
            toolStripSeparator2.Name = "toolStripSeparator2";
            toolStripSeparator2.Size = new Size(6, 25);
            toolStripSeparator2.Visible = false;
            // toolStripButtonInsert
            toolStripButtonInsert.Image = (Image)resources.GetObject("toolStripButtonInsert.Image");
            toolStripButtonInsert.ImageTransparentColor = Color.Magenta;
            toolStripButtonInsert.Name = "toolStripButtonInsert";
            toolStripButtonInsert.Size = new Size(77, 22);
            toolStripButtonInsert.Text = "Добавить";
            toolStripButtonInsert.Visible = false;
            // toolStripButtonUpdate
            toolStripButtonUpdate.Image = (Image)resources.GetObject("toolStripButtonUpdate.Image");
            toolStripButtonUpdate.ImageTransparentColor = Color.Magenta;
            toolStripButtonUpdate.Name = "toolStripButtonUpdate";
            toolStripButtonUpdate.Size = new Size(81, 22);
            toolStripButtonUpdate.Text = "Исправить";
            toolStripButtonUpdate.Visible = false;
            // toolStripButtonDelete
            toolStripButtonDelete.Image = (Image)resources.GetObject("toolStripButtonDelete.Image");
            toolStripButtonDelete.ImageTransparentColor = Color.Magenta;
            toolStripButtonDelete.Name = "toolStripButtonDelete";
            toolStripButtonDelete.Size = new Size(71, 22);
            toolStripButtonDelete.Text = "Удалить";
            toolStripButtonDelete.Visible = false;
            // toolStripSeparator3
            toolStripSeparator3.Name = "toolStripSeparator3";
            toolStripSeparator3.Size = new Size(6, 25);
            // toolStripButtonUnblock
            toolStripButtonUnblock.Image = (Image)resources.GetObject("toolStripButtonUnblock.Image");
            toolStripButtonUnblock.ImageTransparentColor = Color.Magenta;
            toolStripButtonUnblock.Name = "toolStripButtonUnblock";
            toolStripButtonUnblock.Size = new Size(130, 22);
            toolStripButtonUnblock.Text = "Разблокировать все";
            toolStripButtonUnblock.Click += toolStripButtonUnblock_Click;
            // toolStripButtonBlock
            toolStripButtonBlock.Image = (Image)resources.GetObject("toolStripButtonBlock.Image");
            toolStripButtonBlock.ImageTransparentColor = Color.Magenta;
            toolStripButtonBlock.Name = "toolStripButtonBlock";
            toolStripButtonBlock.Size = new Size(125, 22);
            toolStripButtonBlock.Text = "Заблокировать все";
            toolStripButtonBlock.Click += toolStripButtonBlock_Click;
            // contextMenuStrip1
            contextMenuStrip1.Name = "contextMenuStrip1";
            contextMenuStrip1.Size = new Size(61, 4);
            // panelHeader
            panelHeader.Controls.Add(labelOutDoc);
            panelHeader.Controls.Add(textBoxOutDocNumber);
            panelHeader.Controls.Add(labelOutDocNumber);
            panelHeader.Controls.Add(textBoxOutDocDate);
            panelHeader.Controls.Add(labelOutDocDate);
            panelHeader.Controls.Add(textBoxNote);
            panelHeader.Controls.Add(comboBoxDepartment);
            panelHeader.Controls.Add(labelNote);
            panelHeader.Controls.Add(labelDepartment);
            panelHeader.Dock = DockStyle.Top;
            panelHeader.Location = new Point(0, 25);
            panelHeader.Name = "panelHeader";
            panelHeader.Size = new Size(637, 96);
            panelHeader.TabIndex = 1;
            // labelOutDoc
            labelOutDoc.Location = new Point(8, 66);
            labelOutDoc.Name = "labelOutDoc";
            labelOutDoc.Size = new Size(128, 20);
            labelOutDoc.TabIndex = 9;
            labelOutDoc.Text = "Расходный документ";
            labelOutDoc.TextAlign = ContentAlignment.MiddleLeft;
            // textBoxOutDocNumber
            textBoxOutDocNumber.BorderStyle = BorderStyle.FixedSingle;
            textBoxOutDocNumber.Location = new Point(346, 66);
            textBoxOutDocNumber.Name = "textBoxOutDocNumber";
            textBoxOutDocNumber.ReadOnly = true;
            textBoxOutDocNumber.Size = new Size(91, 20);
            textBoxOutDocNumber.TabIndex = 8;
            // labelOutDocNumber
            labelOutDocNumber.Location = new Point(295, 64);
            labelOutDocNumber.Name = "labelOutDocNumber";
            labelOutDocNumber.Size = new Size(45, 24);
            labelOutDocNumber.TabIndex = 7;
            labelOutDocNumber.Text = "Номер";
            labelOutDocNumber.TextAlign = ContentAlignment.MiddleLeft;
            // textBoxOutDocDate
            textBoxOutDocDate.BorderStyle = BorderStyle.FixedSingle;
            textBoxOutDocDate.Location = new Point(188, 66);
            textBoxOutDocDate.Name = "textBoxOutDocDate";
            textBoxOutDocDate.ReadOnly = true;
            textBoxOutDocDate.Size = new Size(64, 20);
            textBoxOutDocDate.TabIndex = 6;
            // labelOutDocDate
            labelOutDocDate.Location = new Point(142, 64);
            labelOutDocDate.Name = "labelOutDocDate";
            labelOutDocDate.Size = new Size(40, 24);
            labelOutDocDate.TabIndex = 5;
            labelOutDocDate.Text = "Дата";
            labelOutDocDate.TextAlign = ContentAlignment.MiddleLeft;
            // textBoxNote
            textBoxNote.Location = new Point(142, 36);
            textBoxNote.Name = "textBoxNote";
            textBoxNote.Size = new Size(483, 20);
            textBoxNote.TabIndex = 3;
            // comboBoxDepartment
            comboBoxDepartment.DataSource = departmentsBindingSource;
            comboBoxDepartment.DisplayMember = "ShortName";
            comboBoxDepartment.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxDepartment.FormattingEnabled = true;
            comboBoxDepartment.Location = new Point(142, 8);
            comboBoxDepartment.Name = "comboBoxDepartment";
            comboBoxDepartment.Size = new Size(483, 21);
            comboBoxDepartment.TabIndex = 1;
            comboBoxDepartment.ValueMember = "Id";
            // departmentsBindingSource
            departmentsBindingSource.DataMember = "Departments";
            departmentsBindingSource.DataSource = dictionary;
            // dictionary
            dictionary.DataSetName = "Dictionary";
            dictionary.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
            // labelNote
            labelNote.Location = new Point(8, 36);
            labelNote.Name = "labelNote";
            labelNote.Size = new Size(128, 20);
            labelNote.TabIndex = 2;
            labelNote.Text = "Примечание";
            labelNote.TextAlign = ContentAlignment.MiddleLeft;
            // labelDepartment
            labelDepartment.Location = new Point(8, 8);
            labelDepartment.Name = "labelDepartment";
            labelDepartment.Size = new Size(128, 21);
            labelDepartment.TabIndex = 0;
            labelDepartment.Text = "Подразделение";
            labelDepartment.TextAlign = ContentAlignment.MiddleLeft;
            // departmentsTableAdapter
            departmentsTableAdapter.ClearBeforeFill = true;
            // linesGridView
            linesGridView.AllowUserToAddRows = false;
            linesGridView.AutoGenerateColumns = false;
            linesGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            linesGridView.Columns.AddRange(new DataGridViewColumn[] {
                idDataGridViewTextBoxColumn,
                docIdDataGridViewTextBoxColumn,
                supplierGoodsIdDataGridViewTextBoxColumn,
                partyIdDataGridViewTextBoxColumn,
                nameDataGridViewTextBoxColumn,
                manufacturerIdDataGridViewTextBoxColumn,
                manufacturerNameDataGridViewTextBoxColumn,
                barCodeDataGridViewTextBoxColumn,
                manufacturerPriceDataGridViewTextBoxColumn,
                supplierPriceDataGridViewTextBoxColumn,
                importMarkupDataGridViewTextBoxColumn,
                supplierMarkupDataGridViewTextBoxColumn,
                batchNumberDataGridViewTextBoxColumn,
                readyBeforeDataGridViewTextBoxColumn,
                madeDateDataGridViewTextBoxColumn,
                nDSTaxDataGridViewTextBoxColumn,
                nDSValueDataGridViewTextBoxColumn,
                reestrPriceDataGridViewTextBoxColumn,
                reestrDateDataGridViewTextBoxColumn,
                gTDNumberDataGridViewTextBoxColumn,
                certificateNumberDataGridViewTextBoxColumn,
                certificateDateDataGridViewTextBoxColumn,
                certificateOrgIdDataGridViewTextBoxColumn,
                retailMarkupDataGridViewTextBoxColumn,
                contragentIdDataGridViewTextBoxColumn,
                contragentDocDateDataGridViewTextBoxColumn,
                contragentDocNumberDataGridViewTextBoxColumn,
                blockedDataGridViewCheckBoxColumn,
                retailPriceDataGridViewTextBoxColumn,
                docQnttyDataGridViewTextBoxColumn,
                qnttyDataGridViewTextBoxColumn,
                retailSumDataGridViewTextBoxColumn,
                noteDataGridViewTextBoxColumn,
                mDDataGridViewTextBoxColumn,
                mWDataGridViewTextBoxColumn});
            linesGridView.ContextMenuStrip = contextMenuStrip1;
            linesGridView.DataSource = shiftInLinesBindingSource;
            linesGridView.Dock = DockStyle.Fill;
            linesGridView.Location = new Point(0, 121);
            linesGridView.MultiSelect = false;
            linesGridView.Name = "linesGridView";
            linesGridView.RowHeadersWidth = 24;
            linesGridView.Size = new Size(637, 241);
            linesGridView.TabIndex = 2;
            linesGridView.CellValueChanged += linesGridView_CellValueChanged;
            // shiftInLinesBindingSource
            shiftInLinesBindingSource.DataMember = "ShiftInLines";
            shiftInLinesBindingSource.DataSource = stock;
            // stock
            stock.DataSetName = "Stock";
            stock.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
            // shiftInLinesTableAdapter
            shiftInLinesTableAdapter.ClearBeforeFill = true;
            // shiftInPartiesBindingSource
            shiftInPartiesBindingSource.DataMember = "ShiftInParties";
            shiftInPartiesBindingSource.DataSource = stock;
            // shiftInPartiesTableAdapter
            shiftInPartiesTableAdapter.ClearBeforeFill = true;
            // idDataGridViewTextBoxColumn
            idDataGridViewTextBoxColumn.DataPropertyName = "Id";
            idDataGridViewTextBoxColumn.HeaderText = "Id";
            idDataGridViewTextBoxColumn.Name = "idDataGridViewTextBoxColumn";
            idDataGridViewTextBoxColumn.Visible = false;
            // docIdDataGridViewTextBoxColumn
            docIdDataGridViewTextBoxColumn.DataPropertyName = "DocId";
            docIdDataGridViewTextBoxColumn.HeaderText = "DocId";
            docIdDataGridViewTextBoxColumn.Name = "docIdDataGridViewTextBoxColumn";
            docIdDataGridViewTextBoxColumn.Visible = false;
            // supplierGoodsIdDataGridViewTextBoxColumn
            supplierGoodsIdDataGridViewTextBoxColumn.DataPropertyName = "SupplierGoodsId";
            supplierGoodsIdDataGridViewTextBoxColumn.HeaderText = "SupplierGoodsId";
            supplierGoodsIdDataGridViewTextBoxColumn.Name = "supplierGoodsIdDataGridViewTextBoxColumn";
            supplierGoodsIdDataGridViewTextBoxColumn.Visible = false;
            // partyIdDataGridViewTextBoxColumn
            partyIdDataGridViewTextBoxColumn.DataPropertyName = "PartyId";
            partyIdDataGridViewTextBoxColumn.HeaderText = "PartyId";
            partyIdDataGridViewTextBoxColumn.Name = "partyIdDataGridViewTextBoxColumn";
            partyIdDataGridViewTextBoxColumn.Visible = false;
            // nameDataGridViewTextBoxColumn
            nameDataGridViewTextBoxColumn.DataPropertyName = "Name";
            nameDataGridViewTextBoxColumn.HeaderText = "Название";
            nameDataGridViewTextBoxColumn.Name = "nameDataGridViewTextBoxColumn";
            nameDataGridViewTextBoxColumn.ReadOnly = true;
            // manufacturerIdDataGridViewTextBoxColumn
            manufacturerIdDataGridViewTextBoxColumn.DataPropertyName = "ManufacturerId";
            manufacturerIdDataGridViewTextBoxColumn.HeaderText = "ManufacturerId";
            manufacturerIdDataGridViewTextBoxColumn.Name = "manufacturerIdDataGridViewTextBoxColumn";
            manufacturerIdDataGridViewTextBoxColumn.Visible = false;
            // manufacturerNameDataGridViewTextBoxColumn
            manufacturerNameDataGridViewTextBoxColumn.DataPropertyName = "ManufacturerName";
            manufacturerNameDataGridViewTextBoxColumn.HeaderText = "Производитель";
            manufacturerNameDataGridViewTextBoxColumn.Name = "manufacturerNameDataGridViewTextBoxColumn";
            manufacturerNameDataGridViewTextBoxColumn.ReadOnly = true;
            // barCodeDataGridViewTextBoxColumn
            barCodeDataGridViewTextBoxColumn.DataPropertyName = "BarCode";
            barCodeDataGridViewTextBoxColumn.HeaderText = "Штрих-код";
            barCodeDataGridViewTextBoxColumn.Name = "barCodeDataGridViewTextBoxColumn";
            barCodeDataGridViewTextBoxColumn.ReadOnly = true;
            // manufacturerPriceDataGridViewTextBoxColumn
            manufacturerPriceDataGridViewTextBoxColumn.DataPropertyName = "ManufacturerPrice";
            manufacturerPriceDataGridViewTextBoxColumn.HeaderText = "ManufacturerPrice";
            manufacturerPriceDataGridViewTextBoxColumn.Name = "manufacturerPriceDataGridViewTextBoxColumn";
            manufacturerPriceDataGridViewTextBoxColumn.Visible = false;
            // supplierPriceDataGridViewTextBoxColumn
            supplierPriceDataGridViewTextBoxColumn.DataPropertyName = "SupplierPrice";
            supplierPriceDataGridViewTextBoxColumn.HeaderText = "SupplierPrice";
            supplierPriceDataGridViewTextBoxColumn.Name = "supplierPriceDataGridViewTextBoxColumn";
            supplierPriceDataGridViewTextBoxColumn.Visible = false;
            // importMarkupDataGridViewTextBoxColumn
            importMarkupDataGridViewTextBoxColumn.DataPropertyName = "ImportMarkup";
            importMarkupDataGridViewTextBoxColumn.HeaderText = "ImportMarkup";
            importMarkupDataGridViewTextBoxColumn.Name = "importMarkupDataGridViewTextBoxColumn";
            importMarkupDataGridViewTextBoxColumn.Visible = false;
            // supplierMarkupDataGridViewTextBoxColumn
            supplierMarkupDataGridViewTextBoxColumn.DataPropertyName = "SupplierMarkup";
            supplierMarkupDataGridViewTextBoxColumn.HeaderText = "SupplierMarkup";
            supplierMarkupDataGridViewTextBoxColumn.Name = "supplierMarkupDataGridViewTextBoxColumn";
            supplierMarkupDataGridViewTextBoxColumn.Visible = false;
            // batchNumberDataGridViewTextBoxColumn
            batchNumberDataGridViewTextBoxColumn.DataPropertyName = "BatchNumber";
            batchNumberDataGridViewTextBoxColumn.HeaderText = "Серия";
            batchNumberDataGridViewTextBoxColumn.Name = "batchNumberDataGridViewTextBoxColumn";
            batchNumberDataGridViewTextBoxColumn.ReadOnly = true;
            // readyBeforeDataGridViewTextBoxColumn
            readyBeforeDataGridViewTextBoxColumn.DataPropertyName = "ReadyBefore";
            readyBeforeCellStyle.Format = "d";
            readyBeforeCellStyle.NullValue = null;
            readyBeforeDataGridViewTextBoxColumn.DefaultCellStyle = readyBeforeCellStyle;
            readyBeforeDataGridViewTextBoxColumn.HeaderText = "Срок годности";
            readyBeforeDataGridViewTextBoxColumn.Name = "readyBeforeDataGridViewTextBoxColumn";
            readyBeforeDataGridViewTextBoxColumn.ReadOnly = true;
            // madeDateDataGridViewTextBoxColumn
            madeDateDataGridViewTextBoxColumn.DataPropertyName = "MadeDate";
            madeDateCellStyle.Format = "d";
            madeDateCellStyle.NullValue = null;
            madeDateDataGridViewTextBoxColumn.DefaultCellStyle = madeDateCellStyle;
            madeDateDataGridViewTextBoxColumn.HeaderText = "Дата изготовления";
            madeDateDataGridViewTextBoxColumn.Name = "madeDateDataGridViewTextBoxColumn";
            madeDateDataGridViewTextBoxColumn.ReadOnly = true;
            // nDSTaxDataGridViewTextBoxColumn
            nDSTaxDataGridViewTextBoxColumn.DataPropertyName = "NDSTax";
            ndsTaxCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            ndsTaxCellStyle.Format = "N0";
            ndsTaxCellStyle.NullValue = null;
            nDSTaxDataGridViewTextBoxColumn.DefaultCellStyle = ndsTaxCellStyle;
            nDSTaxDataGridViewTextBoxColumn.HeaderText = "Ставка НДС";
            nDSTaxDataGridViewTextBoxColumn.Name = "nDSTaxDataGridViewTextBoxColumn";
            nDSTaxDataGridViewTextBoxColumn.ReadOnly = true;
            // nDSValueDataGridViewTextBoxColumn
            nDSValueDataGridViewTextBoxColumn.DataPropertyName = "NDSValue";
            ndsValueCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            ndsValueCellStyle.Format = "N2";
            ndsValueCellStyle.NullValue = null;
            nDSValueDataGridViewTextBoxColumn.DefaultCellStyle = ndsValueCellStyle;
            nDSValueDataGridViewTextBoxColumn.HeaderText = "Сумма НДС";
            nDSValueDataGridViewTextBoxColumn.Name = "nDSValueDataGridViewTextBoxColumn";
            nDSValueDataGridViewTextBoxColumn.ReadOnly = true;
            // reestrPriceDataGridViewTextBoxColumn
            reestrPriceDataGridViewTextBoxColumn.DataPropertyName = "ReestrPrice";
            reestrPriceCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            reestrPriceCellStyle.Format = "N2";
            reestrPriceCellStyle.NullValue = null;
            reestrPriceDataGridViewTextBoxColumn.DefaultCellStyle = reestrPriceCellStyle;
            reestrPriceDataGridViewTextBoxColumn.HeaderText = "Цена реестра";
            reestrPriceDataGridViewTextBoxColumn.Name = "reestrPriceDataGridViewTextBoxColumn";
            reestrPriceDataGridViewTextBoxColumn.ReadOnly = true;
            // reestrDateDataGridViewTextBoxColumn
            reestrDateDataGridViewTextBoxColumn.DataPropertyName = "ReestrDate";
            reestrDateCellStyle.Format = "d";
            reestrDateCellStyle.NullValue = null;
            reestrDateDataGridViewTextBoxColumn.DefaultCellStyle = reestrDateCellStyle;
            reestrDateDataGridViewTextBoxColumn.HeaderText = "Дата реестра";
            reestrDateDataGridViewTextBoxColumn.Name = "reestrDateDataGridViewTextBoxColumn";
            reestrDateDataGridViewTextBoxColumn.ReadOnly = true;
            // gTDNumberDataGridViewTextBoxColumn
            gTDNumberDataGridViewTextBoxColumn.DataPropertyName = "GTDNumber";
            gTDNumberDataGridViewTextBoxColumn.HeaderText = "Номер ГТД";
            gTDNumberDataGridViewTextBoxColumn.Name = "gTDNumberDataGridViewTextBoxColumn";
            gTDNumberDataGridViewTextBoxColumn.ReadOnly = true;
            // certificateNumberDataGridViewTextBoxColumn
            certificateNumberDataGridViewTextBoxColumn.DataPropertyName = "CertificateNumber";
            certificateNumberDataGridViewTextBoxColumn.HeaderText = "Номер сертификата";
            certificateNumberDataGridViewTextBoxColumn.Name = "certificateNumberDataGridViewTextBoxColumn";
            certificateNumberDataGridViewTextBoxColumn.ReadOnly = true;
            // certificateDateDataGridViewTextBoxColumn
            certificateDateDataGridViewTextBoxColumn.DataPropertyName = "CertificateDate";
            certificateDateCellStyle.Format = "d";
            certificateDateCellStyle.NullValue = null;
            certificateDateDataGridViewTextBoxColumn.DefaultCellStyle = certificateDateCellStyle;
            certificateDateDataGridViewTextBoxColumn.HeaderText = "Дата сертификата";
            certificateDateDataGridViewTextBoxColumn.Name = "certificateDateDataGridViewTextBoxColumn";
            certificateDateDataGridViewTextBoxColumn.ReadOnly = true;
            // certificateOrgIdDataGridViewTextBoxColumn
            certificateOrgIdDataGridViewTextBoxColumn.DataPropertyName = "CertificateOrgId";
            certificateOrgIdDataGridViewTextBoxColumn.HeaderText = "CertificateOrgId";
            certificateOrgIdDataGridViewTextBoxColumn.Name = "certificateOrgIdDataGridViewTextBoxColumn";
            certificateOrgIdDataGridViewTextBoxColumn.Visible = false;
            // retailMarkupDataGridViewTextBoxColumn
            retailMarkupDataGridViewTextBoxColumn.DataPropertyName = "RetailMarkup";
            retailMarkupDataGridViewTextBoxColumn.HeaderText = "RetailMarkup";
            retailMarkupDataGridViewTextBoxColumn.Name = "retailMarkupDataGridViewTextBoxColumn";
            retailMarkupDataGridViewTextBoxColumn.Visible = false;
            // contragentIdDataGridViewTextBoxColumn
            contragentIdDataGridViewTextBoxColumn.DataPropertyName = "ContragentId";
            contragentIdDataGridViewTextBoxColumn.HeaderText = "ContragentId";
            contragentIdDataGridViewTextBoxColumn.Name = "contragentIdDataGridViewTextBoxColumn";
            contragentIdDataGridViewTextBoxColumn.Visible = false;
            // contragentDocDateDataGridViewTextBoxColumn
            contragentDocDateDataGridViewTextBoxColumn.DataPropertyName = "ContragentDocDate";
            contragentDocDateDataGridViewTextBoxColumn.HeaderText = "ContragentDocDate";
            contragentDocDateDataGridViewTextBoxColumn.Name = "contragentDocDateDataGridViewTextBoxColumn";
            contragentDocDateDataGridViewTextBoxColumn.Visible = false;
            // contragentDocNumberDataGridViewTextBoxColumn
            contragentDocNumberDataGridViewTextBoxColumn.DataPropertyName = "ContragentDocNumber";
            contragentDocNumberDataGridViewTextBoxColumn.HeaderText = "ContragentDocNumber";
            contragentDocNumberDataGridViewTextBoxColumn.Name = "contragentDocNumberDataGridViewTextBoxColumn";
            contragentDocNumberDataGridViewTextBoxColumn.Visible = false;
            // blockedDataGridViewCheckBoxColumn
            blockedDataGridViewCheckBoxColumn.DataPropertyName = "Blocked";
            blockedDataGridViewCheckBoxColumn.HeaderText = "Заблокировано";
            blockedDataGridViewCheckBoxColumn.Name = "blockedDataGridViewCheckBoxColumn";
            // retailPriceDataGridViewTextBoxColumn
            retailPriceDataGridViewTextBoxColumn.DataPropertyName = "RetailPrice";
            retailPriceCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            retailPriceCellStyle.Format = "N2";
            retailPriceCellStyle.NullValue = null;
            retailPriceDataGridViewTextBoxColumn.DefaultCellStyle = retailPriceCellStyle;
            retailPriceDataGridViewTextBoxColumn.HeaderText = "Цена";
            retailPriceDataGridViewTextBoxColumn.Name = "retailPriceDataGridViewTextBoxColumn";
            retailPriceDataGridViewTextBoxColumn.ReadOnly = true;
            // docQnttyDataGridViewTextBoxColumn
            docQnttyDataGridViewTextBoxColumn.DataPropertyName = "DocQntty";
            docQnttyCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            docQnttyCellStyle.Format = "N0";
            docQnttyCellStyle.NullValue = null;
            docQnttyDataGridViewTextBoxColumn.DefaultCellStyle = docQnttyCellStyle;
            docQnttyDataGridViewTextBoxColumn.HeaderText = "Кол. по документу";
            docQnttyDataGridViewTextBoxColumn.Name = "docQnttyDataGridViewTextBoxColumn";
            docQnttyDataGridViewTextBoxColumn.ReadOnly = true;
            // qnttyDataGridViewTextBoxColumn
            qnttyDataGridViewTextBoxColumn.DataPropertyName = "Qntty";
            qnttyCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            qnttyCellStyle.Format = "N0";
            qnttyCellStyle.NullValue = null;
            qnttyDataGridViewTextBoxColumn.DefaultCellStyle = qnttyCellStyle;
            qnttyDataGridViewTextBoxColumn.HeaderText = "Кол. реальное";
            qnttyDataGridViewTextBoxColumn.Name = "qnttyDataGridViewTextBoxColumn";
            // retailSumDataGridViewTextBoxColumn
            retailSumDataGridViewTextBoxColumn.DataPropertyName = "RetailSum";
            retailSumCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            retailSumCellStyle.Format = "N2";
            retailSumCellStyle.NullValue = null;
            retailSumDataGridViewTextBoxColumn.DefaultCellStyle = retailSumCellStyle;
            retailSumDataGridViewTextBoxColumn.HeaderText = "Сумма";
            retailSumDataGridViewTextBoxColumn.Name = "retailSumDataGridViewTextBoxColumn";
            retailSumDataGridViewTextBoxColumn.ReadOnly = true;
            // noteDataGridViewTextBoxColumn
            noteDataGridViewTextBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            noteDataGridViewTextBoxColumn.DataPropertyName = "Note";
            noteDataGridViewTextBoxColumn.HeaderText = "Примечание";
            noteDataGridViewTextBoxColumn.Name = "noteDataGridViewTextBoxColumn";
            noteDataGridViewTextBoxColumn.ReadOnly = true;
            // mDDataGridViewTextBoxColumn
            mDDataGridViewTextBoxColumn.DataPropertyName = "MD";
            mDDataGridViewTextBoxColumn.HeaderText = "MD";
            mDDataGridViewTextBoxColumn.Name = "mDDataGridViewTextBoxColumn";
            mDDataGridViewTextBoxColumn.Visible = false;
            // mWDataGridViewTextBoxColumn
            mWDataGridViewTextBoxColumn.DataPropertyName = "MW";
            mWDataGridViewTextBoxColumn.HeaderText = "MW";
            mWDataGridViewTextBoxColumn.Name = "mWDataGridViewTextBoxColumn";
            mWDataGridViewTextBoxColumn.Visible = false;
            // ShiftIn
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(637, 362);
            Controls.Add(linesGridView);
            Controls.Add(panelHeader);
            Controls.Add(toolStrip1);
            MinimizeBox = false;
            MinimumSize = new Size(456, 273);
            Name = "ShiftIn";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Внутренний приходный документ №{0} от {1} на сумму {2}";
            Resize += ShiftIn_Resize;
            FormClosing += ShiftIn_FormClosing;
            Load += ShiftIn_Load;
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            panelHeader.ResumeLayout(false);
            panelHeader.PerformLayout();
            ((ISupportInitialize)departmentsBindingSource).EndInit();
            ((ISupportInitialize)dictionary).EndInit();
            ((ISupportInitialize)linesGridView).EndInit();
            ((ISupportInitialize)shiftInLinesBindingSource).EndInit();
            ((ISupportInitialize)stock).EndInit();
            ((ISupportInitialize)shiftInPartiesBindingSource).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        private ToolStrip toolStrip1;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripButton toolStripButtonRefresh;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton toolStripButtonInsert;
        private ToolStripButton toolStripButtonUpdate;
        private ToolStripButton toolStripButtonDelete;
        private Panel panelHeader;
        private Label labelDepartment;
        private Label labelNote;
        private ComboBox comboBoxDepartment;
        private TextBox textBoxNote;
        private GarlaTo.DataSets.Dictionary dictionary;
        private BindingSource departmentsBindingSource;
        private GarlaTo.DataSets.DictionaryTableAdapters.DepartmentsTableAdapter departmentsTableAdapter;
        private DataGridView linesGridView;
        private Label labelOutDocDate;
        private TextBox textBoxOutDocNumber;
        private Label labelOutDocNumber;
        private TextBox textBoxOutDocDate;
        private ToolStripButton toolStripButtonSave;
        private ToolStripSeparator toolStripSeparator2;
        private BindingSource shiftInLinesBindingSource;
        private GarlaTo.DataSets.Stock stock;
        private GarlaTo.DataSets.StockTableAdapters.ShiftInLinesTableAdapter shiftInLinesTableAdapter;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripButton toolStripButtonUnblock;
        private ToolStripButton toolStripButtonBlock;
        private Label labelOutDoc;
        private BindingSource shiftInPartiesBindingSource;
        private GarlaTo.DataSets.StockTableAdapters.ShiftInPartiesTableAdapter shiftInPartiesTableAdapter;
        private DataGridViewTextBoxColumn idDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn docIdDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn supplierGoodsIdDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn partyIdDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn manufacturerIdDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn manufacturerNameDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn barCodeDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn manufacturerPriceDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn supplierPriceDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn importMarkupDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn supplierMarkupDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn batchNumberDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn readyBeforeDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn madeDateDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn nDSTaxDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn nDSValueDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn reestrPriceDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn reestrDateDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn gTDNumberDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn certificateNumberDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn certificateDateDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn certificateOrgIdDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn retailMarkupDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn contragentIdDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn contragentDocDateDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn contragentDocNumberDataGridViewTextBoxColumn;
        private DataGridViewCheckBoxColumn blockedDataGridViewCheckBoxColumn;
        private DataGridViewTextBoxColumn retailPriceDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn docQnttyDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn qnttyDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn retailSumDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn noteDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn mDDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn mWDataGridViewTextBoxColumn;
    }
}
