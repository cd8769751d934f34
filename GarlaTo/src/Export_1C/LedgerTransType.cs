/*
 * A modal dialog for creating or editing a posting type: a name, a note, and, for each of debit
 * and credit, one ledger account and five subconto types picked from lookup tables. The caller
 * sets the Id properties before the form loads, and those values wait in backing fields. On Load,
 * both lookup tables are filled from the database and every combo box is bound with its stored Id
 * preselected. Afterwards the Id getters read the combo selection, and the Number and Name getters
 * take display text from the selected row. The Accept and Cancel buttons only set the
 * DialogResult; nothing here saves data.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using GarlaTo.Util;

namespace GarlaTo.Export_1C
{
    public class LedgerTransType : Form
    {
        #region Fields

        private IContainer components = null;
        /// <summary>
        /// Backing values for the twelve Id properties, each defaulting to 1. They are read once,
        /// in Load, to preselect a combo, and are returned by a getter only while its combo has no
        /// Int32 selection. An Id of 1 or less makes the matching Number or Name getter return
        /// null.
        /// </summary>
        private Int32 dtAccount = 1;
        private Int32 dtSubconto1 = 1;
        private Int32 dtSubconto2 = 1;
        private Int32 dtSubconto3 = 1;
        private Int32 dtSubconto4 = 1;
        private Int32 dtSubconto5 = 1;
        private Int32 ctAccount = 1;
        private Int32 ctSubconto1 = 1;
        private Int32 ctSubconto2 = 1;
        private Int32 ctSubconto3 = 1;
        private Int32 ctSubconto4 = 1;
        private Int32 ctSubconto5 = 1;
        /// <summary>
        /// Used only in the constructor to choose the window caption.
        /// </summary>
        private ActionType actionType;
        private LedgerTransTypes owner;

        private TextBox textBoxName;
        private Label labelName;
        private GroupBox groupBoxDebit;
        private Label labelDtAccount;
        private Label labelDtSubconto5;
        private Label labelDtSubconto4;
        private Label labelDtSubconto3;
        private Label labelDtSubconto2;
        private Label labelDtSubconto1;
        private ComboBox comboBoxDtAccount;
        private ComboBox comboBoxDtSubconto1;
        private ComboBox comboBoxDtSubconto5;
        private ComboBox comboBoxDtSubconto4;
        private ComboBox comboBoxDtSubconto3;
        private ComboBox comboBoxDtSubconto2;
        private TextBox textBoxNote;
        private Label labelNote;
        /// <summary>
        /// Typed DataSet holding both lookup tables; it is filled on Load and shared by all twelve
        /// combo boxes through separate DataViews.
        /// </summary>
        private DataSets.Export_1C export_1C;
        private BindingSource ledgerAccountsBindingSource;
        private DataSets.Export_1CTableAdapters.LedgerAccountsTableAdapter ledgerAccountsTableAdapter;
        private BindingSource ledgerSubcontoTypesBindingSource;
        private DataSets.Export_1CTableAdapters.LedgerSubcontoTypesTableAdapter ledgerSubcontoTypesTableAdapter;
        private GroupBox groupBoxCredit;
        private ComboBox comboBoxCtSubconto5;
        private ComboBox comboBoxCtSubconto4;
        private ComboBox comboBoxCtSubconto3;
        private ComboBox comboBoxCtSubconto2;
        private ComboBox comboBoxCtSubconto1;
        private ComboBox comboBoxCtAccount;
        private Label labelCtSubconto5;
        private Label labelCtSubconto4;
        private Label labelCtSubconto3;
        private Label labelCtSubconto2;
        private Label labelCtSubconto1;
        private Label labelCtAccount;
        private Button buttonCancel;
        private Button buttonAccept;

        #endregion

        #region Constructors

        /// <summary>
        /// Chains with ActionType.None, which matches no case in the switch, so the designer's
        /// default caption stays.
        /// </summary>
        private LedgerTransType()
            : this(ActionType.None, null)
        {
        }

        public LedgerTransType(ActionType actionType, LedgerTransTypes owner)
        {
            // Must run first, because InitializeComponent assigns the default caption and would
            // overwrite the one chosen below.
            InitializeComponent();
            this.actionType = actionType;
            this.owner = owner;
            switch (actionType)
            {
                case ActionType.Create:
                    this.Text = "Создание типа проводки";
                    break;
                case ActionType.Edit:
                    this.Text = "Правка типа проводки";
                    break;
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Reads and writes the text box directly, so it works the same before and after Load.
        /// </summary>
        public string TransTypeName
        {
            get
            {
                return textBoxName.Text;
            }
            set
            {
                textBoxName.Text = value;
            }
        }

        public string TransTypeNote
        {
            get
            {
                return textBoxNote.Text;
            }
            set
            {
                textBoxNote.Text = value;
            }
        }

        // Debit

        public Int32 DtAccountId
        {
            get
            {
                // The is-Int32 test relies on the Id column holding Int32 values. Example: the
                // caller sets DtAccountId = 7 before showing the form, and the getter returns 7
                // from the field because the combo is not yet bound. After Load selects 7, the
                // value comes from the combo, so later user changes are seen.
                return comboBoxDtAccount.SelectedValue is Int32 ? (Int32)comboBoxDtAccount.SelectedValue : dtAccount;
            }
            set
            {
                // Only stores the field, which is applied to the combo in Load. Setting it after
                // Load leaves the combo selection and the getter's result unchanged.
                dtAccount = value;
            }
        }

        public string DtAccountNumber
        {
            get
            {
                // Yields the AccountNumber only when the Id is above 1 and the combo holds a bound
                // row. Example: Id 1 gives null, and so does an Id of 5 taken from the field while
                // the combo is unbound.
                return DtAccountId > 1 && comboBoxDtAccount.SelectedItem is DataRowView
                    ? ((DataSets.Export_1C.LedgerAccountsRow)((DataRowView)comboBoxDtAccount.SelectedItem).Row).AccountNumber
                    : null;
            }
        }

        public Int32 DtSubcontoId1
        {
            get
            {
                // Same fallback as DtAccountId, applied to the first debit subconto slot; slots 2
                // to 5 repeat it with their own combo and field.
                return comboBoxDtSubconto1.SelectedValue is Int32 ? (Int32)comboBoxDtSubconto1.SelectedValue : dtSubconto1;
            }
            set
            {
                dtSubconto1 = value;
            }
        }

        public string DtSubcontoName1
        {
            get
            {
                // Returns the Name of the selected LedgerSubcontoTypes row, or null when the Id is
                // 1 or less or the combo holds no bound row.
                return DtSubcontoId1 > 1 && comboBoxDtSubconto1.SelectedItem is DataRowView
                    ? ((DataSets.Export_1C.LedgerSubcontoTypesRow)((DataRowView)comboBoxDtSubconto1.SelectedItem).Row).Name
                    : null;
            }
        }

        public Int32 DtSubcontoId2
        {
            get
            {
                return comboBoxDtSubconto2.SelectedValue is Int32 ? (Int32)comboBoxDtSubconto2.SelectedValue : dtSubconto2;
            }
            set
            {
                dtSubconto2 = value;
            }
        }

        public string DtSubcontoName2
        {
            get
            {
                return DtSubcontoId2 > 1 && comboBoxDtSubconto2.SelectedItem is DataRowView
                    ? ((DataSets.Export_1C.LedgerSubcontoTypesRow)((DataRowView)comboBoxDtSubconto2.SelectedItem).Row).Name
                    : null;
            }
        }

        public Int32 DtSubcontoId3
        {
            get
            {
                return comboBoxDtSubconto3.SelectedValue is Int32 ? (Int32)comboBoxDtSubconto3.SelectedValue : dtSubconto3;
            }
            set
            {
                dtSubconto3 = value;
            }
        }

        public string DtSubcontoName3
        {
            get
            {
                return DtSubcontoId3 > 1 && comboBoxDtSubconto3.SelectedItem is DataRowView
                    ? ((DataSets.Export_1C.LedgerSubcontoTypesRow)((DataRowView)comboBoxDtSubconto3.SelectedItem).Row).Name
                    : null;
            }
        }

        public Int32 DtSubcontoId4
        {
            get
            {
                return comboBoxDtSubconto4.SelectedValue is Int32 ? (Int32)comboBoxDtSubconto4.SelectedValue : dtSubconto4;
            }
            set
            {
                dtSubconto4 = value;
            }
        }

        public string DtSubcontoName4
        {
            get
            {
                return DtSubcontoId4 > 1 && comboBoxDtSubconto4.SelectedItem is DataRowView
                    ? ((DataSets.Export_1C.LedgerSubcontoTypesRow)((DataRowView)comboBoxDtSubconto4.SelectedItem).Row).Name
                    : null;
            }
        }

        public Int32 DtSubcontoId5
        {
            get
            {
                return comboBoxDtSubconto5.SelectedValue is Int32 ? (Int32)comboBoxDtSubconto5.SelectedValue : dtSubconto5;
            }
            set
            {
                dtSubconto5 = value;
            }
        }

        public string DtSubcontoName5
        {
            get
            {
                return DtSubcontoId5 > 1 && comboBoxDtSubconto5.SelectedItem is DataRowView
                    ? ((DataSets.Export_1C.LedgerSubcontoTypesRow)((DataRowView)comboBoxDtSubconto5.SelectedItem).Row).Name
                    : null;
            }
        }

        // Credit

        public Int32 CtAccountId
        {
            get
            {
                // Credit getters mirror the debit ones field for field, using the Ct combos and
                // backing fields.
                return comboBoxCtAccount.SelectedValue is Int32 ? (Int32)comboBoxCtAccount.SelectedValue : ctAccount;
            }
            set
            {
                ctAccount = value;
            }
        }

        public string CtAccountNumber
        {
            get
            {
                // Null unless CtAccountId is above 1 and comboBoxCtAccount holds a bound
                // LedgerAccounts row.
                return CtAccountId > 1 && comboBoxCtAccount.SelectedItem is DataRowView
                    ? ((DataSets.Export_1C.LedgerAccountsRow)((DataRowView)comboBoxCtAccount.SelectedItem).Row).AccountNumber
                    : null;
            }
        }

        public Int32 CtSubcontoId1
        {
            get
            {
                return comboBoxCtSubconto1.SelectedValue is Int32 ? (Int32)comboBoxCtSubconto1.SelectedValue : ctSubconto1;
            }
            set
            {
                ctSubconto1 = value;
            }
        }

        public string CtSubcontoName1
        {
            get
            {
                return CtSubcontoId1 > 1 && comboBoxCtSubconto1.SelectedItem is DataRowView
                    ? ((DataSets.Export_1C.LedgerSubcontoTypesRow)((DataRowView)comboBoxCtSubconto1.SelectedItem).Row).Name
                    : null;
            }
        }

        public Int32 CtSubcontoId2
        {
            get
            {
                return comboBoxCtSubconto2.SelectedValue is Int32 ? (Int32)comboBoxCtSubconto2.SelectedValue : ctSubconto2;
            }
            set
            {
                ctSubconto2 = value;
            }
        }

        public string CtSubcontoName2
        {
            get
            {
                return CtSubcontoId2 > 1 && comboBoxCtSubconto2.SelectedItem is DataRowView
                    ? ((DataSets.Export_1C.LedgerSubcontoTypesRow)((DataRowView)comboBoxCtSubconto2.SelectedItem).Row).Name
                    : null;
            }
        }

        public Int32 CtSubcontoId3
        {
            get
            {
                return comboBoxCtSubconto3.SelectedValue is Int32 ? (Int32)comboBoxCtSubconto3.SelectedValue : ctSubconto3;
            }
            set
            {
                ctSubconto3 = value;
            }
        }

        public string CtSubcontoName3
        {
            get
            {
                return CtSubcontoId3 > 1 && comboBoxCtSubconto3.SelectedItem is DataRowView
                    ? ((DataSets.Export_1C.LedgerSubcontoTypesRow)((DataRowView)comboBoxCtSubconto3.SelectedItem).Row).Name
                    : null;
            }
        }

        public Int32 CtSubcontoId4
        {
            get
            {
                return comboBoxCtSubconto4.SelectedValue is Int32 ? (Int32)comboBoxCtSubconto4.SelectedValue : ctSubconto4;
            }
            set
            {
                ctSubconto4 = value;
            }
        }

        public string CtSubcontoName4
        {
            get
            {
                return CtSubcontoId4 > 1 && comboBoxCtSubconto4.SelectedItem is DataRowView
                    ? ((DataSets.Export_1C.LedgerSubcontoTypesRow)((DataRowView)comboBoxCtSubconto4.SelectedItem).Row).Name
                    : null;
            }
        }

        public Int32 CtSubcontoId5
        {
            get
            {
                return comboBoxCtSubconto5.SelectedValue is Int32 ? (Int32)comboBoxCtSubconto5.SelectedValue : ctSubconto5;
            }
            set
            {
                ctSubconto5 = value;
            }
        }

        public string CtSubcontoName5
        {
            get
            {
                return CtSubcontoId5 > 1 && comboBoxCtSubconto5.SelectedItem is DataRowView
                    ? ((DataSets.Export_1C.LedgerSubcontoTypesRow)((DataRowView)comboBoxCtSubconto5.SelectedItem).Row).Name
                    : null;
            }
        }

        #endregion

        #region Event handlers

        private void LedgerTransType_Load(object sender, EventArgs e)
        {
            try
            {
                // Both tables are filled before any binding, because setting SelectedValue during
                // binding can only find an Id once the rows exist. ClearBeforeFill is set, so each
                // fill replaces the rows it loads.
                ledgerAccountsTableAdapter.Fill(export_1C.LedgerAccounts);
                ledgerSubcontoTypesTableAdapter.Fill(export_1C.LedgerSubcontoTypes);

                // Each side binds one account combo and five subconto combos, each preselected
                // from its backing field.
                BindAccounts(comboBoxDtAccount, dtAccount);
                BindSubcontoTypes(comboBoxDtSubconto1, dtSubconto1);
                BindSubcontoTypes(comboBoxDtSubconto2, dtSubconto2);
                BindSubcontoTypes(comboBoxDtSubconto3, dtSubconto3);
                BindSubcontoTypes(comboBoxDtSubconto4, dtSubconto4);
                BindSubcontoTypes(comboBoxDtSubconto5, dtSubconto5);

                BindAccounts(comboBoxCtAccount, ctAccount);
                BindSubcontoTypes(comboBoxCtSubconto1, ctSubconto1);
                BindSubcontoTypes(comboBoxCtSubconto2, ctSubconto2);
                BindSubcontoTypes(comboBoxCtSubconto3, ctSubconto3);
                BindSubcontoTypes(comboBoxCtSubconto4, ctSubconto4);
                BindSubcontoTypes(comboBoxCtSubconto5, ctSubconto5);
            }
            catch (SqlException ex)
            {
                // A SqlException also shows the server procedure and line number. If loading fails
                // partway, the combos bound so far keep their bindings, while the rest stay empty
                // and their getters fall back to the stored fields.
                MessageBox.Show(this, string.Format("{0} ({1}): {2}", ex.Procedure, ex.LineNumber, ex.Message), Properties.Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception ex)
            {
                // Any other failure shows just its message. In both cases the dialog stays open.
                MessageBox.Show(this, ex.Message, Properties.Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        #endregion

        #region Helpers

        /// <summary>
        /// Each combo gets its own DataView over the shared table, because combos bound to one data
        /// source share a currency position and would change selection together. The display shows
        /// AccountNumber while SelectedValue carries Id.
        /// </summary>
        private void BindAccounts(ComboBox comboBox, Int32 selectedId)
        {
            comboBox.DataSource = new DataView(export_1C.LedgerAccounts);
            comboBox.DisplayMember = export_1C.LedgerAccounts.AccountNumberColumn.ColumnName;
            comboBox.ValueMember = export_1C.LedgerAccounts.IdColumn.ColumnName;
            // Set last, since matching a value needs both DataSource and ValueMember in place.
            comboBox.SelectedValue = selectedId;
        }

        /// <summary>
        /// Same binding steps as BindAccounts, over LedgerSubcontoTypes, showing Name.
        /// </summary>
        private void BindSubcontoTypes(ComboBox comboBox, Int32 selectedId)
        {
            comboBox.DataSource = new DataView(export_1C.LedgerSubcontoTypes);
            comboBox.DisplayMember = export_1C.LedgerSubcontoTypes.NameColumn.ColumnName;
            comboBox.ValueMember = export_1C.LedgerSubcontoTypes.IdColumn.ColumnName;
            comboBox.SelectedValue = selectedId;
        }

        #endregion

        #region Designer

        protected override void Dispose(bool disposing)
        {
            // The components container owns the two BindingSource objects created in
            // InitializeComponent, so disposing it releases them before the base form is disposed.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a fixed dialog centred on its parent: name and note boxes on top, with the
        /// debit and credit group boxes side by side below. Accept and Cancel set DialogResult OK
        /// and Cancel and are registered as AcceptButton and CancelButton, so Enter and Esc close
        /// the dialog. This method also wires the Load handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.textBoxName = new TextBox();
            this.labelName = new Label();
            this.groupBoxDebit = new GroupBox();
            this.comboBoxDtSubconto5 = new ComboBox();
            this.comboBoxDtSubconto4 = new ComboBox();
            this.comboBoxDtSubconto3 = new ComboBox();
            this.comboBoxDtSubconto2 = new ComboBox();
            this.comboBoxDtSubconto1 = new ComboBox();
            this.comboBoxDtAccount = new ComboBox();
            this.labelDtSubconto5 = new Label();
            this.labelDtSubconto4 = new Label();
            this.labelDtSubconto3 = new Label();
            this.labelDtSubconto2 = new Label();
            this.labelDtSubconto1 = new Label();
            this.labelDtAccount = new Label();
            this.textBoxNote = new TextBox();
            this.labelNote = new Label();
            this.export_1C = new DataSets.Export_1C();
            this.ledgerAccountsBindingSource = new BindingSource(this.components);
            this.ledgerAccountsTableAdapter = new DataSets.Export_1CTableAdapters.LedgerAccountsTableAdapter();
            this.ledgerSubcontoTypesBindingSource = new BindingSource(this.components);
            this.ledgerSubcontoTypesTableAdapter = new DataSets.Export_1CTableAdapters.LedgerSubcontoTypesTableAdapter();
            this.groupBoxCredit = new GroupBox();
            this.comboBoxCtSubconto5 = new ComboBox();
            this.comboBoxCtSubconto4 = new ComboBox();
            this.comboBoxCtSubconto3 = new ComboBox();
            this.comboBoxCtSubconto2 = new ComboBox();
            this.comboBoxCtSubconto1 = new ComboBox();
            this.comboBoxCtAccount = new ComboBox();
            this.labelCtSubconto5 = new Label();
            this.labelCtSubconto4 = new Label();
            this.labelCtSubconto3 = new Label();
            this.labelCtSubconto2 = new Label();
            this.labelCtSubconto1 = new Label();
            this.labelCtAccount = new Label();
            this.buttonCancel = new Button();
            this.buttonAccept = new Button();
            this.groupBoxDebit.SuspendLayout();
            ((ISupportInitialize)(this.export_1C)).BeginInit();
            ((ISupportInitialize)(this.ledgerAccountsBindingSource)).BeginInit();
            ((ISupportInitialize)(this.ledgerSubcontoTypesBindingSource)).BeginInit();
            this.groupBoxCredit.SuspendLayout();
            this.SuspendLayout();
            // 
            // textBoxName
            // 
            this.textBoxName.Location = new Point(91, 12);
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new Size(416, 20);
            this.textBoxName.TabIndex = 1;
            // 
            // labelName
            // 
            this.labelName.Location = new Point(12, 12);
            this.labelName.Name = "labelName";
            this.labelName.Size = new Size(73, 20);
            this.labelName.TabIndex = 0;
            this.labelName.Text = "Название";
            this.labelName.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // groupBoxDebit
            // 
            this.groupBoxDebit.Controls.Add(this.comboBoxDtSubconto5);
            this.groupBoxDebit.Controls.Add(this.comboBoxDtSubconto4);
            this.groupBoxDebit.Controls.Add(this.comboBoxDtSubconto3);
            this.groupBoxDebit.Controls.Add(this.comboBoxDtSubconto2);
            this.groupBoxDebit.Controls.Add(this.comboBoxDtSubconto1);
            this.groupBoxDebit.Controls.Add(this.comboBoxDtAccount);
            this.groupBoxDebit.Controls.Add(this.labelDtSubconto5);
            this.groupBoxDebit.Controls.Add(this.labelDtSubconto4);
            this.groupBoxDebit.Controls.Add(this.labelDtSubconto3);
            this.groupBoxDebit.Controls.Add(this.labelDtSubconto2);
            this.groupBoxDebit.Controls.Add(this.labelDtSubconto1);
            this.groupBoxDebit.Controls.Add(this.labelDtAccount);
            this.groupBoxDebit.Location = new Point(15, 58);
            this.groupBoxDebit.Name = "groupBoxDebit";
            this.groupBoxDebit.Size = new Size(243, 152);
            this.groupBoxDebit.TabIndex = 4;
            this.groupBoxDebit.TabStop = false;
            this.groupBoxDebit.Text = "Дебет";
            // 
            // comboBoxDtSubconto5
            // 
            this.comboBoxDtSubconto5.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxDtSubconto5.FormattingEnabled = true;
            this.comboBoxDtSubconto5.Location = new Point(76, 121);
            this.comboBoxDtSubconto5.Name = "comboBoxDtSubconto5";
            this.comboBoxDtSubconto5.Size = new Size(161, 21);
            this.comboBoxDtSubconto5.TabIndex = 11;
            // 
            // comboBoxDtSubconto4
            // 
            this.comboBoxDtSubconto4.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxDtSubconto4.FormattingEnabled = true;
            this.comboBoxDtSubconto4.Location = new Point(76, 100);
            this.comboBoxDtSubconto4.Name = "comboBoxDtSubconto4";
            this.comboBoxDtSubconto4.Size = new Size(161, 21);
            this.comboBoxDtSubconto4.TabIndex = 9;
            // 
            // comboBoxDtSubconto3
            // 
            this.comboBoxDtSubconto3.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxDtSubconto3.FormattingEnabled = true;
            this.comboBoxDtSubconto3.Location = new Point(76, 79);
            this.comboBoxDtSubconto3.Name = "comboBoxDtSubconto3";
            this.comboBoxDtSubconto3.Size = new Size(161, 21);
            this.comboBoxDtSubconto3.TabIndex = 7;
            // 
            // comboBoxDtSubconto2
            // 
            this.comboBoxDtSubconto2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxDtSubconto2.FormattingEnabled = true;
            this.comboBoxDtSubconto2.Location = new Point(76, 58);
            this.comboBoxDtSubconto2.Name = "comboBoxDtSubconto2";
            this.comboBoxDtSubconto2.Size = new Size(161, 21);
            this.comboBoxDtSubconto2.TabIndex = 5;
            // 
            // comboBoxDtSubconto1
            // 
            this.comboBoxDtSubconto1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxDtSubconto1.FormattingEnabled = true;
            this.comboBoxDtSubconto1.Location = new Point(76, 37);
            this.comboBoxDtSubconto1.Name = "comboBoxDtSubconto1";
            this.comboBoxDtSubconto1.Size = new Size(161, 21);
            this.comboBoxDtSubconto1.TabIndex = 3;
            // 
            // comboBoxDtAccount
            // 
            this.comboBoxDtAccount.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxDtAccount.FormattingEnabled = true;
            this.comboBoxDtAccount.Location = new Point(76, 16);
            this.comboBoxDtAccount.Name = "comboBoxDtAccount";
            this.comboBoxDtAccount.Size = new Size(161, 21);
            this.comboBoxDtAccount.TabIndex = 1;
            // 
            // labelDtSubconto5
            // 
            this.labelDtSubconto5.Location = new Point(6, 121);
            this.labelDtSubconto5.Name = "labelDtSubconto5";
            this.labelDtSubconto5.Size = new Size(64, 21);
            this.labelDtSubconto5.TabIndex = 10;
            this.labelDtSubconto5.Text = "Субконто 5";
            this.labelDtSubconto5.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // labelDtSubconto4
            // 
            this.labelDtSubconto4.Location = new Point(6, 100);
            this.labelDtSubconto4.Name = "labelDtSubconto4";
            this.labelDtSubconto4.Size = new Size(64, 21);
            this.labelDtSubconto4.TabIndex = 8;
            this.labelDtSubconto4.Text = "Субконто 4";
            this.labelDtSubconto4.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // labelDtSubconto3
            // 
            this.labelDtSubconto3.Location = new Point(6, 79);
            this.labelDtSubconto3.Name = "labelDtSubconto3";
            this.labelDtSubconto3.Size = new Size(64, 21);
            this.labelDtSubconto3.TabIndex = 6;
            this.labelDtSubconto3.Text = "Субконто 3";
            this.labelDtSubconto3.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // labelDtSubconto2
            // 
            this.labelDtSubconto2.Location = new Point(6, 58);
            this.labelDtSubconto2.Name = "labelDtSubconto2";
            this.labelDtSubconto2.Size = new Size(64, 21);
            this.labelDtSubconto2.TabIndex = 4;
            this.labelDtSubconto2.Text = "Субконто 2";
            this.labelDtSubconto2.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // labelDtSubconto1
            // 
            this.labelDtSubconto1.Location = new Point(6, 37);
            this.labelDtSubconto1.Name = "labelDtSubconto1";
            this.labelDtSubconto1.Size = new Size(64, 21);
            this.labelDtSubconto1.TabIndex = 2;
            this.labelDtSubconto1.Text = "Субконто 1";
            this.labelDtSubconto1.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // labelDtAccount
            // 
            this.labelDtAccount.Location = new Point(6, 16);
            this.labelDtAccount.Name = "labelDtAccount";
            this.labelDtAccount.Size = new Size(64, 21);
            this.labelDtAccount.TabIndex = 0;
            this.labelDtAccount.Text = "Счёт";
            this.labelDtAccount.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // textBoxNote
            // 
            this.textBoxNote.Location = new Point(91, 32);
            this.textBoxNote.Name = "textBoxNote";
            this.textBoxNote.Size = new Size(416, 20);
            this.textBoxNote.TabIndex = 3;
            // 
            // labelNote
            // 
            this.labelNote.Location = new Point(12, 32);
            this.labelNote.Name = "labelNote";
            this.labelNote.Size = new Size(73, 20);
            this.labelNote.TabIndex = 2;
            this.labelNote.Text = "Примечание";
            this.labelNote.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // export_1C
            // 
            this.export_1C.DataSetName = "Export_1C";
            this.export_1C.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
            // 
            // ledgerAccountsBindingSource
            // 
            this.ledgerAccountsBindingSource.DataMember = "LedgerAccounts";
            this.ledgerAccountsBindingSource.DataSource = this.export_1C;
            // 
            // ledgerAccountsTableAdapter
            // 
            this.ledgerAccountsTableAdapter.ClearBeforeFill = true;
            // 
            // ledgerSubcontoTypesBindingSource
            // 
            this.ledgerSubcontoTypesBindingSource.DataMember = "LedgerSubcontoTypes";
            this.ledgerSubcontoTypesBindingSource.DataSource = this.export_1C;
            // 
            // ledgerSubcontoTypesTableAdapter
            // 
            this.ledgerSubcontoTypesTableAdapter.ClearBeforeFill = true;
            // 
            // groupBoxCredit
            // 
            this.groupBoxCredit.Controls.Add(this.comboBoxCtSubconto5);
            this.groupBoxCredit.Controls.Add(this.comboBoxCtSubconto4);
            this.groupBoxCredit.Controls.Add(this.comboBoxCtSubconto3);
            this.groupBoxCredit.Controls.Add(this.comboBoxCtSubconto2);
            this.groupBoxCredit.Controls.Add(this.comboBoxCtSubconto1);
            this.groupBoxCredit.Controls.Add(this.comboBoxCtAccount);
            this.groupBoxCredit.Controls.Add(this.labelCtSubconto5);
            this.groupBoxCredit.Controls.Add(this.labelCtSubconto4);
            this.groupBoxCredit.Controls.Add(this.labelCtSubconto3);
            this.groupBoxCredit.Controls.Add(this.labelCtSubconto2);
            this.groupBoxCredit.Controls.Add(this.labelCtSubconto1);
            this.groupBoxCredit.Controls.Add(this.labelCtAccount);
            this.groupBoxCredit.Location = new Point(264, 58);
            this.groupBoxCredit.Name = "groupBoxCredit";
            this.groupBoxCredit.Size = new Size(243, 152);
            this.groupBoxCredit.TabIndex = 5;
            this.groupBoxCredit.TabStop = false;
            this.groupBoxCredit.Text = "Кредит";
            // 
            // comboBoxCtSubconto5
            // 
            this.comboBoxCtSubconto5.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxCtSubconto5.FormattingEnabled = true;
            this.comboBoxCtSubconto5.Location = new Point(76, 121);
            this.comboBoxCtSubconto5.Name = "comboBoxCtSubconto5";
            this.comboBoxCtSubconto5.Size = new Size(161, 21);
            this.comboBoxCtSubconto5.TabIndex = 11;
            // 
            // comboBoxCtSubconto4
            // 
            this.comboBoxCtSubconto4.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxCtSubconto4.FormattingEnabled = true;
            this.comboBoxCtSubconto4.Location = new Point(76, 100);
            this.comboBoxCtSubconto4.Name = "comboBoxCtSubconto4";
            this.comboBoxCtSubconto4.Size = new Size(161, 21);
            this.comboBoxCtSubconto4.TabIndex = 9;
            // 
            // comboBoxCtSubconto3
            // 
            this.comboBoxCtSubconto3.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxCtSubconto3.FormattingEnabled = true;
            this.comboBoxCtSubconto3.Location = new Point(76, 79);
            this.comboBoxCtSubconto3.Name = "comboBoxCtSubconto3";
            this.comboBoxCtSubconto3.Size = new Size(161, 21);
            this.comboBoxCtSubconto3.TabIndex = 7;
            // 
            // comboBoxCtSubconto2
            // 
            this.comboBoxCtSubconto2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxCtSubconto2.FormattingEnabled = true;
            this.comboBoxCtSubconto2.Location = new Point(76, 58);
            this.comboBoxCtSubconto2.Name = "comboBoxCtSubconto2";
            this.comboBoxCtSubconto2.Size = new Size(161, 21);
            this.comboBoxCtSubconto2.TabIndex = 5;
            // 
            // comboBoxCtSubconto1
            // 
            this.comboBoxCtSubconto1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxCtSubconto1.FormattingEnabled = true;
            this.comboBoxCtSubconto1.Location = new Point(76, 37);
            this.comboBoxCtSubconto1.Name = "comboBoxCtSubconto1";
            this.comboBoxCtSubconto1.Size = new Size(161, 21);
            this.comboBoxCtSubconto1.TabIndex = 3;
            // 
            // comboBoxCtAccount
            // 
            this.comboBoxCtAccount.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxCtAccount.FormattingEnabled = true;
            this.comboBoxCtAccount.Location = new Point(76, 16);
            this.comboBoxCtAccount.Name = "comboBoxCtAccount";
            this.comboBoxCtAccount.Size = new Size(161, 21);
            this.comboBoxCtAccount.TabIndex = 1;
            // 
            // labelCtSubconto5
            // 
            this.labelCtSubconto5.Location = new Point(6, 121);
            this.labelCtSubconto5.Name = "labelCtSubconto5";
            this.labelCtSubconto5.Size = new Size(64, 21);
            this.labelCtSubconto5.TabIndex = 10;
            this.labelCtSubconto5.Text = "Субконто 5";
            this.labelCtSubconto5.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // labelCtSubconto4
            // 
            this.labelCtSubconto4.Location = new Point(6, 100);
            this.labelCtSubconto4.Name = "labelCtSubconto4";
            this.labelCtSubconto4.Size = new Size(64, 21);
            this.labelCtSubconto4.TabIndex = 8;
            this.labelCtSubconto4.Text = "Субконто 4";
            this.labelCtSubconto4.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // labelCtSubconto3
            // 
            this.labelCtSubconto3.Location = new Point(6, 79);
            this.labelCtSubconto3.Name = "labelCtSubconto3";
            this.labelCtSubconto3.Size = new Size(64, 21);
            this.labelCtSubconto3.TabIndex = 6;
            this.labelCtSubconto3.Text = "Субконто 3";
            this.labelCtSubconto3.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // labelCtSubconto2
            // 
            this.labelCtSubconto2.Location = new Point(6, 58);
            this.labelCtSubconto2.Name = "labelCtSubconto2";
            this.labelCtSubconto2.Size = new Size(64, 21);
            this.labelCtSubconto2.TabIndex = 4;
            this.labelCtSubconto2.Text = "Субконто 2";
            this.labelCtSubconto2.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // labelCtSubconto1
            // 
            this.labelCtSubconto1.Location = new Point(6, 37);
            this.labelCtSubconto1.Name = "labelCtSubconto1";
            this.labelCtSubconto1.Size = new Size(64, 21);
            this.labelCtSubconto1.TabIndex = 2;
            this.labelCtSubconto1.Text = "Субконто 1";
            this.labelCtSubconto1.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // labelCtAccount
            // 
            this.labelCtAccount.Location = new Point(6, 16);
            this.labelCtAccount.Name = "labelCtAccount";
            this.labelCtAccount.Size = new Size(64, 21);
            this.labelCtAccount.TabIndex = 0;
            this.labelCtAccount.Text = "Счёт";
            this.labelCtAccount.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new Point(432, 216);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(75, 23);
            this.buttonCancel.TabIndex = 7;
            this.buttonCancel.Text = "Отменить";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonAccept
            // 
            this.buttonAccept.DialogResult = DialogResult.OK;
            this.buttonAccept.Location = new Point(351, 216);
            this.buttonAccept.Name = "buttonAccept";
            this.buttonAccept.Size = new Size(75, 23);
            this.buttonAccept.TabIndex = 6;
            this.buttonAccept.Text = "Сохранить";
            this.buttonAccept.UseVisualStyleBackColor = true;
            // 
            // LedgerTransType
            // 
            this.AcceptButton = this.buttonAccept;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new Size(521, 247);
            this.Controls.Add(this.buttonAccept);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.groupBoxCredit);
            this.Controls.Add(this.textBoxNote);
            this.Controls.Add(this.labelNote);
            this.Controls.Add(this.groupBoxDebit);
            this.Controls.Add(this.textBoxName);
            this.Controls.Add(this.labelName);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LedgerTransType";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Тип проводки";
            this.Load += new EventHandler(this.LedgerTransType_Load);
            this.groupBoxDebit.ResumeLayout(false);
            ((ISupportInitialize)(this.export_1C)).EndInit();
            ((ISupportInitialize)(this.ledgerAccountsBindingSource)).EndInit();
            ((ISupportInitialize)(this.ledgerSubcontoTypesBindingSource)).EndInit();
            this.groupBoxCredit.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
