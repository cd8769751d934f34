/*
 * Handles a return of goods from an earlier cash receipt, reusing the toolbar, search panel, grid
 * and dataset of the CashOperation base. Create asks for a receipt through CashReceiptChoice,
 * fills a new return document and its lines, and unlocks the controls. Each line that is inserted,
 * edited or deleted is written to the database at once through the lines adapter, and inserts and
 * edits also adjust the quantity still returnable on the searched goods rows. The caption shows
 * the document number, the sum of the line totals and the receipt number, and SetCaption rebuilds
 * it after each change. Cancel deletes the document, clears the lines and receipt fields, and
 * locks the controls again.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data.SqlClient;
using GarlaTo.DataSets.SalesTableAdapters;

namespace GarlaTo.Sales
{
    public class CustomerReturn : CashOperation
    {
        /// <summary>
        /// Row produced by the create fill; null until Create succeeds. After Cancel it is deleted
        /// and, once the update succeeds, Detached, which is why callers test RowState as well as
        /// null.
        /// </summary>
        private DataSets.Sales.NewCustomerReturnDocRow newDoc = null;

        /// <summary>
        /// Set only for a non-null item; its Tag points at this form until OnFormClosed clears it.
        /// </summary>
        private ToolStripMenuItem ownerItem = null;

        public DataSets.Sales.NewCustomerReturnDocRow NewDoc { get { return newDoc; } }
        /// <summary>
        /// Sums the column that the grid's RetailSum column is bound to. On an empty table Compute
        /// returns DBNull, which is not a decimal, so the result is 0; lines of 2×150.00 and
        /// 1×99.50 give 399.50.
        /// </summary>
        public override decimal Sum
        {
            get
            {
                object obj = sales.CustomerReturnLines.Compute(string.Format("sum({0})", retailSumDataGridViewTextBoxColumn.DataPropertyName), null);
                return obj is decimal ? (decimal)obj : 0;
            }
        }
        /// <summary>
        /// These read .Value, so they throw InvalidOperationException while no receipt is chosen,
        /// that is, before Create or after Cancel.
        /// </summary>
        public int ContragentDocId { get { return contragentDocId.Value; } }
        public DateTime ContragentDocDate { get { return contragentDocDate.Value; } }
        public string ContragentDocNumber { get { return contragentDocNumber; } }

        /// <summary>
        /// Chains to the public constructor with no menu item.
        /// </summary>
        private CustomerReturn() : this(null)
        {
        }

        public CustomerReturn(ToolStripMenuItem ownerItem) : base(null)
        {
            InitializeComponent();

            if (ownerItem != null)
            {
                this.ownerItem = ownerItem;
                ownerItem.Tag = this;
            }
        }

        /// <summary>
        /// The base handler runs first, then the Tag link is released.
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            if (ownerItem != null)
                ownerItem.Tag = null;
        }

        /// <summary>
        /// Fills TextFormat with the document number, or the undefined text when there is no
        /// document or its row is Detached, then the sum with two decimals, then the receipt number
        /// or the undefined text.
        /// </summary>
        protected override void SetCaption()
        {
            Text = string.Format(TextFormat,
                (newDoc != null && newDoc.RowState != DataRowState.Detached) ? newDoc.DocNumber : Properties.Resources.strUndefined,
                Sum.ToString("N2"),
                ContragentDocNumber != null ? ContragentDocNumber : Properties.Resources.strUndefined);
        }
        
        /// <summary>
        /// The form starts locked and relabels the inherited buttons for returns. It binds the grid
        /// to the return lines and subscribes to row deletions so that a line removed in the grid
        /// is deleted in the database at once.
        /// </summary>
        private void CustomerReturn_Load(object sender, EventArgs e)
        {
            EnableControls(false);
            qnttyDataGridViewTextBoxColumn1.HeaderText = "К возврату";
            toolStripButtonCreate.Text = "Новый возврат";
            toolStripButtonClose.Text = "Закрыть возврат";
            toolStripButtonCancel.Text = "Аннулировать возврат";
            cashRegisterLines.DataSource = customerReturnLinesBindingSource;
            sales.CustomerReturnLines.CustomerReturnLinesRowDeleted += new GarlaTo.DataSets.Sales.CustomerReturnLinesRowChangeEventHandler(CustomerReturnLinesRowDeleted);
        }

        /// <summary>
        /// Create is the inverse of the editing controls, so only one of them is usable at a time.
        /// Refresh depends only on a live document, so it stays enabled after Close locks editing.
        /// The caption is rebuilt on every call.
        /// </summary>
        private void EnableControls(bool enable)
        {
            modified = enable;
            toolStripButtonCreate.Enabled = !enable;
            toolStripButtonRefresh.Enabled = newDoc != null && newDoc.RowState != DataRowState.Detached;
            toolStripButtonClose.Enabled = enable;
            toolStripButtonCancel.Enabled = enable;
            textBoxQntty.Enabled = enable;
            textBoxBarcode.Enabled = enable;
            textBoxName.Enabled = enable;
            searchedGoods.Enabled = enable;
            cashRegisterLines.Enabled = enable;
            SetCaption();
        }

        /// <summary>
        /// Precondition: newDoc is set; the Refresh button is enabled only when a live document
        /// exists.
        /// </summary>
        protected override void RefreshDoc()
        {
            try
            {
                customerReturnLinesTableAdapter.Fill(sales.CustomerReturnLines, newDoc.Id);
            }
            catch (SqlException ex)
            {
                MessageBox.Show(this, string.Format("{0} ({1}): {2}", ex.Procedure, ex.LineNumber, ex.Message), Properties.Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, Properties.Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        protected override void CreateNewDoc()
        {
            CashReceiptChoice cashReceiptChoice = new CashReceiptChoice();
            // If the dialog is cancelled, nothing changes.
            if (cashReceiptChoice.ShowDialog(this) == DialogResult.OK)
            {
                //Запишем параметры касового чека
                contragentDocId = cashReceiptChoice.DocId;
                contragentDocDate = cashReceiptChoice.DocDate;
                contragentDocNumber = cashReceiptChoice.DocNumber;
                try
                {
                    // The fill creates the document from the receipt's date and number.
                    // ClearBeforeFill leaves the new document as row 0, and indexing [0] throws
                    // into the generic catch if the fill returns no rows, leaving the controls
                    // locked.
                    newCustomerReturnDocTableAdapter.Fill(sales.NewCustomerReturnDoc, DateTime.Now, null, ContragentDocDate, ContragentDocNumber, null, DateTime.Now, FirstForm.Login);
                    
                    newDoc = sales.NewCustomerReturnDoc[0];

                    // Loads the new document's lines; the lines are always fetched by the document
                    // id.
                    customerReturnLinesTableAdapter.Fill(sales.CustomerReturnLines, newDoc.Id);

                    EnableControls(true);

                    // Input starts in the barcode box.
                    ActiveControl = textBoxBarcode;
                }
                catch (SqlException ex)
                {
                    MessageBox.Show(this, string.Format("{0} ({1}): {2}", ex.Procedure, ex.LineNumber, ex.Message), Properties.Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, ex.Message, Properties.Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        protected override void CloseNewDoc()
        {
            try
            {
                // Only locks the controls; every line was already saved as it changed, so there is
                // nothing left to send here.
                EnableControls(false);
            }
            catch (SqlException ex)
            {
                MessageBox.Show(this, string.Format("{0} ({1}): {2}", ex.Procedure, ex.LineNumber, ex.Message), Properties.Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, Properties.Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        protected override void CancelNewDoc()
        {
            try
            {
                // Without a document there is nothing to cancel and the form stays as it is.
                if (newDoc != null)
                {
                    // Deletion is sent to the database first; if it throws, the lines, the receipt
                    // fields and the enabled controls all stay as they were.
                    newDoc.Delete();

                    newCustomerReturnDocTableAdapter.Update(sales.NewCustomerReturnDoc);
                    sales.CustomerReturnLines.Rows.Clear();

                    // Clearing the receipt fields makes the caption show the undefined text again.
                    contragentDocId = null;
                    contragentDocDate = null;
                    contragentDocNumber = null;

                    EnableControls(false);
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(this, string.Format("{0} ({1}): {2}", ex.Procedure, ex.LineNumber, ex.Message), Properties.Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, Properties.Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        protected override bool LineInsert()
        {
            int qntty = 0;
            bool inserted = false;

            // A line is added only when a document and a goods row exist and the quantity is above
            // 0 and no more than the quantity still returnable. With 3 left, entering 2 inserts
            // the line and leaves 1, while entering 4 beeps and returns false.
            if (newDoc != null && SearchedGoodsRow != null && (qntty = int.Parse(textBoxQntty.Text)) > 0 && qntty <= SearchedGoodsRow.Qntty)
            {
                // The new row is detached until it is added below, so its fields are copied from
                // the searched goods row first.
                DataSets.Sales.CustomerReturnLinesRow newRow = sales.CustomerReturnLines.NewCustomerReturnLinesRow();
                try
                { 
                    newRow.DocId = newDoc.Id;
                    newRow.ReturnLineId = SearchedGoodsRow.ReturnLineId;
                    newRow.PartyId = SearchedGoodsRow.PartyId;
                    newRow.Name = SearchedGoodsRow.Name;
                    newRow.RetailPrice = SearchedGoodsRow.RetailPrice;
                    newRow.Qntty = qntty;
                    // The total is the quantity times the price, so 2×150.00 gives 300.00.
                    newRow.RetailSum = qntty * SearchedGoodsRow.RetailPrice;
                    newRow.Note = null;
                    newRow.MD = System.DateTime.Now;
                    newRow.MW = FirstForm.Login;

                    sales.CustomerReturnLines.AddCustomerReturnLinesRow(newRow);

                    // The database insert runs before the returnable quantity is reduced, so a
                    // failed insert leaves that quantity unchanged.
                    customerReturnLinesTableAdapter.Update(newRow);
                    SearchedGoodsRow.Qntty -= qntty;
                    SetCaption();

                    inserted = true;
                }
                catch (SqlException ex)
                {
                    // RejectChanges on an added row removes it from the table again.
                    newRow.RejectChanges();
                    MessageBox.Show(this, string.Format("{0} ({1}): {2}", ex.Procedure, ex.LineNumber, ex.Message), Properties.Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                catch (Exception ex)
                {
                    newRow.RejectChanges();
                    MessageBox.Show(this, ex.Message, Properties.Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
                Console.Beep();

            return inserted;
        }
        protected override bool LineUpdate(int rowIndex)
        {
            // rowIndex indexes the lines table directly.
            DataSets.Sales.CustomerReturnLinesRow editedRow = sales.CustomerReturnLines[rowIndex];
            try
            {
                // Each successful Update accepts the row, so the Original version holds the last
                // saved quantity; it is read before the edit so the difference can be computed
                // afterwards.
                int originalQntty = (int)editedRow[sales.CustomerReturnLines.QnttyColumn, DataRowVersion.Original];
                
                editedRow.BeginEdit();
                // The total is recomputed from the edited quantity, so 3×150.00 gives 450.00.
                editedRow.RetailSum = editedRow.Qntty * editedRow.RetailPrice;
                editedRow.EndEdit();

                // The row is written first; the searched goods quantities are adjusted only after
                // the write succeeds.
                customerReturnLinesTableAdapter.Update(editedRow);
                // What is still returnable on the receipt line follows the change, so 2 left and a
                // line raised from 1 to 3 leave 0.
                foreach (DataSets.Sales.GoodsSearchRow searched in sales.GoodsSearch.Select("ReturnLineId = " + editedRow.ReturnLineId))
                    searched.Qntty -= editedRow.Qntty - originalQntty;

                SetCaption();
                return true;
            }
            catch (SqlException ex)
            {
                // Restores the quantity and total to their last saved values.
                editedRow.RejectChanges();
                MessageBox.Show(this, string.Format("{0} ({1}): {2}", ex.Procedure, ex.LineNumber, ex.Message), Properties.Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                editedRow.RejectChanges();
                MessageBox.Show(this, ex.Message, Properties.Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return false;
        }

        /// <summary>
        /// Raised after a row is marked deleted in the lines table, such as by deleting it in the
        /// grid; Update sends the delete to the database, and on failure RejectChanges puts the row
        /// back.
        /// </summary>
        private void CustomerReturnLinesRowDeleted(object sender, GarlaTo.DataSets.Sales.CustomerReturnLinesRowChangeEvent e)
        {
            try
            {
                customerReturnLinesTableAdapter.Update(e.Row);

                // Compute skips deleted rows, so the caption sum drops the removed line.
                SetCaption();
            }
            catch (SqlException ex)
            {
                e.Row.RejectChanges();
                MessageBox.Show(this, string.Format("{0} ({1}): {2}", ex.Procedure, ex.LineNumber, ex.Message), Properties.Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                e.Row.RejectChanges();
                MessageBox.Show(this, ex.Message, Properties.Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the container holding the binding sources before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both binding sources are bound to the inherited sales dataset, and ClearBeforeFill on
        /// both adapters makes each Fill replace the table's rows. Text is the caption format with
        /// the document number, the sum and the receipt number.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.customerReturnLinesBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.customerReturnLinesTableAdapter = new GarlaTo.DataSets.SalesTableAdapters.CustomerReturnLinesTableAdapter();
            this.newCustomerReturnDocBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.newCustomerReturnDocTableAdapter = new GarlaTo.DataSets.SalesTableAdapters.NewCustomerReturnDocTableAdapter();
            this.panelSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sales)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cashRegisterLinesBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.goodsSearchBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.customerReturnLinesBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.newCustomerReturnDocBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // customerReturnLinesBindingSource
            // 
            this.customerReturnLinesBindingSource.DataMember = "CustomerReturnLines";
            this.customerReturnLinesBindingSource.DataSource = this.sales;
            // 
            // customerReturnLinesTableAdapter
            // 
            this.customerReturnLinesTableAdapter.ClearBeforeFill = true;
            // 
            // newCustomerReturnDocBindingSource
            // 
            this.newCustomerReturnDocBindingSource.DataMember = "NewCustomerReturnDoc";
            this.newCustomerReturnDocBindingSource.DataSource = this.sales;
            // 
            // newCustomerReturnDocTableAdapter
            // 
            this.newCustomerReturnDocTableAdapter.ClearBeforeFill = true;
            // 
            // CustomerReturn
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(12F, 25F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(567, 303);
            this.Name = "CustomerReturn";
            this.Text = "Возврат №{0} закрытого чека №{2} на сумму {1}";
            this.Load += new System.EventHandler(this.CustomerReturn_Load);
            this.panelSearch.ResumeLayout(false);
            this.panelSearch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sales)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cashRegisterLinesBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.goodsSearchBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.customerReturnLinesBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.newCustomerReturnDocBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.BindingSource customerReturnLinesBindingSource;
        private GarlaTo.DataSets.SalesTableAdapters.CustomerReturnLinesTableAdapter customerReturnLinesTableAdapter;
        private System.Windows.Forms.BindingSource newCustomerReturnDocBindingSource;
        private GarlaTo.DataSets.SalesTableAdapters.NewCustomerReturnDocTableAdapter newCustomerReturnDocTableAdapter;
    }
}
