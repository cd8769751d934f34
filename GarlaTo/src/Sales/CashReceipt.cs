/*
 * Runs a cash-register sale. Goods found in the search panel become rows in
 * sales.CashRegisterLines, and the form totals them. On close it asks for payment, then RunSale
 * writes the document and its lines to the database through Cash and prints each line on the
 * fiscal recorder. CloseNewDoc then closes the check and gets the change. RunSale hands its Cash
 * object back by ref, so CloseNewDoc can roll back the same transaction if closing the check
 * fails. The fields paid, newSum1 and change pass the results from CloseNewDoc and RunSale to the
 * background-worker handler, which shows the payment summary.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using GarlaTo.Properties;
using GarlaTo.Util;
using GarlaTo.Data;
namespace GarlaTo.Sales
{
  public partial class CashReceipt : CashOperation
  {
    string oldGood = String.Empty;
    /// <summary>
    /// Amount taken from the payment dialog; it starts at Sum and is shown afterwards as "paid" in
    /// the summary dialog.
    /// </summary>
    decimal paid  = 0;
    decimal newSum = 0;
    /// <summary>
    /// RunSale sums the undiscounted line sums into this, then discounts the whole total once. It
    /// is the amount a card check is closed for and the sum shown in the summary.
    /// </summary>
    decimal newSum1 = 0;
    /// <summary>
    /// Change returned by CashRecorder.CloseCheck1; it is shown on the customer display only when
    /// positive.
    /// </summary>
    decimal change= 0;

    /// <summary>
    /// Only CancelNewDoc reads and resets this here; when it is null, cancelling skips the database
    /// delete.
    /// </summary>
    DataSets.Sales.NewCashRegisterDocRow newDoc = null;

    public DataSets.Sales.NewCashRegisterDocRow NewDoc
    {
      get { return newDoc; }
    }

    /// <summary>
    /// Totals the RetailSum-bound column with DataTable.Compute. On an empty table Compute yields
    /// DBNull rather than a decimal, so the result is 0. Example: lines of 21.00 and 5.00 give
    /// 26.00.
    /// </summary>
    public override decimal Sum
    {
      get
      {
        object sum = sales.CashRegisterLines.Compute(
        String.Format("sum({0})", retailSumDataGridViewTextBoxColumn.DataPropertyName),
        null);
        return sum is decimal ? (decimal)sum : 0;
      }
    }

    private System.ComponentModel.IContainer components;

    public CashReceipt()
      : this(null) { }

    /// <summary>
    /// The menu item goes to the base CashOperation; the parameterless constructor passes null.
    /// </summary>
    public CashReceipt(System.Windows.Forms.ToolStripMenuItem menuItem)
      : base(menuItem)
    {
      InitializeComponent();
    }

    /// <summary>
    /// TextFormat fills the title, with the register name as {0}, an empty {1} and the total as
    /// {2}, formatted N2. The same text is copied to the MDI parent's message label when the parent
    /// is a FirstForm.
    /// </summary>
    protected override void SetCaption()
    {
      Text = String.Format(TextFormat, CashRegisterName, String.Empty, Sum.ToString("N2"));
      {
        FirstForm fi = MdiParent as FirstForm;
        if (fi != null)
        {
          fi.lblMessage.Text = this.Text;
        }
      }
    }

    /// <summary>
    /// Starts in the idle state and hooks the row-deleted event so the caption total follows
    /// deletions. It also opens a sale check on the recorder and cancels it at once.
    /// </summary>
    private void CashReceipt_Load(object sender, EventArgs e)
    {
      qnttyDataGridViewTextBoxColumn1.HeaderText = "Остаток";             
      EnableControls(false);
      sales.CashRegisterLines.CashRegisterLinesRowDeleted +=
        new DataSets.Sales.CashRegisterLinesRowChangeEventHandler(CashRegisterLinesRowDeleted);
      CashRecorder.OpenCheck(CheckType.Sale);
      CashRecorder.CancelCheck();
    }

    /// <summary>
    /// Clears the customer display and the parent's message label, so no stale total stays visible
    /// after the form is gone.
    /// </summary>
    private void CashReceipt_FormClosed(object sender, FormClosedEventArgs e)
    {
      CashDisplay.Clear();
      {
        FirstForm fi = MdiParent as FirstForm;
        if (fi != null)
        {
          fi.lblMessage.Text = String.Empty;
        }
      }
    }

    /// <summary>
    /// true means a receipt is being edited: Create is disabled, and Refresh, Close, Cancel and the
    /// quantity box are enabled. The base field modified follows the same flag.
    /// </summary>
    void EnableControls(bool enable)
    {
      modified = enable;

      toolStripButtonCreate.Enabled = !enable;
      toolStripButtonRefresh.Enabled = enable;
      toolStripButtonClose.Enabled = enable;
      toolStripButtonCancel.Enabled = enable;
      textBoxQntty.Enabled = enable; 
      SetCaption();
    }

    /// <summary>
    /// Drops every line of the current receipt. CloseNewDoc also calls it when the payment dialog
    /// is cancelled.
    /// </summary>
    protected override void RefreshDoc()
    {
      sales.CashRegisterLines.Clear();
    }

    /// <summary>
    /// Recomputes the total from price times quantity of each bound grid row instead of the stored
    /// RetailSum; with no rows it returns 0. Example: 3 × 12.40 and 1 × 7.20 give 44.40.
    /// </summary>
    decimal GetSumm
    {
      get
      {
        if (cashRegisterLines.Rows.Count < 1)
          return 0;

        decimal tmpsumm = 0;
        foreach (DataGridViewRow row in cashRegisterLines.Rows)
        {
          DataRowView rowView = row.DataBoundItem as DataRowView;
          DataSets.Sales.CashRegisterLinesRow cRow = rowView.Row as DataSets.Sales.CashRegisterLinesRow;
          
          tmpsumm += cRow.RetailPrice * cRow.Qntty;
        }
        return tmpsumm;
      }
    }

    /// <summary>
    /// Loops on the payment dialog until a usable payment is chosen. Cancel clears the lines and
    /// returns. For a cash payment, an amount below GetSumm shows an error and reopens the dialog;
    /// a card payment accepts any amount. RunSale then records and prints the sale; if it returns
    /// false, nothing further happens here. Closing the check and checking the recorder status
    /// follow, and any failure there rolls back the database work.
    /// </summary>
    protected override void CloseNewDoc()
    {
      try
      {
        CashPaid cfrm = new CashPaid();
        NumericUpDown nudPaid = cfrm.numericUpDownPaid;
        // Presetting paid to Sum means a dialog result other than OK or Cancel keeps the full
        // total as the paid amount.
        nudPaid.Value = paid = Sum;
        Boolean go = true;
        DialogResult drs;
        Byte ds;
        TypePayment ts;
        
        while (go)
        {
          drs = cfrm.ShowDialog(this);
          if (drs == DialogResult.Cancel)
          {
            RefreshDoc();
            return;
          }

          if (drs == DialogResult.OK)
            paid = cfrm.numericUpDownPaid.Value;

          // Example: check total 150.00 and 100.00 entered with cash payment gives the error and
          // the dialog again; the same entry with a card payment passes.
          if ((paid < GetSumm) && (cfrm.Payment == TypePayment.CASH))
          {
            MessageBox.Show("Введенная сумма меньше суммы чека! Введите правильную сумму!", "Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            continue;
          }
          go = false;
        }

        ds = cfrm.Discount;
        ts = cfrm.Payment;

        Cash c = null;
        // RunSale assigns c through ref before doing anything else, so c is set here even when the
        // grid was empty.
        Boolean flag = RunSale(ref c, ds, ts);
        if (!flag) return;

        // The display shows the undiscounted Sum as the total; the discounted amount appears only
        // in the summary dialog.
        CashDisplay.Line1 = String.Format("Итого: {0,13}",
          Sum.ToString("N2", CashDisplay.NumberFormat));
        CashDisplay.Line2 = null;

        try
        {
          // With card payment the check is closed for the discounted total newSum1 from RunSale.
          // A cash sale passes the amount the cashier entered, and the recorder returns the change
          // from it, the discount taken off the check's total.
          if (ts == TypePayment.PAYMENTCARD)
            change = CashRecorder.CloseCheck1(newSum1, ts);
          else
            change = CashRecorder.CloseCheck1(paid, ts);
          // GetECRStatus refreshes ResultCode; a nonzero code is turned into a DIException, so the
          // catch below treats a failed close the same as a thrown one.
          DILogInFile.LogCachCloseDoc(c.MD, c.CashDocId);
          CashRecorder.GetECRStatus();
          if (CashRecorder.ResultCode != 0)
          {
            throw new DIException("Невозможно пробить чек\n" + CashRecorder.ResultDescription);
          }
        }
        catch (Exception)
        {
          // The database rollback, the recorder cancel and the cancel log happen in that order,
          // and only when a Cash object exists.
          if (c != null)
          {
            c.Rollback();
            CashRecorder.CancelCheck();
            DILogInFile.LogCashCancelDoc(c.MD, c.CashDocId);
          }
          // The cashier is told below, and the receipt stays open with its lines.
          throw;
        }
        // RunWorkerAsync leads to RunWorkerCompleted, whose handler shows newSum1, paid and change
        // in a modal dialog.
        backgroundWorkerShowInfo.RunWorkerAsync();
        if (change > 0)
          CashDisplay.Line2 = String.Format("Сдача: {0,13}",
          change.ToString("N2", CashDisplay.NumberFormat));
        // Returns to the idle state. With checkAutomate ticked, the Create button's click handler
        // is called directly so the next receipt starts at once.
        EnableControls(false);
        if (checkAutomate.Checked)
        {
          toolStripButtonCreate_Click(toolStripButtonCreate, EventArgs.Empty);
        }
        c = null;
       
      }
      catch (SqlException sqlException)
      {
        // SQL errors show the stored procedure name and line number before the message.
        MessageBox.Show(this,
          String.Format("{0} ({1}): {2}",
          sqlException.Procedure, sqlException.LineNumber, sqlException.Message),
          Resources.strError,
          MessageBoxButtons.OK,
          MessageBoxIcon.Error);
      }
      catch (Exception ex)
      {
        MessageBox.Show(this,
          ex.Message,
          Resources.strError,
          MessageBoxButtons.OK,
          MessageBoxIcon.Error);
      }
    }

    /// <summary>
    /// The database delete runs first. If the table adapter update throws, the recorder check is
    /// not cancelled or cut and the controls stay enabled.
    /// </summary>
    protected override void CancelNewDoc()
    {
      try
      {
        if (newDoc != null)
        {
          newDoc.Delete();
    
          newCashRegisterDocTableAdapter.Update(sales.NewCashRegisterDoc);
          sales.CashRegisterLines.Rows.Clear();
          newDoc = null;
        }
        EnableControls(false);

        CashRecorder.CancelCheck();
        CashRecorder.CutCheck(CheckCutMode.Partial);

      }
      catch (SqlException sqlException)
      {
        MessageBox.Show(this,
          String.Format("{0} ({1}): {2}",
          sqlException.Procedure, sqlException.LineNumber, sqlException.Message),
          Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
      catch (Exception ex)
      {
        MessageBox.Show(this,
          ex.Message,
          Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }

    /// <summary>
    /// A line is added only when a searched goods row exists and the typed quantity is positive and
    /// no larger than that row's stock; otherwise the console beeps and false is returned. The
    /// quantity text is parsed only when a goods row exists, because the condition stops at the
    /// first false test.
    /// </summary>
    protected override Boolean LineInsert()
    {
      Int32 incm = 0;
      Boolean rsl = false;

      if (SearchedGoodsRow != null && (incm = Int32.Parse(textBoxQntty.Text))>0 && incm <= SearchedGoodsRow.Qntty)
      {
        DataSets.Sales.CashRegisterLinesRow row =
          sales.CashRegisterLines.NewCashRegisterLinesRow();

        try
        {
          row.DocId = Int32.MinValue;
          row.PartyId = SearchedGoodsRow.PartyId;
          row.Name = SearchedGoodsRow.Name;
          row.ManufacturerName = SearchedGoodsRow.ManufacturerName;
          row.Qntty = incm;
          row.RetailPrice = SearchedGoodsRow.RetailPrice;
          row.RetailSum = incm * SearchedGoodsRow.RetailPrice;
          row.Note = null;
          row.MD = DateTime.Now;
          row.MW = FirstForm.Login;
          sales.CashRegisterLines.AddCashRegisterLinesRow(row);
          // Lowers the search row's stock in memory, so repeated inserts cannot exceed it.
          // Example: stock 5, add 3, and 2 remain; a second add of 3 then beeps.
          SearchedGoodsRow.Qntty -= incm;
          SetCaption();
          String MyName = row.Name;
          if (MyName.Length > 33)
          {
            MyName = MyName.Substring(0, 33);
          }
          CashDisplay.Line1 = row.Name;
          // Second display line uses widths 7, 3 and 8. Example: price 12.50 and quantity 2 give "
          // 12.50x  2=   25.00", 20 characters.
          CashDisplay.Line2 = String.Format("{0,7}x{1,3}={2,8}",
            row.RetailPrice.ToString("N2", CashDisplay.NumberFormat),
            row.Qntty.ToString("N0", CashDisplay.NumberFormat),
            row.RetailSum.ToString("N2", CashDisplay.NumberFormat)); 
          // Resets the quantity to 1 for the next scan.
          textBoxQntty.Text = "1";
          rsl = true;
        }
        catch (SqlException sqlException)
        {
          row.RejectChanges();
          MessageBox.Show(this,
            String.Format("{0} ({1}): {2}",
            sqlException.Procedure, sqlException.LineNumber, sqlException.Message),
            Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        catch (Exception ex)
        {
          row.RejectChanges();
          MessageBox.Show(this,
            ex.Message,
            Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
      }
      else
        System.Console.Beep();
      return rsl;
    }

    /// <summary>
    /// After an edit, the quantity is clamped to the party's current stock read from the database,
    /// and a negative value becomes 0; RetailSum is then recomputed. Example: 7 entered, 4 in
    /// stock, price 10.00 gives quantity 4 and sum 40.00. On failure the row's changes are rejected
    /// and false is returned.
    /// </summary>
    protected override Boolean LineUpdate(Int32 rowIndex)
    {
      DataSets.Sales.CashRegisterLinesRow row = sales.CashRegisterLines[rowIndex];

      try
      {
        int qntty = row.Qntty;
        int currency = Party.GetPartyCount(row.PartyId);
        int newqntty = qntty;
              
        if (qntty > currency)
        {
          newqntty = currency;
          row.Qntty = currency;
        }

        if (qntty < 0)
        {
          newqntty = 0;
          row.Qntty = 0;
        }
       
        row.RetailSum = row.Qntty * row.RetailPrice;
        SetCaption();
      }
      catch (SqlException sqlException)
      {
        row.RejectChanges();
        MessageBox.Show(this,
          String.Format("{0} ({1}): {2}",
          sqlException.Procedure, sqlException.LineNumber, sqlException.Message),
          Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
        return false;
      }
      catch (Exception ex)
      {
        row.RejectChanges();
        MessageBox.Show(this,
          ex.Message,
          Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
        return false;
      }
      return true;
    }

    /// <summary>
    /// Refreshes the caption total after a line is deleted. If that throws, the deletion is
    /// rejected.
    /// </summary>
    void CashRegisterLinesRowDeleted(Object sender, GarlaTo.DataSets.Sales.CashRegisterLinesRowChangeEvent e)
    {
      try
      {
        SetCaption();
      }
      catch (SqlException sqlException)
      {
        e.Row.RejectChanges();
        MessageBox.Show(this,
          String.Format("{0} ({1}): {2}",
          sqlException.Procedure, sqlException.LineNumber, sqlException.Message),
          Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
      catch (Exception ex)
      {
        e.Row.RejectChanges();
        MessageBox.Show(this,
          ex.Message,
          Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }

    /// <summary>
    /// Shows newSum1, the total after the whole-check discount, next to the amount paid and the
    /// change.
    /// </summary>
    private void backgroundWorkerShowInfo_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
    {
      CashPayInfo PayInfoForm =  new CashPayInfo();
      PayInfoForm.textBoxSum.Text = newSum1.ToString("N2");
      PayInfoForm.textBoxPaid.Text = paid.ToString("N2");
      PayInfoForm.textBoxChange.Text = change.ToString("N2");
      PayInfoForm.ShowDialog(this);
    }

    private void textBoxBarcode_TextChanged(object sender, EventArgs e)
    {

    }

    private void textBoxName_TextChanged(object sender, EventArgs e)
    {

    }

    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Button btnRefusal;
    private System.Windows.Forms.NumericUpDown numericUpDown1;

    /// <summary>
    /// Records a refusal for the goods named in textBoxName, with the count from numericUpDown1 (1
    /// to 1000), after a Yes/No confirmation. An empty name returns at once, and a name that
    /// GoodsIdFromName cannot resolve returns without saving.
    /// </summary>
    private void button1_Click(object sender, EventArgs e)
    {
      string goods = textBoxName.Text;
      if (string.IsNullOrEmpty(goods))
        return;

      DialogResult res = MessageBox.Show("Сохранить отказ для '" + goods + "'?", "Сохранение отказа", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
      if (res == System.Windows.Forms.DialogResult.Yes)
      {//заполнить
        DataSets.UtilTableAdapters.UtilQueries q = new DataSets.UtilTableAdapters.UtilQueries();
        object obj = q.GoodsIdFromName(goods);
        if (System.Convert.IsDBNull(obj))
          return;

        int goodsId = System.Convert.ToInt32(obj);
        int count = System.Convert.ToInt32(numericUpDown1.Value);
        Data.Refusals.AddRefusal(goodsId, count, string.Empty);
      }
    }

    /// <summary>
    /// Selects the whole name so the next typed text replaces it.
    /// </summary>
    private void textBoxName_DoubleClick(object sender, EventArgs e)
    {
      textBoxName.SelectAll();
    }

    public override void GetChek()
    {

    }

    /// <summary>
    /// Creates the Cash object and returns it through cashOut before anything else. With an empty
    /// grid it returns true without opening a check. Otherwise it checks the recorder, opens a sale
    /// check and creates the database document under the recorder's next document number. A first
    /// pass clamps, discounts and inserts each line; a second pass prints the lines. On any failure
    /// it rolls back, cancels the check and returns false.
    /// </summary>
    Boolean RunSale(ref Cash cashOut, Byte discount, TypePayment payment)
    {
      newSum = 0;
      newSum1 = 0;
      CashDisplay.Clear();
      Cash c = null;
      string s = Settings.Default.DIAptekaConnectionString;
      c = new Cash(s);
      cashOut = c;

      // Card is true only for PAYMENTCARD; any other payment type is written as cash.
      Boolean Card = false;
      if (payment == TypePayment.CASH)
        Card = false;
      if (payment == TypePayment.PAYMENTCARD)
        Card = true;

      if (cashRegisterLines.Rows.Count > 0)
      {
        try
        {
          // A nonzero recorder result code at this point stops the sale before any check is opened
          // or database document is created.
          if (CashRecorder.ResultCode != 0)
          {
            String outMessageErr = "Нельзя пробить чек. Ошибка фескального регистратора\n" + CashRecorder.ResultDescription;
            MessageBox.Show(outMessageErr, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return false;
          }
          CashRecorder.OpenCheck(CheckType.Sale);
          CashRecorder.GetECRStatus();
          // The recorder's next document number becomes the Cash document id and is used in every
          // log entry for this sale.
          Int32 docId = CashRecorder.NextDocNumber;
          c.CashDocId = docId;
          //LOG Создание расходного кассового документа
          DILogInFile.LogCashCreateDoc(DateTime.Now, docId);
          Int32 cashDocId = c.CreateNewDoc2(CashRecorder.Time  ,docId, CashRegisterShiftId , null, 1,Card,null,DateTime.Now, FirstForm.Login);
          DILogInFile.LogDBCreateDoc(c.MD, docId);
          DataSets.SalesTableAdapters.QueriesTableAdapter q = new GarlaTo.DataSets.SalesTableAdapters.QueriesTableAdapter();

          foreach (DataGridViewRow dv in cashRegisterLines.Rows)
          {

            DataRowView rowView = dv.DataBoundItem as DataRowView;
            DataSets.Sales.CashRegisterLinesRow row =
              rowView.Row as DataSets.Sales.CashRegisterLinesRow;

            int currnty = Party.GetPartyCount(row.PartyId);
              
            // Quantity is clamped again to the party's current stock at the moment of sale, and
            // RetailSum with it. A row clamped to zero is skipped by the database insert and by
            // printing.
            if (currnty < row.Qntty)
            {
              row.Qntty = currnty;
              row.RetailSum = row.Qntty * row.RetailPrice;
            }

            decimal partSumm = row.RetailSum;

            newSum1 += partSumm;
            // The discount is a percent rounded per line. Example: two lines of 0.10 at 5% become
            // 0.095 each, which rounds away from zero to 0.10, so newSum is 0.20. newSum1 is
            // discounted once on its 0.20 total, giving 0.19.
            if (discount>0)
            {
              partSumm = partSumm - ((partSumm * discount)/100);
              partSumm = Decimal.Round(partSumm,2, MidpointRounding.AwayFromZero);
            }

            newSum += partSumm;
            // Zero-quantity rows still add to the sums (with 0) but get no database line and no
            // log entry.
            if (row.Qntty > 0)
            {
              //LOG Создание строки расходного кассового документа и списание из партий
              int newLineId = c.InsertNewLine2(cashDocId, row.PartyId, row.Qntty, partSumm, discount, String.Empty, DateTime.Now, FirstForm.Login);
              Int32 prd = (int)q.GoodsFromParty(row.PartyId);
              DILogInFile.LogDBSale(c.MD, docId, row.PartyId, prd, row.Qntty, partSumm);
            }

          }

          if (discount > 0)
          {
            newSum1 = newSum1 - ((newSum1 * discount) / 100);
            newSum1 = Decimal.Round(newSum1, 2, MidpointRounding.AwayFromZero);
          }
          // Prices are printed undiscounted below; the recorder receives the discount for the
          // whole check here.
          CashRecorder.DiscountOnCheck = discount;

          foreach (DataGridViewRow _dv in cashRegisterLines.Rows)
          {
            DataRowView _rowView = _dv.DataBoundItem as DataRowView;
            DataSets.Sales.CashRegisterLinesRow _row = _rowView.Row as DataSets.Sales.CashRegisterLinesRow;
            string cashGood = _row.Name;

            // Names longer than 33 characters are cut to 33 before printing.
            if (cashGood.Length > 33)
            {
              cashGood = cashGood.Substring(0, 33);
            }

            if (_row.Qntty > 0)
            {
              CashRecorder.GetECRStatus();
              if (CashRecorder.ResultCode != 0)
              {
                // While the recorder reports a problem, OK waits again. Cancel cancels the check,
                // cuts it, rolls back the database transaction and returns false.
                while (CashRecorder.WaitForPrinting() != 0)
                {
                  string resultDescription = CashRecorder.ResultDescription;
                  DialogResult dlgRes = MessageBox.Show("Фескальный регистратор в состоянии\n" +
                    resultDescription + "Что бы подождать нажмите \"Ok\", чтобы прервать печать \"Отмена\"",
                    "Предупреждение!", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                  if (dlgRes == System.Windows.Forms.DialogResult.Cancel)
                  {
                    CashRecorder.CancelCheck();
                    //LOG Отмена расходного кассового документа
                    DILogInFile.LogCashCancelDoc(c.MD, c.CashDocId);
                    CashRecorder.CutCheck(CheckCutMode.Partial);
                    //LOG Откат транзакции в БД
                    c.Rollback();
                    MessageBox.Show("Чек аннулирован!", "Информация", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                  }
                }
              }
              
              CashRecorder.Sale(cashGood, _row.Qntty, _row.RetailPrice);
              //LOG Определение кода товара
              Int32 prd = (int)q.GoodsFromParty(_row.PartyId);
              //LOG Продажа товара
              DILogInFile.LogCashSale(c.MD, docId, _row.PartyId, prd, _row.Qntty, _row.RetailSum);
            }
          }
          return true;
        }
        catch (Exception ex)
        {
          if (c != null)
          {
            c.Rollback();
          }
          MessageBox.Show("Невозможно пробить чек!\n"+ex.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
          CashRecorder.CancelCheck();
          DILogInFile.LogCashCancelDoc(c.MD, c.CashDocId);
          return false;
        }
      }
      return true;
    }

    /// <summary>
    /// Starts a new receipt by clearing the display and the lines and enabling editing.
    /// </summary>
    protected override void CreateNewDoc()
    {
      try
      {
        CashDisplay.Clear();
        RefreshDoc();
        EnableControls(true);
      }
      catch (SqlException sqlException)
      {
        MessageBox.Show(this,
          String.Format("{0} ({1}): {2}",
          sqlException.Procedure, sqlException.LineNumber, sqlException.Message),
          Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
      catch (Exception ex)
      {
        MessageBox.Show(this,
          ex.Message,
          Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }

    /// <summary>
    /// Clears the parent's label when another form becomes active; SetCaption sets it again on the
    /// next change.
    /// </summary>
    private void CashReceipt_Deactivate(object sender, EventArgs e)
    {
      {
        FirstForm fi = MdiParent as FirstForm;
        if (fi != null)
        {
          fi.lblMessage.Text = String.Empty;
        }
      }
    }
    
    /// <summary>
    /// After an OK confirmation, opens CashDisgather modally for the searched goods row.
    /// </summary>
    protected override void DivGood(DataSets.Sales.GoodsSearchRow row)
    {
      DialogResult result= MessageBox.Show("Разукомплектовать товар "+row.Name+"?","Разукомплектование товара", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
      if (result != DialogResult.OK)
      {
        return;
      }
      GarlaTo.Stock.CashDisgather disgather = new Stock.CashDisgather(row);
      disgather.ShowDialog();
      if (disgather!=null)
      disgather.Close();
    }

    /// <summary>
    /// Enter in the quantity box adds the searched goods as a line.
    /// </summary>
    private void textBoxQntty_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == System.Windows.Forms.Keys.Return)
      {
        LineInsert();
      }
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Besides layout, this wires the Load, FormClosed and Deactivate handlers, Enter in the
    /// quantity box, the refusal button and the worker's completion handler. It also sets the title
    /// format that SetCaption fills and limits the refusal count to 1 to 1000.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CashReceipt));
      this.newCashRegisterDocBindingSource = new System.Windows.Forms.BindingSource(this.components);
      this.newCashRegisterDocTableAdapter = new GarlaTo.DataSets.SalesTableAdapters.NewCashRegisterDocTableAdapter();
      this.backgroundWorkerShowInfo = new System.ComponentModel.BackgroundWorker();
      this.label1 = new System.Windows.Forms.Label();
      this.btnRefusal = new System.Windows.Forms.Button();
      this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
      this.panelSearch.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.sales)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.cashRegisterLinesBindingSource)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.goodsSearchBindingSource)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.newCashRegisterDocBindingSource)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
      this.SuspendLayout();
      // 
      // panelSearch
      // 
      this.panelSearch.Controls.Add(this.numericUpDown1);
      this.panelSearch.Controls.Add(this.label1);
      this.panelSearch.Controls.Add(this.btnRefusal);
      this.panelSearch.Size = new System.Drawing.Size(1028, 225);
      this.panelSearch.Controls.SetChildIndex(this.btnRefusal, 0);
      this.panelSearch.Controls.SetChildIndex(this.label1, 0);
      this.panelSearch.Controls.SetChildIndex(this.numericUpDown1, 0);
      this.panelSearch.Controls.SetChildIndex(this.labelName, 0);
      this.panelSearch.Controls.SetChildIndex(this.labelBarcode, 0);
      this.panelSearch.Controls.SetChildIndex(this.labelQntty, 0);
      this.panelSearch.Controls.SetChildIndex(this.textBoxQntty, 0);
      this.panelSearch.Controls.SetChildIndex(this.textBoxBarcode, 0);
      this.panelSearch.Controls.SetChildIndex(this.textBoxName, 0);
      // 
      // splitter
      // 
      this.splitter.Size = new System.Drawing.Size(1028, 6);
      // 
      // textBoxName
      // 
      this.textBoxName.Margin = new System.Windows.Forms.Padding(10, 12, 10, 12);
      this.textBoxName.DoubleClick += new System.EventHandler(this.textBoxName_DoubleClick);
      this.textBoxName.TextChanged += new System.EventHandler(this.textBoxName_TextChanged);
      // 
      // textBoxBarcode
      // 
      this.textBoxBarcode.Margin = new System.Windows.Forms.Padding(10, 12, 10, 12);
      this.textBoxBarcode.TextChanged += new System.EventHandler(this.textBoxBarcode_TextChanged);
      // 
      // textBoxQntty
      // 
      this.textBoxQntty.Margin = new System.Windows.Forms.Padding(10, 12, 10, 12);
      this.textBoxQntty.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxQntty_KeyDown);
      // 
      // newCashRegisterDocTableAdapter
      // 
      this.newCashRegisterDocTableAdapter.ClearBeforeFill = true;
      // 
      // backgroundWorkerShowInfo
      // 
      this.backgroundWorkerShowInfo.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerShowInfo_RunWorkerCompleted);
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(865, 15);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(73, 26);
      this.label1.TabIndex = 7;
      this.label1.Text = "Отказ";
      // 
      // btnRefusal
      // 
      this.btnRefusal.Image = ((System.Drawing.Image)(resources.GetObject("btnRefusal.Image")));
      this.btnRefusal.Location = new System.Drawing.Point(977, 45);
      this.btnRefusal.Name = "btnRefusal";
      this.btnRefusal.Size = new System.Drawing.Size(39, 32);
      this.btnRefusal.TabIndex = 9;
      this.btnRefusal.UseVisualStyleBackColor = true;
      this.btnRefusal.Click += new System.EventHandler(this.button1_Click);
      // 
      // numericUpDown1
      // 
      this.numericUpDown1.Location = new System.Drawing.Point(870, 46);
      this.numericUpDown1.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
      this.numericUpDown1.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.numericUpDown1.Name = "numericUpDown1";
      this.numericUpDown1.Size = new System.Drawing.Size(101, 32);
      this.numericUpDown1.TabIndex = 10;
      this.numericUpDown1.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
      // 
      // CashReceipt
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(12F, 25F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(1028, 753);
      this.Margin = new System.Windows.Forms.Padding(10, 12, 10, 12);
      this.MinimumSize = new System.Drawing.Size(1022, 766);
      this.Name = "CashReceipt";
      this.Text = "{0} чек {1} на сумму {2}";
      this.Deactivate += new System.EventHandler(this.CashReceipt_Deactivate);
      this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CashReceipt_FormClosed);
      this.Load += new System.EventHandler(this.CashReceipt_Load);
      this.panelSearch.ResumeLayout(false);
      this.panelSearch.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.sales)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.cashRegisterLinesBindingSource)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.goodsSearchBindingSource)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.newCashRegisterDocBindingSource)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    private System.Windows.Forms.BindingSource newCashRegisterDocBindingSource;
    private DataSets.SalesTableAdapters.NewCashRegisterDocTableAdapter newCashRegisterDocTableAdapter;
    private System.ComponentModel.BackgroundWorker backgroundWorkerShowInfo;

  }
}
