/*
 * Edits one assortment row of a caller's table and, once that row exists, the goods tied to it.
 * Load fills the four combo boxes from the Catalog, MedForm, Manufacturer and Country data, then
 * ShowRow copies the row into the controls and shows the row's goods. Save writes the controls
 * back into the row, adds a new row to the table and sends it through AssortmentTableAdapter,
 * which also enables the goods group. Goods buttons call Goods methods directly and then
 * RefreshGoods rebuilds the grid. The field row is the shared state: null means a new, unsaved
 * item, and every goods action reads row.Id.
 */
using System;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using GarlaTo.Data;
using GarlaTo.DataSets.DictionaryTableAdapters;
using GarlaTo.Util;

namespace GarlaTo.Dictionary
{
    /// <summary>
    /// Adds or edits an assortment item of the list's table, and the goods of the item (its
    /// manufacturers, countries and packs) through Data.Goods.
    /// </summary>
    public partial class AssortmentDetails : Form
    {
        /// <summary>
        /// New rows are added to this table on save, and Edit looks its row up here.
        /// </summary>
        private readonly DataSets.Dictionary.AssortmentDataTable table;
        /// <summary>
        /// Stays null while adding until the first successful save; grbGoods is disabled while it
        /// is null.
        /// </summary>
        private DataSets.Dictionary.AssortmentRow row;

        /// <summary>
        /// Only Edit sets row; for any other action the form starts empty. If FindById finds
        /// nothing, the form also behaves as adding.
        /// </summary>
        public AssortmentDetails(ActionType action, DataSets.Dictionary.AssortmentDataTable table, int id)
        {
            InitializeComponent();
            this.table = table;
            if (action == ActionType.Edit)
                row = table.FindById(id);
        }

