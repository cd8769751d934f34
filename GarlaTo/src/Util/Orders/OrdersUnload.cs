/*
 * Sends stored purchase orders for one department to suppliers through the RalteTro.Orders
 * exporters, then optionally starts an external program. Unload reads the order list from Setting2
 * and keeps only the entries whose Note equals the department id. It sends each one to a Do*
 * method chosen by its OrderType. Each Do* method fills in one exporter's contragent, document
 * number and folders, then calls its Unload with the ValmeTor connection string and the note. Each
 * Do* method catches its own errors and shows a message box, so one failing supplier does not stop
 * the rest. GetParentContragent is an independent database lookup.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;
using GarlaTo.Properties;

namespace GarlaTo.Util.Orders
{
    public class OrdersUnload
    {
        /// <summary>
        /// Exports document docNum for every configured order bound to department deptId. Example:
        /// deptId 2 gives criteria "2", so only orders whose Note is exactly "2" are processed.
        /// </summary>
        public void Unload(string docNum, int deptId)
        {
            string criteria = System.Convert.ToString(deptId);
            // The settings file is read from disk on every call, so edits saved through
            // Setting2.Save take effect on the next unload.
            SettingFile setting = Setting2.GetSetting();
            List<OrderInfo> orders = setting.Orders;
            foreach (OrderInfo order in orders)
            {
                // Note is compared as a string, so a value such as " 2" or "02" does not match
                // department 2.
                if (order.Note != criteria) continue;
                // Order types without a case here are skipped silently.
                switch (order.OrderType)
                {
                    case OrderType.MORON:
                        DoMoron(order, docNum, order.Note);
                        break;

                    case OrderType.TALTALIA:
                        DoTaltalia(order, docNum, order.Note);
                        break;

                    case OrderType.APTEKA2002:
                        DoApteka2002(order, docNum, order.Note);
                        break;

                    case OrderType.KATREN:
                        DoKatren(order, docNum, order.Note);
                        break;

                    case OrderType.GENESIS:
                        DoGenesis(order, docNum, order.Note);
                        break;

                    case OrderType.SIA:
                        DoSIA(order, docNum, order.Note);
                        break;

                    case OrderType.APTEKAHOLDING:
                        DoAptekaHolding(order, docNum, order.Note);
                        break;
                }
            }

            // The external program is started after every order has been processed, including
            // orders that failed. Failures that escape RunOuterProgramm are shown with their full
            // details.
            try
            {
                RunOuterProgramm();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }

        }

        /// <summary>
        /// Launches the program whose path is stored in the settings file as
        /// OrderUnloadProgrammFilePath.
        /// </summary>
        private void RunOuterProgramm()
        {
            SettingFile settingFile = Setting2.GetSetting();
            string programmFilePath = settingFile.OrderUnloadProgrammFilePath;
            // An empty setting means no program is configured, so nothing happens and no message
            // is shown.
            if (String.IsNullOrEmpty(programmFilePath)) return;
            if (!System.IO.File.Exists(programmFilePath))
            {
                MessageBox.Show("Файла " + programmFilePath + " не существует");
                return;
            }
            // Process.Start with a file path lets the shell open it, so the setting can point at
            // an executable or at a document with an associated program.
            System.Diagnostics.Process.Start(programmFilePath);
        }

        /// <summary>
        /// SIA orders are written straight into OrderPath, with no per-note subfolder.
        /// </summary>
        private void DoSIA(OrderInfo o, string docNum, string note)
        {
            try
            {
                RalteTro.Orders.CIA md = new RalteTro.Orders.CIA();
                md.ContragentId = o.ContragentId;
                md.DocId = docNum;
                md.Path = o.OrderPath;

                string connectionString = GarlaTo.Properties.Settings.Default.ValmeTorConnectionString;
                md.Unload(connectionString, note);

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Не удалось выгрузить заказ для СИИ",
                    MessageBoxButtons.OK, MessageBoxIcon.Stop);

            }
        }

        private void DoProfitMed(OrderInfo o, string docNum, string note)
        {
            try
            {
                RalteTro.Orders.Genesis md = new RalteTro.Orders.Genesis();
                md.ContragentId = o.ContragentId;
                md.DocId = docNum;
                // Paths are built by joining strings with a backslash. Example: OrderPath "Orders"
                // and note "2" give template "Orders\Zakazy\table1.DBF" and output folder
                // "Orders\2".
                md.OrderTemplatePath = o.OrderPath + "\\Zakazy\\table1.DBF";
                md.Path = o.OrderPath + "\\" + note;
                md.TableName = "table1.DBF";

                string connectionString = GarlaTo.Properties.Settings.Default.ValmeTorConnectionString;
                md.Unload(connectionString, note);

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Не удалось выгрузить заказ для Профит мед",
                    MessageBoxButtons.OK, MessageBoxIcon.Stop);

            }
        }

        /// <summary>
        /// Genesis orders use the shared table1.DBF template from the Zakazy subfolder and write
        /// into the subfolder named after the note.
        /// </summary>
        private void DoGenesis(OrderInfo o, string docNum, string note)
        {
            try
            {
                RalteTro.Orders.Genesis md = new RalteTro.Orders.Genesis();
                md.ContragentId = o.ContragentId;
                md.DocId = docNum;
                md.OrderTemplatePath = o.OrderPath + "\\Zakazy\\table1.DBF";
                md.Path = o.OrderPath + "\\" + note;
                md.TableName = "table1.DBF";

                string connectionString = GarlaTo.Properties.Settings.Default.ValmeTorConnectionString;
                md.Unload(connectionString, note);

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Не удалось выгрузить заказ для Генезис",
                    MessageBoxButtons.OK, MessageBoxIcon.Stop);

            }
        }

        /// <summary>
        /// Moron is the only exporter here that also receives the supplier's PricePath, together
        /// with its own 00000001.DBF template.
        /// </summary>
        private void DoMoron(OrderInfo o, string docNum, string note)
        {
            try
            {
                RalteTro.Orders.Moron md = new RalteTro.Orders.Moron();
                // AptekaName is always sent as an empty string.
                md.AptekaName = "";
                md.ContragentId = o.ContragentId;
                md.PricePath = o.PricePath;
                md.Path = o.OrderPath + "\\" + note;
                md.OrderTemplatePath = o.OrderPath + "\\Zakazy\\00000001.DBF";
                md.DocId = docNum;
                md.TableName = "00000001.DBF";

                string connectionString = GarlaTo.Properties.Settings.Default.ValmeTorConnectionString;
                md.Unload(connectionString, note);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Не удалось выгрузить заказ для Морон",
                    MessageBoxButtons.OK, MessageBoxIcon.Stop);

            }
        }

        /// <summary>
        /// Katren orders are written straight into OrderPath without the note subfolder.
        /// </summary>
        private void DoKatren(OrderInfo o, string docNum, string note)
        {
            try
            {
                RalteTro.Orders.Katren md = new RalteTro.Orders.Katren();
                md.ContragentId = o.ContragentId;
                md.DocId = docNum;
                md.Path = o.OrderPath;

                string connectionString = GarlaTo.Properties.Settings.Default.ValmeTorConnectionString;
                md.Unload(connectionString, note);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Не удалось выгрузить заказ для Катрен",
                    MessageBoxButtons.OK, MessageBoxIcon.Stop);

            }
        }

        /// <summary>
        /// Apteka2002 uses the same template and folder layout as Genesis.
        /// </summary>
        private void DoApteka2002(OrderInfo o, string docNum, string note)
        {
            try
            {
                RalteTro.Orders.Apteka2002 md = new RalteTro.Orders.Apteka2002();
                md.ContragentId = o.ContragentId;
                md.DocId = docNum;
                md.OrderTemplatePath = @o.OrderPath + "\\Zakazy\\table1.DBF";
                md.Path = o.OrderPath + "\\" + note;
                md.TableName = "table1.DBF";

                string connectionString = GarlaTo.Properties.Settings.Default.ValmeTorConnectionString;
                md.Unload(connectionString, note);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Не удалось выгрузить заказ в формате Аптека 2002",
                    MessageBoxButtons.OK, MessageBoxIcon.Stop);

            }
        }

        /// <summary>
        /// AptekaHolding also needs a PODRCD code, which is looked up per note in the app setting
        /// AptekaHoldingPODRCD.
        /// </summary>
        private void DoAptekaHolding(OrderInfo o, string docNum, string note)
        {
            try
            {
                RalteTro.Orders.AptekaHolding md = new RalteTro.Orders.AptekaHolding();
                md.ContragentId = o.ContragentId;
                md.DocId = docNum;
                md.OrderTemplatePath = @o.OrderPath + "\\Zakazy\\table1.DBF";
                md.Path = o.OrderPath + "\\" + note;
                md.TableName = "table1.DBF";
                // PODRCD starts at 0. It stays 0 if the lookup below fails, and the export still
                // runs.
                md.PODRCD = 0;

                String Podrrcd = String.Empty;

                try
                {
                    // The setting is expected to hold entries of the form "[note]=code;". Example:
                    // "[2]=15;[3]=27;" with note "3" gives key "[3]=", found at index 7. The code
                    // starts at 11 and the next ";" is at 13, so "27" is parsed and PODRCD is 27.
                    String appSettings = System.Configuration.ConfigurationSettings.AppSettings["AptekaHoldingPODRCD"];
                    // The key is built before anything that can fail, so the error message below
                    // can name the key being searched for.
                    Podrrcd = "[" + o.Note + "]=";
                    int start = appSettings.IndexOf(Podrrcd,0);
                    // A missing key is turned into an exception so that it reaches the same catch
                    // block as a parse failure.
                    if (start < 0) throw new KeyNotFoundException(Podrrcd);
                    // The code must end with ";". Without it finish is -1, Substring throws, and
                    // the catch below handles it.
                    int finish = appSettings.IndexOf(";", start + Podrrcd.Length);
                    String tempP = appSettings.Substring(start + Podrrcd.Length, finish - (start + Podrrcd.Length));
                    md.PODRCD = int.Parse(tempP);
                }
                catch
                {
                    MessageBox.Show("Ошибка подстановки кода подразделения для Аптеки-Холдинг." + Environment.NewLine + 
                        "Не удалось найти данные для кода " + Podrrcd + Environment.NewLine + 
                        "Необходимо выполнить пропись данных в столбец PODRCD вручную.");
                }

                string connectionString = GarlaTo.Properties.Settings.Default.ValmeTorConnectionString;
                md.Unload(connectionString, note);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Не удалось выгрузить заказ для Аптека холдинг",
                    MessageBoxButtons.OK, MessageBoxIcon.Stop);

            }
        }

        /// <summary>
        /// Taltalia orders are written straight into OrderPath with no note subfolder.
        /// </summary>
        private void DoTaltalia(OrderInfo o, string docNum, string note)
        {
            try
            {
                RalteTro.Orders.Taltalia md = new RalteTro.Orders.Taltalia();
                md.Path = o.OrderPath;
                md.ContragentId = o.ContragentId;
                md.DocId = docNum;
                string connectionString = GarlaTo.Properties.Settings.Default.ValmeTorConnectionString;
                md.Unload(connectionString, note);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Не удалось выгрузить заказ для Протек",
                    MessageBoxButtons.OK, MessageBoxIcon.Stop);

            }
        }

        /// <summary>
        /// Returns the parent contragent id for a contragent that appears in
        /// PR.ContragentVsContragents either as parent or as child.
        /// </summary>
        public int GetParentContragent(int contragentId)
        {
            // If contragentId is itself a parent, the row matches on the first condition and the
            // id is returned unchanged. TOP (1) has no ORDER BY, so when several rows match, the
            // row returned is not determined.
            string sql = @"SELECT     TOP (1) ParentContragentId
FROM         PR.ContragentVsContragents
WHERE     (ParentContragentId = @ContragentId) OR
                      (ChildContragentId = @ContragentId)";
            using (
                SqlConnection conn =
                    new SqlConnection(GarlaTo.Properties.Settings.Default.ValmeTorConnectionString))
            {
                try
                {
                    SqlCommand command = new SqlCommand(sql, conn);
                    command.Parameters.AddWithValue("@ContragentId", contragentId);
                    conn.Open();
                    object i = command.ExecuteScalar();
                    // ExecuteScalar gives null when no row matches and DBNull when the column is
                    // NULL. Both cases are turned into an exception that carries the id.
                    if ((i == null) || (System.Convert.IsDBNull(i)))
                    {
                        throw new Exception("Не удалось получить идентификатор родительского контрагента!" + Environment.NewLine + "ID=" + contragentId);
                    }
                    return System.Convert.ToInt32(i);
                }
                catch (SqlException ex)
                {
                    string a = ex.ToString();
                    throw;
                }
                catch (Exception ex)
                {
                    string a = ex.ToString();
                    throw;
                }
            }            
        }

    }
}
