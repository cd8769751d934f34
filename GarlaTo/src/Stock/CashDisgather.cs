/*
 * Splits one retail pack of a goods party into smaller child packs and shows the result. On load
 * the form shows the source goods and reads its party through PartyDetail, which checks the party
 * and caches it. DivGoods then works out the child prices and quantities, writes the split through
 * a stored query, and reads the result back to fill the destination boxes. Any failure shows a
 * message and closes the form.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using GarlaTo.DataSets.UtilTableAdapters;
using GarlaTo.DataSets.StockTableAdapters;

namespace GarlaTo.Stock
{
    public partial class CashDisgather : Form
    {
        /// <summary>
        /// The goods row chosen by the caller; its name, manufacturer, PartyId and RetailPrice feed
        /// the display and the price split.
        /// </summary>
        private DataSets.Sales.GoodsSearchRow gRow;

        public CashDisgather(DataSets.Sales.GoodsSearchRow gsr)
        {
            if (gsr == null)
            {
                MessageBox.Show("Не выбран разделяемый товар");
                Close();
            }
            gRow = gsr;

            InitializeComponent();
        }

        private DataSets.Util.PartyDefaultRow _partyDetail;
        /// <summary>
        /// Reads the party for gRow.PartyId once and caches it. It returns null and closes the form
        /// if there is no party, if RestQntty is below 1, or if AllowUnPack is false. After a
        /// failure the cache stays null, so the next access queries again.
        /// </summary>
        private DataSets.Util.PartyDefaultRow PartyDetail
        {
            get
            {
                if (_partyDetail != null) return _partyDetail;
                PartyDefaultTableAdapter a = new PartyDefaultTableAdapter();
                DataSets.Util.PartyDefaultDataTable dt = a.GetData(gRow.PartyId);
                if (dt.Count < 1)
                {
                    MessageBox.Show("Не найдена партия. Нельзя разделить");
                    Close();
                    return null;
                }
                DataSets.Util.PartyDefaultRow pr = dt.Rows[0] as DataSets.Util.PartyDefaultRow;
                if (pr.RestQntty < 1)
                {
                    MessageBox.Show("Количество товара в партии меньше одного. Разделить невозможно.");
                    Close();
                    return null;
                }
                if (!pr.AllowUnPack)
                {
                    MessageBox.Show("Данный товар не разрешено разделять. Обратитесь к заведующему аптекой!");
                    Close();
                    return null;
                }
                _partyDetail = pr;
                return pr;
            }
        }

        private void CashDisgather_Load(object sender, EventArgs e)
        {
            textBoxName0.Text = gRow.Name;
            textBoxManufacturer.Text = gRow.ManufacturerName;
            // Clears the cache so each load reads the party afresh.
            _partyDetail = null;
            // A null means a check failed and its message has already been shown.
            if (PartyDetail == null) return;
            textBoxBarcode0.Text = PartyDetail.BarCode;
            textBoxPrice0.Text = gRow.RetailPrice.ToString();
            DivGoods();
        }

        private void DivGoods()
        {
            try
            {
                DisgatheredGoodsTableAdapter gAp = new DisgatheredGoodsTableAdapter();
                DataSets.Stock.DisgatheredGoodsDataTable dt = gAp.GetData(PartyDetail.GoodsId);
                if (dt.Count < 1)
                {
                    MessageBox.Show("Не найден товар!");
                    Close();
                }
                DataSets.Stock.DisgatheredGoodsRow gRowNext = dt.Rows[0] as DataSets.Stock.DisgatheredGoodsRow;
                if (gRowNext.IsIdNull())
                {
                    MessageBox.Show("Товар в данной партии нельзя разделить! Не задан дочерний товар!");
                    Close();
                }
                DataSets.Stock.DisgatheredGoodsRow disGoods = dt.Rows[0] as DataSets.Stock.DisgatheredGoodsRow;
                // Example: RetailPack 10 and RetailPackChild 2 give diving 5 and rest 0.
                // RetailPackChild 3 leaves rest 1, so the split is refused. A RetailPackChild of 0
                // throws at the division and goes to the general catch.
                int disgatherPack = PartyDetail.RetailPack;
                decimal disPrice = gRow.RetailPrice;
                int childPack = disGoods.RetailPackChild;
                int diving = disgatherPack / childPack;
                int divingRest = disgatherPack % childPack;
                if (divingRest != 0)
                {
                    MessageBox.Show("Невозможно разделить товар! Количество в родительском товаре в разделяемой упаковке не делиться нацело на количество в дочерней!");
                    return;
                }
                decimal nextPrice = disPrice / diving;

                // A diving of 1 means the child pack is no smaller than the parent, so there is
                // nothing to split.
                if (diving < 2)
                {
                    MessageBox.Show("Невозможно разделить товар!");
                    return;
                }

                // Rounds down to two decimals: 100.00 / 3 = 33.333… becomes 33.33.
                nextPrice = Math.Floor(nextPrice * 100) / 100;
                decimal? newPrice = null;
                int? qntty = null;
                decimal? disNextPrice = null;
                int? disQntty = null;
                int? newId = null;
                // One unit takes whatever the rounding leaves over, so the parts add up to the
                // original price. For 100.00 split into 3, diving becomes 2 and newPrice = 100.00
                // − 33.33 × 2 = 33.34. The result is 1 unit at 33.34 and 2 units at 33.33.
                diving--;
                newPrice = disPrice - nextPrice * diving;
                qntty = 1;
                disNextPrice = nextPrice;
                disQntty = diving;

                StockQueries a = new StockQueries();
                // Sends the party, the child goods id, both price and quantity pairs, an empty
                // note and the current login. The new record id comes back through newId.
                a.DisgatherGoodsInsert(PartyDetail.Id, disGoods.Id, newPrice, qntty, disNextPrice, disQntty, string.Empty, FirstForm.Login, ref newId);
                if (!newId.HasValue)
                {
                    MessageBox.Show("Не удалось разукомлектовать товар");
                    Close();
                }

                DisgatherTableAdapter dA = new DisgatherTableAdapter();
                DataSets.Stock.DisgatherDataTable dDt = dA.GetData(newId.Value);
                if (dDt.Count < 1)
                {
                    MessageBox.Show("Не удалось разукомлектовать товар");
                    Close();
                }
                DataSets.Stock.DisgatherRow dR = null;
                // When two rows come back, the second is shown; otherwise the first.
                if (dDt.Count == 2) dR = dDt.Rows[1] as DataSets.Stock.DisgatherRow;
                else dR = dDt.Rows[0] as DataSets.Stock.DisgatherRow;
                // Each box is filled only when its column is not null; the second position has no
                // name box.
                if (!dR.IsGoodsName1Null()) textBoxName1.Text = dR.GoodsName1;
                if (!dR.IsBarcode1Null()) textBoxBarcode1.Text = dR.Barcode1;
                if (!dR.IsRetailPrice1Null()) textBoxPrice1.Text = dR.RetailPrice1.ToString();
                if (!dR.IsQntty1Null()) textBoxQntty1.Text = dR.Qntty1.ToString();
                if (!dR.IsBarcode2Null()) textBoxBarcode2.Text = dR.Barcode2;
                if (!dR.IsRetailPrice2Null()) textBoxPrice2.Text = dR.RetailPrice2.ToString();
                if (!dR.IsQntty2Null()) textBoxQntty2.Text = dR.Qntty2.ToString();
            }
            catch (System.Data.SqlClient.SqlException exc)
            {
                MessageBox.Show("Не удалось разукомлектовать товар" + exc.Message);
                Close();
            }
            catch (Exception exc)
            {
                MessageBox.Show("Не удалось разукомлектовать товар" + exc.Message);
                Close();
            }

        }


        /// <summary>
        /// Only closes the form; the split was already written during Load.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