        private void AssortmentDetails_Load(object sender, EventArgs e)
        {
            try
            {
                // Data sources are bound before ShowRow so its SelectedValue assignments can match
                // against the Id value member.
                cbCatalog.DataSource = Catalog.Data;
                cbMedForm.DataSource = MedForm.Data;
                cbManufacturer.DataSource = Manufacturer.Data;
                cbCountry.DataSource = Country.Data;
                ShowRow();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, Properties.Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void ShowRow()
        {
            // Keeping the goods group disabled for a new item keeps the goods buttons, which
            // dereference row, out of reach.
            grbGoods.Enabled = row != null;
            if (row == null)
            {
                // Binding selects the first list item by default; -1 clears both boxes so nothing
                // is picked silently.
                cbCatalog.SelectedIndex = cbMedForm.SelectedIndex = -1;
                return;
            }
            Text = "Ассортимент: " + row.Name;
            txbName.Text = row.Name;
            cbCatalog.SelectedValue = row["CatalogId"];
            cbMedForm.SelectedValue = row["MedFormId"];
            // DBNull.ToString() yields an empty string, so null columns show as blank boxes.
            txbABList.Text = row["ABList"].ToString();
            txbNotPatentedRus.Text = row["NotPatentedRus"].ToString();
            txbNotPatentedLat.Text = row["NotPatentedLat"].ToString();
            txbStoreTemperature.Text = row["StoreTemperature"].ToString();
            txbBeforeOverdue.Text = row["BeforeOverdue"].ToString();
            txbReferentPrice.Text = row["ReferentPrice"].ToString();
            // The picker's check box stands for a non-null date; Value is set only when a date
            // exists, since casting DBNull to DateTime would throw.
            dtpReferentDate.Checked = !row.IsNull("ReferentDate");
            if (dtpReferentDate.Checked)
                dtpReferentDate.Value = (DateTime)row["ReferentDate"];
            txbNote.Text = row["Note"].ToString();
            chbGNVLS.Checked = row.GNVLS;
            chbMandatory.Checked = row.Mandatory;
            chbNoRecipe.Checked = row.NoRecipe;
            ShowGoods();
        }

        private void ShowGoods()
        {
            // The filter is built from the integer Id, e.g. Id 42 gives "AssortmentId = 42"; only
            // current rows of Goods.Data are shown.
            dgvGoods.DataSource = new DataView(Goods.Data, "AssortmentId = " + row.Id, "", DataViewRowState.CurrentRows);
        }

        /// <summary>
        /// Blank or all-space text becomes DBNull; otherwise the trimmed text goes to parse, so "
        /// 12 " reaches parse as "12". Parse errors propagate to the caller's catch.
        /// </summary>
        private static object Text2Value(string text, Func<string, object> parse)
        {
            return text.Trim().Length == 0 ? DBNull.Value : parse(text.Trim());
        }

        /// <summary>
        /// Writes the item; a new one joins the list's table.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (txbName.Text.Trim().Length == 0)
            {
                MessageBox.Show(this, "Введите наименование", Properties.Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            bool added = row == null;
            // When editing, r is the live row itself, so the assignments below change it before
            // the update is attempted.
            DataSets.Dictionary.AssortmentRow r = added ? table.NewAssortmentRow() : row;
            try
            {
                r.Name = txbName.Text.Trim();
                // With nothing selected the id becomes 0 and the name DBNull.
                r["CatalogId"] = cbCatalog.SelectedValue ?? 0;
                r["CatalogName"] = cbCatalog.SelectedValue == null ? (object)DBNull.Value : cbCatalog.Text;
                r["MedFormId"] = cbMedForm.SelectedValue ?? 0;
                r["MedFormName"] = cbMedForm.SelectedValue == null ? (object)DBNull.Value : cbMedForm.Text;
                r["ABList"] = Text2Value(txbABList.Text, s => s);
                r["NotPatentedRus"] = Text2Value(txbNotPatentedRus.Text, s => s);
                r["NotPatentedLat"] = Text2Value(txbNotPatentedLat.Text, s => s);
                r["StoreTemperature"] = Text2Value(txbStoreTemperature.Text, s => s);
                r["BeforeOverdue"] = Text2Value(txbBeforeOverdue.Text, s => int.Parse(s));
                // A comma is turned into a dot and parsed invariantly, so "12,50" and "12.50" both
                // give 12.50; text with a thousands separator such as "1,234.5" becomes "1.234.5"
                // and fails to parse.
                r["ReferentPrice"] = Text2Value(txbReferentPrice.Text, s => decimal.Parse(s.Replace(',', '.'), CultureInfo.InvariantCulture));
                // Only the date part is stored; the time of day is dropped.
                r["ReferentDate"] = dtpReferentDate.Checked ? (object)dtpReferentDate.Value.Date : DBNull.Value;
                r["Note"] = Text2Value(txbNote.Text, s => s);
                r.GNVLS = chbGNVLS.Checked;
                r.Mandatory = chbMandatory.Checked;
                r.NoRecipe = chbNoRecipe.Checked;
                // The row joins the table before Update so the adapter sees it in Added state and
                // inserts it.
                if (added)
                    table.Rows.Add(r);
                new AssortmentTableAdapter().Update(r);
                // row is replaced only after a successful write, so a failed first save leaves the
                // form in add mode.
                row = r;
                ShowRow();
            }
            catch (Exception ex)
            {
                // a new row that failed before it joined the table has nothing to undo
                if (!added)
                    r.RejectChanges();
                else if (r.RowState != DataRowState.Detached)
                    table.Rows.Remove(r);
                MessageBox.Show(this, ex.Message, Properties.Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private DataSets.Dictionary.vwGoodsDetailedRow SelectedGoods
        {
            get
            {
                // With MultiSelect off, at most one row is selected; none gives null.
                if (dgvGoods.SelectedRows.Count < 1) return null;
                DataRowView view = dgvGoods.SelectedRows[0].DataBoundItem as DataRowView;
                // The bound item's row is cast to vwGoodsDetailedRow, so Goods.Data must hold rows
                // of that type.
                return view == null ? null : (DataSets.Dictionary.vwGoodsDetailedRow)view.Row;
            }
        }

        private void dgvGoods_SelectionChanged(object sender, EventArgs e)
        {
            DataSets.Dictionary.vwGoodsDetailedRow g = SelectedGoods;
            // An empty selection leaves the goods editor as it was.
            if (g == null) return;
            cbManufacturer.SelectedValue = g.ManufacturerId;
            cbCountry.SelectedValue = g.CountryId;
            // NumericUpDown throws if a pack value lies outside its 1 to 10000 range.
            nudWholesalePack.Value = g.WholesalePack;
            nudRetailPack.Value = g.RetailPack;
            txbBarCode.Text = g["ManufactureBarCode"].ToString();
        }

        private bool GoodsChosen()
        {
            // Both combo boxes must have a value because the goods calls cast SelectedValue to
            // int.
            if (cbManufacturer.SelectedValue != null && cbCountry.SelectedValue != null) return true;
            MessageBox.Show(this, "Выберите производителя и страну", Properties.Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
            return false;
        }

        private string BarCode
        {
            // A blank bar code is passed to Goods as null rather than as an empty string.
            get { return txbBarCode.Text.Trim().Length == 0 ? null : txbBarCode.Text.Trim(); }
        }

        /// <summary>
        /// Goods of the same manufacturer, country and retail pack as existing goods are refused.
        /// </summary>
        private void btnGoodsAdd_Click(object sender, EventArgs e)
        {
            if (!GoodsChosen()) return;
            try
            {
                // Int32.MinValue from IfExist means no match; wholesale pack and bar code are not
                // part of the comparison.
                if (Goods.IfExist(row.Id, (int)cbManufacturer.SelectedValue, (int)cbCountry.SelectedValue, (int)nudRetailPack.Value) != Int32.MinValue)
                {
                    MessageBox.Show(this, "Такой товар уже есть", Properties.Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                Goods.NewGood(row.Id, (int)cbManufacturer.SelectedValue, (int)cbCountry.SelectedValue, (int)nudWholesalePack.Value,
                    (int)nudRetailPack.Value, null, false, BarCode, null, false, null, DateTime.Now, FirstForm.Login);
                RefreshGoods();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, Properties.Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnGoodsEdit_Click(object sender, EventArgs e)
        {
            DataSets.Dictionary.vwGoodsDetailedRow g = SelectedGoods;
            if (g == null || !GoodsChosen()) return;
            try
            {
                // Fields the form does not edit are passed back from the selected goods unchanged,
                // DBNull ones as null, together with its Id and MD.
                Goods.GoodsModifi(row.Id, (int)cbManufacturer.SelectedValue, (int)cbCountry.SelectedValue, (int)nudWholesalePack.Value,
                    (int)nudRetailPack.Value, g.IsNull("ChildId") ? null : (int?)g["ChildId"], g.AllowUnPack, BarCode,
                    g.IsNull("FixedPrice") ? null : (decimal?)g["FixedPrice"], g.ToDelete, g.DefekturaAggregate,
                    g.IsNull("Note") ? null : (string)g["Note"], DateTime.Now, FirstForm.Login, g.Id, g.MD);
                RefreshGoods();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, Properties.Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnGoodsDelete_Click(object sender, EventArgs e)
        {
            DataSets.Dictionary.vwGoodsDetailedRow g = SelectedGoods;
            if (g == null) return;
            try
            {
                // A result below 1 is reported as a change or deletion by another user; the grid
                // is refreshed either way.
                if (Goods.GoodsDelete(g.Id, g.MD, FirstForm.Login) < 1)
                    MessageBox.Show(this, "Товар изменён или удалён другим пользователем", Properties.Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                RefreshGoods();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, Properties.Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void RefreshGoods()
        {
            // Goods.ClearData runs before ShowGoods so the new view is built over Goods.Data after
            // the change.
            Goods.ClearData();
            ShowGoods();
        }
    }
}
