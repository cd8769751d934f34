/*
 * Holds one margin rule read by PriceCalculation: a price range from Begin to End, both ends
 * included, with the Margin applied to prices in that range.
 */
namespace GarlaTo.Util
{
    public class RulesItemInfo
    {
        private decimal _begin;

        private decimal _end;

        private double _margin;

        /// <summary>
        /// Начальная граница
        /// </summary>
        public decimal Begin
        {
            get { return _begin; }
            set { _begin = value; }
        }

        /// <summary>
        /// Конечная граница
        /// </summary>
        public decimal End
        {
            get { return _end; }
            set { _end = value; }
        }

        /// <summary>
        /// Прибыль
        /// </summary>
        public double Margin
        {
            get { return _margin; }
            set { _margin = value; }
        }
        
    }
}
