/*
 * Chooses a margin for a supplier price from a department's rules in RulesCalculation.xml in the
 * current directory. The constructor reads the department's maxPrice and minPrice thresholds and
 * the optional inner list of ranges. Calculate then compares a price with those thresholds and
 * ranges. Any structural error while loading is wrapped in DIException.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using GarlaTo.Util;



namespace GarlaTo.Util
{
    public class PriceCalculation
    {
        private XmlDocument doc;

        private decimal maxSum;

        private double maxMargin;

        private decimal minSum;

        private double minMargin;


        /// <summary>
        /// Set only after both maxPrice and minPrice have been read, and checked by Calculate
        /// before any rule is used.
        /// </summary>
        private bool IsFileLoad = false;

        private List<RulesItemInfo> rules = new List<RulesItemInfo>();

        /// <summary>
        /// If the department element is missing, rulesItemInfo is null and the next call throws.
        /// That exception is wrapped in the DIException below.
        /// </summary>
        public PriceCalculation(int deptId)
        {
            String fileName = System.IO.Directory.GetCurrentDirectory() + "/RulesCalculation.xml";

            doc = new XmlDocument();

            string deptIdString = deptId.ToString();

            try
            {

                doc.Load(fileName);
                 // получим информацию для отдела
                XmlNode rulesItemInfo = doc.SelectSingleNode("/rules/depart[@id='" + deptIdString + "']");

                // получим максимальное значение
                XmlNode xmlNodeMax = rulesItemInfo.SelectSingleNode("maxPrice");
                // Returning early here leaves IsFileLoad false, so every later Calculate call
                // throws.
                if (xmlNodeMax == null) return;

                maxSum = System.Convert.ToDecimal(xmlNodeMax.Attributes["price"].Value, System.Globalization.CultureInfo.InvariantCulture);
                maxMargin = System.Convert.ToDouble(xmlNodeMax.Attributes["margin"].Value, System.Globalization.CultureInfo.InvariantCulture);

                // получим минимальное значение
                XmlNode xmlNodeMin = rulesItemInfo.SelectSingleNode("minPrice");
                if (xmlNodeMin == null) return;

                minSum = System.Convert.ToDecimal(xmlNodeMin.Attributes["price"].Value, System.Globalization.CultureInfo.InvariantCulture);
                minMargin = System.Convert.ToDouble(xmlNodeMin.Attributes["margin"].Value, System.Globalization.CultureInfo.InvariantCulture);


                // The thresholds alone make the object usable, so a missing inner list still
                // counts as loaded.
                IsFileLoad = true;


                // получим внутренний список
                XmlNode xmlInner = rulesItemInfo.SelectSingleNode("inner");
                if (xmlInner == null) return;

                RulesItemInfo item;
                foreach (XmlNode xn in xmlInner.ChildNodes)
                {
                    item = new RulesItemInfo();

                    // All numbers are parsed with the invariant culture, so the file must use "."
                    // as the decimal separator whatever the user's locale.
                    item.Begin = System.Convert.ToDecimal(xn.Attributes["begin"].Value, System.Globalization.CultureInfo.InvariantCulture);
                    item.End = System.Convert.ToDecimal(xn.Attributes["end"].Value, System.Globalization.CultureInfo.InvariantCulture);
                    item.Margin = System.Convert.ToDouble(xn.Attributes["margin"].Value, System.Globalization.CultureInfo.InvariantCulture);
                    rules.Add(item);
                }

            }
            catch (Exception ex)
            {
                throw new DIException("Не верная структура файла правил расчета цен или он отсутсвует", ex);

            }
        }

        // расчет прибыли для указанной цены
        public double Calculate(decimal supplierPrice)
        {
            // если не найден файл правил - то ошибка
            if (!IsFileLoad)
            {
                MessageBox.Show("Неверная структура файла правил расчета цен или он отсутсвует");
                throw new DIException("Не верная структура файла правил расчета цен или он отсутсвует");
            }

            // если цена больше наибольшего значения, то вернем максимальную прибыль
            if (supplierPrice < minSum)
            {
                return minMargin;
            }
            else if (supplierPrice >= maxSum)
            {
                return maxMargin;
            }
            else
            {
                // здесь ищем правило согласно которому расчитывается прибыль
                foreach (RulesItemInfo item in rules)
                {
                    if (supplierPrice >= item.Begin && supplierPrice <= item.End)
                    {
                        return item.Margin;
                    }
                }
            }
            // A price between the thresholds that no range covers gives margin 0.
            return 0;
        }


    }
}
