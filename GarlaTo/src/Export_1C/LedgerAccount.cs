using System;
using System.Windows.Forms;
using GarlaTo.Util;
using LedgerAccountsRow = GarlaTo.DataSets.Export_1C.LedgerAccountsRow;

namespace GarlaTo.Export_1C {
    /// <summary>
    /// Dialog for one ledger account: number, name and note, under the parent account it was
    /// opened with (none when editing or at the top level).
    /// </summary>
    public partial class LedgerAccount : Form {
        private readonly int parentId;

        public LedgerAccount( ActionType actionType, LedgerAccounts owner, LedgerAccountsRow parent ) {
            InitializeComponent();
            if ( parent != null ) {
                parentId = parent.Id;
                textBoxParent.Text = parent.AccountNumber + " " + parent.Name;
            }
            Text = actionType == ActionType.Insert ? "Создание счёта" : "Правка счёта";
        }

        /// <summary>
        /// The Id of the parent account, 0 for none.
        /// </summary>
        public int ParentId {
            get { return parentId; }
        }

        public string AccountNumber {
            get { return textBoxAccountNumber.Text; }
            set { textBoxAccountNumber.Text = value; }
        }

        public string AccountName {
            get { return textBoxName.Text; }
            set { textBoxName.Text = value; }
        }

        public string AccountNote {
            get { return textBoxNote.Text; }
            set { textBoxNote.Text = value; }
        }
    }
}
