/*
 * Edits the order for one requisition. A goods grid is bound to OrderM, and a grid below it shows
 * the current goods' supplier offers through the OrderM_OrderS relation. Refresh reloads every
 * table and then calls SetFilter, which narrows the goods by filter mode, stock and chosen
 * suppliers and rebuilds the department-specific OrderR expression. The demand calculation runs
 * the stored procedure dbo.CalcZakaz, copies its rounded figures into OrderM.NeedQntty, and
 * unlocks the two allocation buttons; these split each goods' quantity over its offers from the
 * cheapest up. Department and note controls are bound to requisitionsRow, so every save, filter
 * and close first ends the current edit on that row's binding.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Globalization;
using GarlaTo.DataSets;
using GarlaTo.Util;
using System.Xml;


namespace GarlaTo.ReceptionGoods
{
    public partial class Order : GarlaTo.SwordfishControls.ThreeGridForm
    {
        #region Фильтр

        /// <summary>
        /// Starts on Supplied, so the first SetFilter shows only goods that have at least one offer
        /// in OrderS.
        /// </summary>
        private FilterMode filterMode = FilterMode.Supplied;
        /// <summary>
        /// When true, SetFilter also keeps only goods with a positive rest or need, except in
        /// Ordered mode.
        /// </summary>
        private bool inStock = false;
        /// <summary>
        /// Supplier ids chosen in OrderFilter; a 0 in the list means no supplier restriction, and
        /// the constructor seeds it that way.
        /// </summary>
        private List<int> filterSupplierIds = new List<int>();

        #endregion

        #region Заказ агрегированных

        /// <summary>
        /// Minimum share of the target quantity, in percent, that one offer must cover in the
        /// aggregated allocation; read and written by LoadParams and SaveParams.
        /// </summary>
        private int AggregativeMinPercent = 50;

        #endregion

        #region Заказ не агрегированных

        /// <summary>
        /// Percent threshold for the non-aggregated allocation, kept and persisted separately from
        /// the aggregated one.
        /// </summary>
        private int NonAggregativeMinPercent = 50;
        #endregion

        /// <summary>
        /// Passes null orders, so requisitionsRow stays null and docId, docNumber and docDate fall
        /// back to their defaults.
        /// </summary>
        public Order()
            : this(null)
        {
        }

        private System.ComponentModel.IContainer components = null;

        private System.Data.DataTable orderLines = new System.Data.DataTable("OrderLines");

        /// <summary>
        /// The requisition being edited, taken from the Tag of the parent's selected tree node; the
        /// combo, the note box and every BindingContext lookup in this form target it.
        /// </summary>
        private waybillsData.RequisitionsRow requisitionsRow = null;

        /// <summary>
        /// Parent window that supplies the selected tree node and the requisitions table adapter
        /// used in Order_Load.
        /// </summary>
        private Orders orders;

        // шаблон заголовка формы
        private readonly string textFormat;

        // признак обновления
        private bool refreshing = false;

        // признак изменения ячейки
        private bool cellValueChanged = false;

        // таблица адаптера для расчёта потребности
        private SqlDataAdapter calcOrderDataAdapter = null;

        /// <summary>
        /// Backing field for OrderCalculated; always assign through the property so the buttons and
        /// NeedQntty stay in step.
        /// </summary>
        private bool orderCalculated = false;

        /// <summary>
        /// Backing field for Aggregative, which holds the last choice made in the CalcOrder dialog.
        /// </summary>
        private bool aggregative = false;

        // строчки для фильтров
        private StringBuilder filterM = new StringBuilder();
        // строчки для фильтров
        private StringBuilder filterS = new StringBuilder();

        /// <summary>
        /// Reused buffer for the GoodsId filter that the aggregated allocation builds for each
        /// goods row.
        /// </summary>
        private StringBuilder orderSFilter = new StringBuilder();

        /// <summary>
        /// The order of steps matters: InitializeComponent builds the grids and bindings, and the
        /// Mono workarounds below must follow it.
        /// </summary>
        public Order(Orders orders)
        {
            InitializeComponent();
            // Mono empties a relation DataMember given before its DataSource in InitializeComponent,
            // and the offers then list the goods. SetFilter reads the relation's name from it.
            orderMOrderSBindingSource.DataMember = "OrderM_OrderS";
            // Mono's offers grid keeps the old offer's row when other goods are chosen, and ends the
            // program when the new goods have fewer offers. The offers go back to the first before
            // the list is rebuilt.
            orderMBindingSource.CurrentChanged += delegate { orderMOrderSBindingSource.Position = 0; };

            // Keeps the designer caption, which has two placeholders for the number and the date,
            // so SetCaption can format it again at any time.
            textFormat = this.Text;
            // The auto-search overlay stays hidden until SearchRow finds a match.
            textBoxAutoSearch.Hide();
            // Field initializers have already run, so with the default delay of 2 the interval is
            // 2 × 1000 = 2000 ms.
            timerAutoSearch.Interval = autoSearchDelay * 1000;

            // Seeds the list with 0, so SetFilter starts with no supplier restriction.
            filterSupplierIds.Add(0);

            this.orders = orders;

            // Leaves requisitionsRow null when there is no parent or no selected node; the Tag
            // must hold a RequisitionsRow, or the cast throws.
            if (orders != null &&
                orders.treeView.SelectedNode != null)
                requisitionsRow =
                    (waybillsData.RequisitionsRow)orders.treeView.SelectedNode.Tag;
        }

        private void SetCaption()
        {
            // For example, requisition number 15 dated in March gives the caption with 15 and the
            // short date in place of {0} and {1}.
            this.Text = String.Format(textFormat, docNumber, docDate);
        }

        private void Order_Load(object sender, EventArgs e)
        {
            // Hands the requisition row and the three adapters to the dataset before the first
            // fill, so that SaveOrder can work with them later.
            waybillsData.InitOrder(requisitionsRow, orders.requisitionsTableAdapter,
                _ordersTableAdapter, orderLinesTableAdapter);

            // Runs the full reload first, so the grids, the departments list and the filter exist
            // before the controls below are bound.
            toolStripButtonRefresh_Click(toolStripButtonRefresh, EventArgs.Empty);
            // Mono binds the offers grid's columns when the grid is created, before any goods row
            // gives the offers list its columns; they are bound again now that the rows are there.
            slaveGridView.DataSource = null;
            slaveGridView.DataSource = orderMOrderSBindingSource;

            // DataSource, DisplayMember and ValueMember are set before the SelectedValue binding,
            // so the bound ShiftDepartmentId is matched against the Id values.
            toolStripComboBoxDepartment.ComboBox.DataSource = departmentsBindingSource;
            toolStripComboBoxDepartment.ComboBox.DisplayMember = "Name";
            toolStripComboBoxDepartment.ComboBox.ValueMember = "Id";
            toolStripComboBoxDepartment.ComboBox.FormattingEnabled = true;
            // Two-way binding: choosing a department writes ShiftDepartmentId into the requisition
            // row once the edit is ended.
            toolStripComboBoxDepartment.ComboBox.DataBindings.Add("SelectedValue",
                requisitionsRow, "ShiftDepartmentId");
            // Hooked only after the binding exists, so filling the combo here does not reset the
            // calculation.
            toolStripComboBoxDepartment.ComboBox.SelectedIndexChanged += new EventHandler(
                ComboBox_SelectedIndexChanged);

            toolStripTextBoxNote.TextBox.DataBindings.Add("Text", requisitionsRow, "Note");

            // Both allocation buttons wait for a successful demand calculation; the
            // OrderCalculated and Aggregative setters enable them again.
            toolStripButtonAggregative.Enabled = false;
            toolStripButtonNonAggregative.Enabled = false;

            SetCaption();
            // Shows the counts and sums for the filter that the refresh applied.
            UpdateStatusStrip();
        }

        private void ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignores changes raised while Refresh refills Departments, and the passing states in
            // which SelectedValue is not yet an int.
            if (!refreshing && toolStripComboBoxDepartment.ComboBox.SelectedValue is int)
            {
                // A department change makes the calculated needs stale, so the setter clears
                // NeedQntty on every goods row and disables the allocation buttons.
                OrderCalculated = false;
                // Rebuilds the OrderR expression for the new department and applies the goods
                // filter again.
                SetFilter();
            }
        }

        private void slaveGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Acts only on cells of data-bound rows; the flag stops a second entry when EndEdit or
            // the cell reassignment below raises this event again.
            if (!cellValueChanged && slaveGridView.CurrentCell != null &&
                slaveGridView.CurrentCell.OwningRow.DataBoundItem is DataRowView)
            {
                // Set before EndEdit so the nested CellValueChanged calls return at once; it is
                // cleared at the end of the block.
                cellValueChanged = true;
                int colIndex = slaveGridView.CurrentCell.ColumnIndex;
                // Commits the edited offer row to OrderS, so the sum columns and the status totals
                // see the new quantity.
                orderMOrderSBindingSource.EndEdit();
                // Puts the current cell back on the same column of the edited row after the
                // commit.
                slaveGridView.CurrentCell =
                    slaveGridView.CurrentCell.OwningRow.Cells[colIndex];
                UpdateStatusStrip();

                cellValueChanged = false;
            }
        }

        private void slaveGridView_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            // Under Mono the value written next changes the goods' sums, and the offers list is
            // rebuilt while the grid is still moving its current cell, which ends the program. The
            // goods list holds its events until the grid is done, then shows the changes at once.
            orderMBindingSource.RaiseListChangedEvents = false;
            // BeginInvoke posts the delegate to the message queue, so it runs after the grid
            // finishes its current-cell change; ResetBindings(false) then refreshes values only,
            // without rebuilding the columns.
            BeginInvoke(new MethodInvoker(delegate
            {
                orderMBindingSource.RaiseListChangedEvents = true;
                orderMBindingSource.ResetBindings(false);
            }));
        }

        #region toolStripButtonRefresh

        /// <summary>
        /// Id of the requisition used as the parameter of the OrderS, Orders and OrderLines fills;
        /// 0 when there is no requisition.
        /// </summary>
        private int docId
        {
            get { return requisitionsRow != null ? requisitionsRow.Id : 0; }
        }

        /// <summary>
        /// Number shown in the caption, or the resource text for undefined when there is no
        /// requisition.
        /// </summary>
        private string docNumber
        {
            get
            {
                return requisitionsRow != null ? requisitionsRow.DocNumber :
                    Properties.Resources.strUndefined;
            }
        }

        private string docDate
        {
            get
            {
                // "d" is the short date pattern of the current culture.
                return requisitionsRow != null ? requisitionsRow.DocDate.ToString("d") :
                    Properties.Resources.strUndefined;
            }
        }

        /// <summary>
        /// Reloads every table for the requisition, then filters. The refreshing flag keeps the
        /// department combo handler quiet the whole time.
        /// </summary>
        private void toolStripButtonRefresh_Click(object sender, EventArgs e)
        {
            refreshing = true;

            try
            {
                // Read once, so all three requisition-scoped fills use the same id.
                int requisitionId = docId;

                // Binding to the requisition row is suspended during the refill, so the combo's
                // passing selection is not written into ShiftDepartmentId. Resuming does not put the
                // row's values back into the controls under Mono, so they are read again.
                BindingManagerBase bindingOrderM =
                    BindingContext[requisitionsRow];
                if (bindingOrderM != null) bindingOrderM.SuspendBinding();
                try
                {
                    // With ClearBeforeFill set, refilling Departments briefly empties the combo's
                    // list; this is what the suspended binding guards against.
                    departmentsTableAdapter.Fill(waybillsData.Departments);
                }
                finally
                {
                    if (bindingOrderM != null)
                    {
                        bindingOrderM.ResumeBinding();
                        // ReadValue copies ShiftDepartmentId and Note from the row back into the
                        // combo and the note box.
                        foreach (Binding binding in bindingOrderM.Bindings) binding.ReadValue();
                    }
                }

                // Constraints stay off while the related tables are filled one after another;
                // switching them back on checks them all at once and throws ConstraintException if
                // any relation is broken, which the general catch reports.
                waybillsData.EnforceConstraints = false;
                try
                {
                    // при вычислении RestQntty используется OrderQntty, если не сбросить OrderQntty
                    // то расчёт будет неправильным - для дочек значения будут вычислены от исходной
                    // потребности, а не от более актуальной. При отключении дочерних значение стало
                    // отображаться корректно.
                    string saveRestQnttyExpression = waybillsData.OrderM.RestQnttyColumn.Expression;
                    // Every expression is saved before it is cleared, so the finally block can
                    // restore each one exactly.
                    string saveOrderQnttyExpression = waybillsData.OrderM.OrderQnttyColumn.Expression;
                    string saveOrderSumExpression = waybillsData.OrderM.OrderSumColumn.Expression;
                    string saveChildrenCountExpression = waybillsData.OrderM.ChildrenCountColumn.Expression;

                    // With the expression columns cleared, the fill loads OrderM without computing
                    // RestQntty, OrderQntty, OrderSum or ChildrenCount from the child rows.
                    waybillsData.OrderM.RestQnttyColumn.Expression = null;
                    waybillsData.OrderM.OrderQnttyColumn.Expression = null;
                    waybillsData.OrderM.OrderSumColumn.Expression = null;
                    waybillsData.OrderM.ChildrenCountColumn.Expression = null;
                    try
                    {
                        // Runs inside try, so the expressions are put back even when the fill
                        // throws.
                        orderMTableAdapter.Fill(waybillsData.OrderM);
                    }
                    finally
                    {
                        // Restoring the expressions makes the four columns compute again from the
                        // child rows.
                        waybillsData.OrderM.RestQnttyColumn.Expression = saveRestQnttyExpression;
                        waybillsData.OrderM.OrderQnttyColumn.Expression = saveOrderQnttyExpression;
                        waybillsData.OrderM.OrderSumColumn.Expression = saveOrderSumExpression;
                        waybillsData.OrderM.ChildrenCountColumn.Expression = saveChildrenCountExpression;
                    }

                    // Filled for the whole table with no requisition id; SetFilter later picks out
                    // the current department's rest through DepartmentQntty.
                    orderRTableAdapter.Fill(waybillsData.OrderR);

                    // Offers for this requisition; with a docId of 0 the procedure gets 0 as its
                    // requisition id.
                    orderSTableAdapter.Fill(waybillsData.OrderS, requisitionId);

                    _ordersTableAdapter.Fill(waybillsData.Orders, requisitionId);
                    orderLinesTableAdapter.Fill(waybillsData.OrderLines, requisitionId);
                }
                finally
                {
                    waybillsData.EnforceConstraints = true;
                }

                // Runs only when the fills succeed, because an exception jumps straight to the
                // catch blocks.
                SetFilter();
            }
            catch (SqlException exception)
            {
                // SQL errors show the procedure name and line, so a failing stored procedure can
                // be found; other errors show only their message.
                MessageBox.Show(this, String.Format("{0} ({1}): {2}",
                    exception.Procedure, exception.LineNumber, exception.Message),
                    Properties.Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception exception)
            {
                MessageBox.Show(this, exception.Message,
                    Properties.Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // Cleared after the catch blocks, since both of them handle the error and fall through
            // to this line.
            refreshing = false;
        }
        #endregion

        #region toolStripButtonSave

        /// <summary>
        /// Errors from saving are shown and swallowed, so callers such as Order_FormClosing must
        /// check the row states afterwards to learn whether the save worked.
        /// </summary>
        private void toolStripButtonSave_Click(object sender, EventArgs e)
        {
            try
            {
                // для сохранения заказа выбранный департамент должен быть сохранён в п/з

                BindingManagerBase bindingOrderM =
                    BindingContext[requisitionsRow];
                // Pushes the pending combo and note values into requisitionsRow, so SaveOrder
                // writes the chosen department and note.
                if (bindingOrderM != null) bindingOrderM.EndCurrentEdit();

                waybillsData.SaveOrder();
            }
            catch (SqlException exception)
            {
                MessageBox.Show(this, String.Format("{0} ({1}): {2}",
                    exception.Procedure, exception.LineNumber, exception.Message),
                    Properties.Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception exception)
            {
                MessageBox.Show(this, exception.Message,
                    Properties.Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

        #region toolStripButtonCalcOrder

        private bool OrderCalculated
        {
            get { return orderCalculated; }
            // Every assignment, true or false, also wipes NeedQntty on every goods row, so a
            // caller that wants needs must fill them after setting this to true.
            set
            {
                orderCalculated = value;

                // The aggregated button needs both a calculation and the aggregated option; the
                // non-aggregated one needs only a calculation.
                toolStripButtonAggregative.Enabled = OrderCalculated && Aggregative;
                toolStripButtonNonAggregative.Enabled = OrderCalculated;

                // Clears the previous calculation's figures so that stale needs are not allocated.
                for (int i = 0, count = waybillsData.OrderM.Count; i < count; i++)
                    waybillsData.OrderM[i][waybillsData.OrderM.NeedQnttyColumn] = DBNull.Value;
            }
        }

        private bool Aggregative
        {
            get { return aggregative; }
            // Only updates the buttons; unlike OrderCalculated it leaves NeedQntty alone.
            set
            {
                aggregative = value;

                toolStripButtonAggregative.Enabled = OrderCalculated && Aggregative;
                toolStripButtonNonAggregative.Enabled = OrderCalculated;
            }
        }

        /// <summary>
        /// Runs the demand calculation for the requisition's department with the dialog's
        /// parameters and writes each goods row's rounded need into NeedQntty.
        /// </summary>
        private void toolStripButtonCalcOrder_Click(object sender, EventArgs e)
        {
            // The dialog starts with the last aggregated choice.
            CalcOrder calcOrder = new CalcOrder();
            calcOrder.Aggregative = Aggregative;

            if (calcOrder.ShowDialog(this) == DialogResult.OK)
            {
                // Read before the procedure runs; the same id then both selects the department in
                // the procedure and keys the OrderDetail lookup below.
                int departmentId = requisitionsRow.ShiftDepartmentId;

                Aggregative = calcOrder.Aggregative;

                // The adapter and its parameter list are built once and reused; later runs only
                // set the values again.
                if (calcOrderDataAdapter == null)
                {
                    // Uses the same connection as the Orders adapter.
                    calcOrderDataAdapter = new SqlDataAdapter(
                        new SqlCommand("dbo.CalcZakaz"));
                    calcOrderDataAdapter.SelectCommand.CommandType =
                        CommandType.StoredProcedure;
                    calcOrderDataAdapter.SelectCommand.Connection = _ordersTableAdapter.Connection;
                    // A timeout of 0 lets the command run as long as it needs.
                    calcOrderDataAdapter.SelectCommand.CommandTimeout = 0; // без ограничений
                    // The procedure's return value is taken into its own parameter; the shown code
                    // does not read it.
                    calcOrderDataAdapter.SelectCommand.Parameters.Add("@RETURN_VALUE",
                        SqlDbType.Int).Direction = ParameterDirection.ReturnValue;
                    calcOrderDataAdapter.SelectCommand.Parameters.Add("@DepartmentId",
                        SqlDbType.Int);
                    calcOrderDataAdapter.SelectCommand.Parameters.Add("@PeriodBegin",
                        SqlDbType.SmallDateTime);
                    calcOrderDataAdapter.SelectCommand.Parameters.Add("@PeriodEnd",
                        SqlDbType.SmallDateTime);
                    calcOrderDataAdapter.SelectCommand.Parameters.Add("@ForDaysPeek",
                        SqlDbType.Int);
                    calcOrderDataAdapter.SelectCommand.Parameters.Add("@PeekCoeff",
                        SqlDbType.Int);
                    calcOrderDataAdapter.SelectCommand.Parameters.Add("@UseThirdCategory",
                        SqlDbType.Bit);
                    calcOrderDataAdapter.SelectCommand.Parameters.Add("@StoreCoef",
                        SqlDbType.Real);
                    calcOrderDataAdapter.SelectCommand.Parameters.Add("@IputCost",
                        SqlDbType.Real);
                    calcOrderDataAdapter.SelectCommand.Parameters.Add(
                        "@PriceForRound", SqlDbType.Real);
                    // The three InputOutput parameters are set to DBNull before each run; their
                    // returned values are not read here.
                    calcOrderDataAdapter.SelectCommand.Parameters.Add(
                        "@DaySaleSum", SqlDbType.Decimal).Direction = ParameterDirection.InputOutput;
                    calcOrderDataAdapter.SelectCommand.Parameters.Add(
                        "@UslStockDays", SqlDbType.Real).Direction = ParameterDirection.InputOutput;
                    calcOrderDataAdapter.SelectCommand.Parameters.Add(
                        "@PeekStockDays", SqlDbType.Real).Direction = ParameterDirection.InputOutput;
                    calcOrderDataAdapter.SelectCommand.Parameters.Add(
                        "@WithAggregate", SqlDbType.Bit);
                }

                // Values are set on every run, because the cached adapter keeps the previous run's
                // values.
                calcOrderDataAdapter.SelectCommand.Parameters["@DepartmentId"].Value = departmentId;
                calcOrderDataAdapter.SelectCommand.Parameters["@PeriodBegin"].Value =
                    calcOrder.PeriodBegin;
                calcOrderDataAdapter.SelectCommand.Parameters["@PeriodEnd"].Value =
                    calcOrder.PeriodEnd;
                calcOrderDataAdapter.SelectCommand.Parameters["@ForDaysPeek"].Value =
                    calcOrder.ForDaysPeek;
                calcOrderDataAdapter.SelectCommand.Parameters["@PeekCoeff"].Value =
                    calcOrder.PeekCoeff;
                calcOrderDataAdapter.SelectCommand.Parameters["@UseThirdCategory"].Value =
                    calcOrder.UseThirdCategory;
                calcOrderDataAdapter.SelectCommand.Parameters["@StoreCoef"].Value =
                    calcOrder.StoreCoef;
                calcOrderDataAdapter.SelectCommand.Parameters["@IputCost"].Value =
                    calcOrder.IputCost;
                calcOrderDataAdapter.SelectCommand.Parameters["@PriceForRound"].Value =
                    calcOrder.PriceForRound;
                calcOrderDataAdapter.SelectCommand.Parameters["@DaySaleSum"].Value = DBNull.Value;
                calcOrderDataAdapter.SelectCommand.Parameters["@UslStockDays"].Value = DBNull.Value;
                calcOrderDataAdapter.SelectCommand.Parameters["@PeekStockDays"].Value = DBNull.Value;
                // Passes the dialog's choice, which matches the Aggregative value stored above.
                calcOrderDataAdapter.SelectCommand.Parameters["@WithAggregate"].Value =
                    calcOrder.Aggregative;

                // Disables the buttons and clears NeedQntty before the run, so a failed run leaves
                // no needs behind.
                OrderCalculated = false;
                try
                {
                    // The plain adapter does not clear OrderDetail, so it is cleared here first.
                    // The lookup below keys on departmentId to pick only the current
                    // department's figures.
                    waybillsData.OrderDetail.Clear();
                    // Loads the procedure's result rows into OrderDetail.
                    calcOrderDataAdapter.Fill(waybillsData.OrderDetail);
                    // Set before the copy loop below, because the setter wipes NeedQntty again.
                    OrderCalculated = true;
                }
                catch (SqlException exception)
                {
                    MessageBox.Show(this, String.Format("{0} ({1}): {2}",
                        exception.Procedure, exception.LineNumber, exception.Message),
                        Properties.Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                catch (Exception exception)
                {
                    MessageBox.Show(this, exception.Message,
                        Properties.Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                // Runs even when the fill failed; then each lookup searches whatever rows
                // OrderDetail holds.
                for (int i = 0, count = waybillsData.OrderM.Count; i < count; i++)
                {
                    waybillsData.OrderMRow row = waybillsData.OrderM[i];

                    // Значение потребности скрывается в назначении - другого способа связать record
                    // из Orders(Act) и OrderDetail(View) я не придумал. Однако.
                    waybillsData.OrderDetailRow rowd = waybillsData.OrderDetail.FindByDepartmentIdGoodsId(departmentId,
                        row.Id);
                    // Goods with no result row for this department get DBNull; for department 5
                    // and goods 120 the value comes from the OrderDetail row with the key (5,
                    // 120).
                    row[waybillsData.OrderM.NeedQnttyColumn] =
                        rowd != null ? rowd[waybillsData.OrderDetail.ZURoundedColumn] : DBNull.Value;
                }
            }
        }
        #endregion

        #region Order_FormClosing

        /// <summary>
        /// Checks for unsaved work in the requisition and its order lines and asks whether to save,
        /// discard or stay.
        /// </summary>
        private void Order_FormClosing(object sender, FormClosingEventArgs e)
        {
            BindingManagerBase bindingOrderM =
                BindingContext[requisitionsRow];
            if (bindingOrderM != null) bindingOrderM.EndCurrentEdit();

            // The order lines are dirty if any row is modified, deleted or added; Select with a
            // DataViewRowState returns only rows in that state.
            if (requisitionsRow.RowState != DataRowState.Unchanged ||
                waybillsData.OrderLines.Select(null, null, DataViewRowState.ModifiedCurrent).Length > 0 ||
                waybillsData.OrderLines.Select(null, null, DataViewRowState.Deleted).Length > 0 ||
                waybillsData.OrderLines.Select(null, null, DataViewRowState.Added).Length > 0)
            {
                // The default button is Yes, so Enter saves.
                switch (MessageBox.Show(this, Properties.Resources.strOrderIsChanged,
                    Properties.Resources.strConfirmation,
                    MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1))
                {
                    case DialogResult.Yes:
                        // Save shows its own errors and does not throw, so success is judged by
                        // checking the row states again just below.
                        toolStripButtonSave_Click(toolStripButtonSave, EventArgs.Empty);

                        if (requisitionsRow.RowState != DataRowState.Unchanged ||
                            waybillsData.OrderLines.Select(null, null, DataViewRowState.ModifiedCurrent).Length > 0 ||
                            waybillsData.OrderLines.Select(null, null, DataViewRowState.Deleted).Length > 0 ||
                            waybillsData.OrderLines.Select(null, null, DataViewRowState.Added).Length > 0)
                        {
                            // Closing is cancelled when the save left anything dirty, so unsaved
                            // work is not lost silently.
                            e.Cancel = true;
                        }

                        break;
                    case DialogResult.No:
                        // Rolls back only the requisition row's pending changes before the form
                        // closes.
                        requisitionsRow.RejectChanges();
                        break;
                    case DialogResult.Cancel:
                        e.Cancel = true;
                        break;
                }
            }
        }
        #endregion

        #region Фильтр

        /// <summary>
        /// Builds and applies the goods filter from filterMode, inStock and filterSupplierIds,
        /// resets the supplier indicator expression on OrderS, and points the OrderR department
        /// column at the current department.
        /// </summary>
        private void SetFilter()
        {
            // применение этого фильтра без EndEdit генерит DeletedRowInaccessibleException

            BindingManagerBase bindingOrderM =
                BindingContext[requisitionsRow];
            if (bindingOrderM != null) bindingOrderM.EndCurrentEdit();

            // filterM is a shared buffer, so it is emptied before each rebuild.
            filterM.Length = 0;

            // The column names come from the typed columns. Supplied keeps goods with
            // ChildrenCount>0, NotSupplied keeps ChildrenCount=0, and Ordered keeps OrderQntty>0.
            switch (filterMode)
            {
                case FilterMode.NotSupplied:
                    filterM.AppendFormat("{0}=0", waybillsData.OrderM.ChildrenCountColumn.ColumnName);
                    break;
                case FilterMode.Supplied:
                    filterM.AppendFormat("{0}>0", waybillsData.OrderM.ChildrenCountColumn.ColumnName);
                    break;
                case FilterMode.Ordered:
                    filterM.AppendFormat("{0}>0",
                        waybillsData.OrderM.OrderQnttyColumn.ColumnName);
                    break;
            }

            // In Supplied mode with inStock this adds, for example, " and (RestQntty>0 or
            // NeedQntty>0)".
            if (filterMode != FilterMode.Ordered && inStock)
                filterM.AppendFormat(" and ({0}>0 or {1}>0)",
                    waybillsData.OrderM.RestQnttyColumn.ColumnName,
                    waybillsData.OrderM.NeedQnttyColumn.ColumnName);

            // The supplier restriction applies only when some supplier was chosen, meaning the
            // list has no 0, and the mode is not NotSupplied.
            if (filterMode != FilterMode.NotSupplied && !filterSupplierIds.Contains(0))
            {
                // The relation is found by the binding source's DataMember, which the constructor
                // sets to OrderM_OrderS.
                DataRelation relation =
                    waybillsData.Relations[orderMOrderSBindingSource.DataMember];

                // Keeps goods whose offers have a positive SupplierIndicator sum; only offers from
                // the chosen suppliers add to it.
                filterM.AppendFormat(" and sum(Child({0}).{1})>0",
                    relation.RelationName,
                    waybillsData.OrderS.SupplierIndicatorColumn.ColumnName);

                // filterS is reused, so it is emptied first. Each id is written with a leading
                // comma.
                filterS.Length = 0;
                filterS.AppendFormat("iif({0} in (",
                    waybillsData.OrderS.SupplierIdColumn.ColumnName);
                for (int i = 0, count = filterSupplierIds.Count; i < count; i++)
                {
                    filterS.Append(',');
                    filterS.Append(filterSupplierIds[i]);
                }
                filterS.AppendFormat("), {0}, 0)",
                    waybillsData.OrderS.SupplierIdColumn.ColumnName);
                // For ids 3 and 7 the text "iif(SupplierId in (,3,7), SupplierId, 0)" becomes
                // "iif(SupplierId in (3,7), SupplierId, 0)": chosen suppliers keep their id, all
                // others count 0.
                filterS.Replace("(,", "(");

                // Otherwise the indicator just copies SupplierId, so every offer counts.
                waybillsData.OrderS.SupplierIndicatorColumn.Expression = filterS.ToString();
            }
            else
                waybillsData.OrderS.SupplierIndicatorColumn.Expression =
                    waybillsData.OrderS.SupplierIdColumn.ColumnName;

            string filterMString = filterM.ToString();

            // вроде решение, если в фильтре ничего не поменялось, то и не переприменяем его
            if (filterMString.Equals(orderMBindingSource.Filter))
                filterMString += " "; // лучше уж тогда так это будто что-то изменилось

            // For department 5 this gives "iif(DepartmentId=5, RestQntty, null)", so
            // DepartmentQntty holds the rest only for rows of the requisition's department.
            waybillsData.OrderR.DepartmentQnttyColumn.Expression =
                String.Format("iif({0}={1}, {2}, null)",
                waybillsData.OrderR.DepartmentIdColumn.ColumnName,
                requisitionsRow.ShiftDepartmentId,
                waybillsData.OrderR.RestQnttyColumn.ColumnName);

            // Set after the OrderR expression, so rows are filtered against the new department's
            // values.
            orderMBindingSource.Filter = filterMString;

            // The counts change with the filter, so the status strip is updated.
            UpdateStatusStrip();
        }

        private void toolStripButtonFilter_Click(object sender, EventArgs e)
        {
            // The dialog gets the same list object, so the supplier ids it leaves behind are the
            // ones SetFilter reads.
            OrderFilter filter = new OrderFilter(filterSupplierIds);
            filter.FilterMode = filterMode;
            filter.InStock = inStock;
            // On Cancel the mode and stock flag stay as they were, and no filter is applied.
            if (filter.ShowDialog(this) == DialogResult.OK)
            {
                filterMode = filter.FilterMode;
                inStock = filter.InStock;
                SetFilter();
            }
        }
        #endregion

        #region Заказ агрегированных

        /// <summary>
        /// Splits each aggregated goods' quantity over the offers of that goods and of the goods
        /// aggregated with it, cheapest offers first.
        /// </summary>
        private void toolStripButtonAggregative_Click(object sender, EventArgs e)
        {
            OrderParams orderParams = new OrderParams();
            orderParams.MinPercent = AggregativeMinPercent;
            if (orderParams.ShowDialog(this) == DialogResult.OK)
            {
                // The accepted percent is kept for the next run and saved with the form settings.
                AggregativeMinPercent = orderParams.MinPercent;
                // массив агрегированных
                waybillsData.OrderMRow[] rowM =
                    (waybillsData.OrderMRow[])waybillsData.OrderM.Select(
                        String.Format(
                        "{0}>0 and {1}>0 and {2} is null and {3}=true",
                        waybillsData.OrderM.NeedQnttyColumn.ColumnName,
                        waybillsData.OrderM.ChildrenCountColumn.ColumnName,
                        waybillsData.OrderM.OrderQnttyColumn.ColumnName,
                        waybillsData.OrderM.DefekturaAggregateColumn.ColumnName),
                        String.Format("{0}, {1} desc",
                        waybillsData.OrderM.AssortmentIdColumn.ColumnName,
                        waybillsData.OrderM.RetailPackColumn.ColumnName));
                // The selected goods have a need and offers, no order yet (OrderQntty is null),
                // and the aggregation flag set; they are sorted by AssortmentId and then by larger
                // RetailPack first.
                orderSFilter.Length = 0;
                // перебор массива агрегированных, которые связаны с отсортированными от
                // минимальной цены поставщиками
                for (int i = 0, rowMCount = rowM.Length; i < rowMCount; i++)
                {
                    // Each goods row builds its own offer list; aggregated goods that meet this
                    // filter are processed in turn as well.
                    waybillsData.OrderMRow rowm = rowM[i];
                    int goodsId = rowm.Id;
                    // товары, агрегированные с текущим
                    List<int> aggregativeGoods = Util.Data.GetAgretativeGoods(goodsId);
                    // The buffer is reset for each goods row, so the filter holds only this row's
                    // goods and its aggregated partners.
                    orderSFilter.Length = 0;
                    // For goods 10 with partners 11 and 12 the filter reads "GoodsId = 10 or
                    // GoodsId = 11 or GoodsId = 12"; the offers are sorted by Price ascending,
                    // then Qntty descending.
                    orderSFilter.Append("GoodsId = " + goodsId.ToString());
                    foreach (int aggregativeGoodsId in aggregativeGoods)
                        orderSFilter.Append(" or GoodsId = " + aggregativeGoodsId.ToString());
                    // массив Поставщиков
                    waybillsData.OrderSRow[] rowS = (waybillsData.OrderSRow[])
                        waybillsData.OrderS.Select(orderSFilter.ToString(),
                        String.Format("{0}, {1} desc",
                        waybillsData.OrderS.PriceColumn.ColumnName,
                        waybillsData.OrderS.QnttyColumn.ColumnName));

                    // A MyCount of 0 means nothing is wanted for this goods, so it is skipped.
                    if (!rowm.IsMyCountNull() && rowm.MyCount == 0)
                        continue;

                    // начальное значение из потребности или из заказанного
                    int total;

                    // A null MyCount or -1 takes the calculated need as the target; any other
                    // value is the user's own quantity.
                    if (rowm.IsMyCountNull() || rowm.MyCount == -1)
                    {
                        total = rowm.NeedQntty;
                    }
                    else
                    {
                        total = rowm.MyCount;
                    }

                    // Integer division rounds down: a target of 75 at 50% gives 37.
                    int minCount =
                        total * AggregativeMinPercent / 100;
                    // перебор Поставщиков
                    for (int j = 0, rowSCount = rowS.Length; total > 0 && j < rowSCount; j++)
                    {
                        waybillsData.OrderSRow rows = rowS[j];
                        // An offer smaller than the minimum is skipped entirely. With a target of
                        // 100 at 50%, offers of 30 and then 80 get 0 and 80, leaving 20
                        // unallocated unless a later offer holds at least 50.
                        if (rows.Qntty < minCount) continue; // минимальный процент
                        // The assignment both sets the offer's order quantity and returns it, so
                        // the remaining target shrinks by what was ordered and the loop stops at
                        // 0.
                        total -=
                            rows.OrderQntty = Math.Min(rows.Qntty,
                            total);
                    }
                }
                UpdateStatusStrip();
            }
        }
        #endregion

        #region Заказ не агрегированных

        /// <summary>
        /// Same cheapest-first split as the aggregated allocation, but it uses only the offers for
        /// the goods itself and a looser skip rule.
        /// </summary>
        private void toolStripButtonNonAggregative_Click(object sender, EventArgs e)
        {
            OrderParams orderParams = new OrderParams();

            orderParams.MinPercent = NonAggregativeMinPercent;
            if (orderParams.ShowDialog(this) == DialogResult.OK)
            {
                // Stored separately from the aggregated percent.
                NonAggregativeMinPercent = orderParams.MinPercent;
                // массив не агрегированных
                waybillsData.OrderMRow[] rowM =
                    (waybillsData.OrderMRow[])waybillsData.OrderM.Select(
                        String.Format(
                        "{0}>0 and {1}>0 and {2} is null",
                        waybillsData.OrderM.NeedQnttyColumn.ColumnName,
                        waybillsData.OrderM.ChildrenCountColumn.ColumnName,
                        waybillsData.OrderM.OrderQnttyColumn.ColumnName) +
                        (Aggregative ? String.Format(" and {0}=false",
                        waybillsData.OrderM.DefekturaAggregateColumn.ColumnName) : ""));

                // перебор массива не агрегированных
                for (int i = 0, rowMCount = rowM.Length; i < rowMCount; i++)
                {
                    // When the aggregated option is on, goods flagged as aggregated are left out
                    // of the selection above, so the aggregated allocation can handle them.
                    waybillsData.OrderMRow rowm = rowM[i];
                    // массив Поставщиков
                    waybillsData.OrderSRow[] rowS = (waybillsData.OrderSRow[])
                        waybillsData.OrderS.Select(String.Format("{0}={1}",
                        waybillsData.OrderS.GoodsIdColumn.ColumnName,
                        rowm.Id),
                        String.Format("{0}, {1} desc",
                        waybillsData.OrderS.PriceColumn.ColumnName,
                        waybillsData.OrderS.QnttyColumn.ColumnName));

                    // Only goods with a MyCount that is set and not 0 are allocated here.
                    if (rowm.IsMyCountNull() || rowm.MyCount == 0)
                        continue;

                    // начальное значение за всё про всё
                    int total;

                    // -1 means "use the calculated need"; any other value is the quantity the user
                    // typed.
                    if (rowm.IsMyCountNull() || rowm.MyCount == -1)
                    {
                        total = rowm.NeedQntty;
                    }
                    else
                    {
                        total = rowm.MyCount;
                    }

                    // минимальное значение
                    int minCount =
                        total * NonAggregativeMinPercent / 100;
                    // перебор Поставщиков с минимальной ценой
                    for (int j = 0, rowSCount = rowS.Length; total > 0 && j < rowSCount; j++)
                    {
                        waybillsData.OrderSRow rows = rowS[j];
                        // An offer is skipped only when both it and the remaining target are below
                        // the minimum. With a target of 100 at 50%, offers of 60, 30 and 55 get
                        // 60, 0 and 40; the 30 is skipped because 40 left is also below 50.
                        if (rows.Qntty < minCount && total < minCount)
                            continue;
                        // Orders as much as the offer holds, capped at what is left, and lowers
                        // the target by that amount.
                        total -=
                        rows.OrderQntty = Math.Min(rows.Qntty, total);
                    }
                }
                UpdateStatusStrip();
            }
        }
        #endregion

        /// <summary>
        /// Only when the last calculation was aggregated, and only for data rows (a row index of -1
        /// is the header).
        /// </summary>
        private void masterGridView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // #142 Красим требуемое не агрегированное количество в красный
            if (Aggregative && e.ColumnIndex == needQnttyDataGridViewTextBoxColumn.Index && e.RowIndex >= 0)
            {
                waybillsData.OrderMRow row =
                    (waybillsData.OrderMRow)((DataRowView)masterGridView.Rows[
                    e.RowIndex].DataBoundItem).Row;
                // The cell turns red only when the need holds an int, so rows whose need was
                // cleared to DBNull keep their normal colour.
                if (row != null && row[waybillsData.OrderM.NeedQnttyColumn] is int &&
                    !row.DefekturaAggregate)
                    e.CellStyle.BackColor = Color.Red;
            }
        }

        #region Order_FormClosing swordfishize
        /// <summary>
        /// Reads both percents from the form's settings node, with the current values as defaults,
        /// and then lets the base class load its own settings.
        /// </summary>
        protected override void LoadParams()
        {
            XmlNode node = this.FormNode();
            if (node != null)
            {
                AggregativeMinPercent = XmlIniFile.GetInt(node, "AggregativeMinPercent",
                    AggregativeMinPercent);
                NonAggregativeMinPercent = XmlIniFile.GetInt(node, "NonAggregativeMinPercent",
                    NonAggregativeMinPercent);
            }

            base.LoadParams();
        }

        /// <summary>
        /// Writes the two percents under the same keys that LoadParams reads.
        /// </summary>
        protected override void SaveParams()
        {
            base.SaveParams();
            // The argument true is passed only here; LoadParams calls FormNode without it.
            XmlNode node = this.FormNode(true);
            if (node != null)
            {
                XmlIniFile.PutInt(node, "AggregativeMinPercent", AggregativeMinPercent);
                XmlIniFile.PutInt(node, "NonAggregativeMinPercent", NonAggregativeMinPercent);
            }
        }
        #endregion

        #region Счётчики
        /// <summary>
        /// The left pair shows the goods left by the filter and the OrderM order sum; the right
        /// pair shows the whole document from OrderS.
        /// </summary>
        private void UpdateStatusStrip()
        {
            // BindingSource.Count honours the Filter, so this is the number of goods rows shown in
            // the grid.
            toolStripStatusFCount.Text = orderMBindingSource.Count.ToString("N0");
            toolStripStatusFSum.Text = filterSum.ToString("N2");

            toolStripStatusTCount.Text = docCount.ToString("N0");
            toolStripStatusTSum.Text = docSum.ToString("N2");
        }

        /// <summary>
        /// Number of offer rows in OrderS whose OrderSum is not null; 0 when Compute returns
        /// something other than an int.
        /// </summary>
        private int docCount
        {
            get
            {
                // Compute with a null filter looks at every row of OrderS, whatever the grid
                // filter is.
                object val = waybillsData.OrderS.Compute(String.Format("count({0})",
                    waybillsData.OrderS.OrderSumColumn.ColumnName), null);
                return val is int ? (int)val : 0;
            }
        }

        /// <summary>
        /// Sum of OrderSum over all offers; Compute returns DBNull when there is nothing to add up,
        /// and that is shown as 0.
        /// </summary>
        private decimal docSum
        {
            get
            {
                object val = waybillsData.OrderS.Compute(String.Format("sum({0})",
            waybillsData.OrderS.OrderSumColumn.ColumnName), null);
                return val is decimal ? (decimal)val : 0;
            }
        }

        /// <summary>
        /// Sum of OrderSum over all OrderM rows; the filter argument is null, so Compute does not
        /// apply the binding source's filter.
        /// </summary>
        private decimal filterSum
        {
            get
            {
                object val = waybillsData.OrderM.Compute(String.Format("sum({0})",
            waybillsData.OrderM.OrderSumColumn.ColumnName), null);
                return val is decimal ? (decimal)val : 0;
            }
        }
        #endregion

        /// <summary>
        /// Goods with no offers (ChildrenCount is 0) get a yellow background before the row is
        /// painted.
        /// </summary>
        private void masterGridView_RowPrePaint(object sender,
            DataGridViewRowPrePaintEventArgs e)
        {
            DataGridViewRow row = ((DataGridView)sender).Rows[e.RowIndex];
            waybillsData.OrderMRow OrderMRow = (waybillsData.OrderMRow)((DataRowView)row.DataBoundItem).Row;

            if (OrderMRow.ChildrenCount == 0) row.DefaultCellStyle.BackColor = Color.Yellow;
        }

        /// <summary>
        /// Автопоиск товара в каталоге (??? п/з)
        /// </summary>
        public bool AutoSearch
        {
            get { return autoSearch; }
            set { autoSearch = value; }
        }

        /// <summary>
        /// Задержка окна автопоиска в секундах (??? п/з)
        /// </summary>
        public int AutoSearchDelay
        {
            // The delay is given in seconds. A running timer is stopped and restarted, so the new
            // interval takes effect at once and the wait starts over.
            get { return autoSearchDelay; }
            set
            {
                bool isActive = timerAutoSearch.Enabled;

                if (isActive) timerAutoSearch.Stop();

                autoSearchDelay = value;
                timerAutoSearch.Interval = autoSearchDelay * 1000;

                if (isActive) timerAutoSearch.Start();
            }
        }

        #region Автопоиск товара в каталоге (для DataGridView)
        /// <summary>
        /// Backing field for the AutoSearch property.
        /// </summary>
        private
        bool autoSearch = true;
        /// <summary>
        /// Delay in seconds before the overlay hides; the constructor and the AutoSearchDelay
        /// setter turn it into milliseconds.
        /// </summary>
        private
        int autoSearchDelay = 2;
        /// <summary>
        /// The typed prefix; SearchRow drops a last character that matched nothing, so the buffer
        /// holds the longest prefix that was found.
        /// </summary>
        private
        System.Text.StringBuilder autoSearchBuffer = new System.Text.StringBuilder(128);
        /// <summary>
        /// Grid column searched by prefix; -1 when there is no current cell, which makes SearchRow
        /// do nothing.
        /// </summary>
        private
        int autoSearchColumn = 0;
        /// <summary>
        /// True only while SearchRow moves the current cell, so the CurrentCellChanged and Scroll
        /// handlers do not end the search they belong to.
        /// </summary>
        private
        bool changeCurrentCell = false;

        /// <summary>
        /// The timer runs only after a key was handled, so it hides the overlay once the delay has
        /// passed with no new key.
        /// </summary>
        private void timerAutoSearch_Tick(System.Object sender, System.EventArgs e)
        {
            stopAutoSearch();
        }

        private void masterGridView_Scroll(object sender, ScrollEventArgs e)
        {
            // Scrolling caused by SearchRow's own move keeps the search alive; scrolling by the
            // user ends it.
            if (!changeCurrentCell) stopAutoSearch();
        }

        private void masterGridView_Leave(object sender, EventArgs e)
        {
            stopAutoSearch();
        }

        /// <summary>
        /// Typing builds a prefix and jumps to the first row that matches; each key stops the
        /// timer, so the delay counts from the last key.
        /// </summary>
        private void masterGridView_KeyPress(object sender, KeyPressEventArgs e)
        {
            timerAutoSearch.Stop();

            // Only space, '-', '+', letters and digits add to the prefix; backspace shortens it
            // and every other key ends the search.
            if ((e.KeyChar == ' ') ||
((e.KeyChar == '-') || ((e.KeyChar == '+') || Char.IsLetterOrDigit(e.KeyChar))))
            {
                autoSearchBuffer.Append(e.KeyChar);
                SearchRow();
            }
            else if (e.KeyChar == (char)8)
            {
                // Backspace with an empty buffer only beeps.
                if (autoSearchBuffer.Length > 0)
                {
                    // Drops the last character and searches again with the shorter prefix.
                    autoSearchBuffer.Remove(autoSearchBuffer.Length - 1, 1);
                    SearchRow();
                }
                else
                    Console.Beep();
            }
            else
            {
                stopAutoSearch();
            }
        }

        private void masterGridView_CurrentCellChanged(object sender, System.EventArgs e)
        {
            if (!changeCurrentCell)
            {
                stopAutoSearch();
                // A move by the user makes the new current column the search column for the next
                // prefix.
                autoSearchColumn = masterGridView.CurrentCell != null ?
                    masterGridView.CurrentCell.ColumnIndex : -1;
            }
        }

        /// <summary>
        /// Hides the overlay, empties the prefix and stops the timer, so the next key starts a new
        /// search.
        /// </summary>
        private void stopAutoSearch()
        {
            textBoxAutoSearch.Hide();
            autoSearchBuffer.Length = 0;
            timerAutoSearch.Stop();
        }

        private void SearchRow()
        {
            // Searches only string columns; number columns such as RetailPack are ignored.
            if (autoSearchColumn >= 0 && autoSearchColumn <
                masterGridView.Columns.Count && masterGridView.Columns[autoSearchColumn].ValueType == typeof(string))
            {
                bool fd = false;
                DataGridViewRowCollection rows = masterGridView.Rows;
                string SearchFor = autoSearchBuffer.ToString();

                // Rows are scanned from the top, so the first row in grid order whose value starts
                // with the prefix wins.
                for (int i = 0, count = rows.Count; i < count; i++)
                {
                    DataGridViewRow row = rows[i];
                    DataGridViewCell cell = row.Cells[autoSearchColumn];

                    if (cell.Value is string)
                    {
                        string SearchIn = (string)cell.Value;

                        // OrdinalIgnoreCase compares the characters one by one without regard to
                        // case, so "asp" matches "Aspirin".
                        if (SearchIn.StartsWith(SearchFor, StringComparison.OrdinalIgnoreCase))
                        {
                            fd = true;
                            textBoxAutoSearch.Hide();
                            // Guards the current-cell change below, so the handlers keep the
                            // buffer and the search column.
                            changeCurrentCell = true;
                            // Moves to the matched row but keeps the column the cursor was in.
                            masterGridView.CurrentCell =
                                row.Cells[masterGridView.CurrentCell.ColumnIndex];
                            changeCurrentCell = false;
                            // The cell rectangle is relative to the grid; adding the grid's Left
                            // and Top below places the overlay in form coordinates.
                            Rectangle r = masterGridView.GetCellDisplayRectangle(
                                autoSearchColumn, i, true);
                            textBoxAutoSearch.AutoSize = false;
                            textBoxAutoSearch.Font = cell.Style.Font !=
                                null ? cell.Style.Font : masterGridView.Font;
                            textBoxAutoSearch.Location = new System.Drawing.Point(
                                r.X + masterGridView.Left,
                                r.Y + masterGridView.Top);
                            textBoxAutoSearch.Size = new System.Drawing.Size(
                                r.Width, r.Height);
                            textBoxAutoSearch.Text = SearchIn;
                            // The typed part stays unselected and the rest is selected: for "asp"
                            // in "Aspirin", SelectionStart is 3 and SelectionLength is 4.
                            textBoxAutoSearch.SelectionStart = SearchFor.Length;
                            textBoxAutoSearch.SelectionLength = SearchIn.Length -
                                SearchFor.Length;
                            textBoxAutoSearch.Show();
                            break;
                        }
                    }
                }

                // Without a match the last character is removed again, so the buffer keeps the
                // longest prefix that matched, and the beep marks the rejected key.
                if (!fd)
                {
                    autoSearchBuffer.Remove(autoSearchBuffer.Length - 1, 1);
                    Console.Beep();
                }

                // Started after every search, so the overlay hides once the delay passes after the
                // last key.
                timerAutoSearch.Start();
            }
        }
        #endregion

        /// <summary>
        /// The "Excel" toolbar button exports the goods table to a CSV file.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            ToExcel();
        }

        /// <summary>
        /// Writes every OrderM row, not just the filtered ones, as nine semicolon-separated fields
        /// under a header line, then opens the file.
        /// </summary>
        private void ToExcel()
        {
            //Название полей
            string x = "Наименование;Производитель;Страна;Упаковка;Остаток;Потребность;Заказ;Мой заказ;Сумма";
            //Данные в формате CSV (разделитель "точка с запятой")
            string data = "{0};{1};{2};{3};{4};{5};{6};{7};{8}";

            // sfd asks only for csv files and has ValidateNames off, so the name is checked by
            // hand below.
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                //Тут мы проверяем, допишется ли к имени файла ".csv" 
                //И если имя файла не оканчивается на ".csv"
                //То в переменную "save" попадает имя файла с ".csv"
                //Иначе "save" - копия пути файла, указанного в диалоге.
                string save = sfd.FileName;
                // The check ignores case, so "order.CSV" is kept and "order" becomes "order.csv".
                if (!save.EndsWith(".csv", true, System.Globalization.CultureInfo.CurrentCulture))
                {
                    save += ".csv";
                    sfd.FileName = save;
                }
                //А вот и кодировка
                System.Text.Encoding unicode = System.Text.Encoding.GetEncoding(1251);
                // IO and other errors are not handled here; they are rethrown to the caller.
                try
                {
                    // Создаем файл, используя StreamWriter
                    using (System.IO.FileStream f = new System.IO.FileStream(save, System.IO.FileMode.Create, System.IO.FileAccess.Write))
                    {
                        // The writer uses code page 1251, and the header text is written in that
                        // same encoding.
                        System.IO.StreamWriter w = new System.IO.StreamWriter(f, unicode);
                        //Запись строки с названием полей
                        w.WriteLine(x);
                        // The loop reads the DataTable directly, so goods hidden by the grid
                        // filter are exported too.
                        waybillsData.OrderMDataTable dt = waybillsData.OrderM;
                        foreach (waybillsData.OrderMRow row in dt)
                        {
                            string c0 = string.Empty;
                            if (!row.IsFullNameNull())
                                c0 = row.FullName;
                            string c1 = string.Empty;
                            if (!row.IsManufacturerNameNull())
                                c1 = row.ManufacturerName;
                            string c2 = string.Empty;
                            if (!row.IsCountryNameNull())
                                c2 = row.CountryName;
                            string c3 = row.RetailPack.ToString();
                            string c4 = string.Empty;
                            if (!row.IsRestQnttyNull())
                                c4 = row.RestQntty.ToString();
                            string c5 = string.Empty;
                            if (!row.IsNeedQnttyNull())
                                c5 = row.NeedQntty.ToString();
                            string c6 = string.Empty;
                            if (!row.IsOrderQnttyNull())
                                c6 = row.OrderQntty.ToString();
                            string c7 = string.Empty;
                            if (!row.IsMyCountNull())
                            {
                                // A MyCount of -1 is exported as "0"; a null MyCount gives an
                                // empty field.
                                if (row.MyCount == -1) 
                                { 
                                    c7 = "0"; 
                                }
                                else 
                                    c7 = row.MyCount.ToString();
                            }
                            string c8 = string.Empty;
                            // The sum uses the ru-RU culture, so the decimal separator is a comma
                            // whatever the machine's culture; the other numbers use the current
                            // culture.
                            if (!row.IsOrderSumNull())
                                c8 = row.OrderSum.ToString(CultureInfo.GetCultureInfo("ru-ru"));


                            // The values are written as they are, with no quoting, so the nine
                            // fields line up with the header only while no value contains a
                            // semicolon.
                            string temp = string.Format(data, c0, c1, c2, c3, c4, c5, c6, c7, c8);
                            w.WriteLine(temp);
                        }
                        //Закрываем файл, иначе он будет содержать не все записи
                        w.Close();
                    }
                    //Форматы файла для Windows обычно ассоциируются с Excel. Можно запустить
                    //Excel из программы проекции, передав ему в аргументах имя созданного csv
                    System.Diagnostics.Process.Start(save);
                }
                //Отлов исключений, связанных с записью файла
                catch (System.IO.IOException ex)
                {
                    string exc = ex.ToString();
                    throw;
                }
                catch (Exception ex)
                {
                    string exc = ex.ToString();
                    throw;
                }
            }
        }
    }
}
