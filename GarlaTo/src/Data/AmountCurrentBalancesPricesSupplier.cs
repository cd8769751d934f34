namespace GarlaTo.Data
{
    using System;
    using System.Data;

    /// <summary>
    /// Поставщик данных для задачи "Новейшие остатки: СНТ".
    /// </summary>
    public class AmountCurrentBalancesPricesSupplier
    {
        /// <summary>
        /// Конструктор поставщика данных для задачи "Новейшие остатки: СНТ".
        /// </summary>
        public AmountCurrentBalancesPricesSupplier()
        {
        }


        /// <summary>
        /// Строка запроса.
        /// </summary>
        public class AmountCurrentBalancesPrices
        {
            private string name; // Наименование товара.
            private decimal sumNo; // Сумма.
            private int countNo; // Количество.

            IDataRecord record; // Источник строк.

            /// <summary>
            /// Конструктор без парметров.
            /// </summary>
            private AmountCurrentBalancesPrices()
            {

            }

            /// <summary>
            /// Конструктор.
            /// </summary>
            public AmountCurrentBalancesPrices(IDataRecord record)
            {
                // A null record is rejected here, before any column is read.
                if (record == null) throw new ArgumentNullException("reader");

                Record = record;
                // Every column is read once, in the constructor, so the values stay fixed even if
                // the record moves on later.
                Init();
            }

            private void Init()
            {
                // A DBNull name becomes an empty string rather than null.
                Name = Convert.ToString(Record["Name"]);
                // A DBNull value here throws InvalidCastException, so this column must always hold
                // a number.
                sum_no = Convert.ToDecimal(Record["sum_no"]);
                // A non-integer value is rounded to the nearest even integer, so 2.5 gives 2 and
                // 3.5 gives 4. A value outside the Int32 range throws OverflowException.
                count_no = Convert.ToInt32(Record["count_no"]);
            }

            /// <summary>
            /// Наименование товара.
            /// </summary>
            public string Name
            {
                get { return name; }
                // Private setters make the row read-only after construction.
                private set { name = value; }
            }

            /// <summary>
            /// Сумма.
            /// </summary>
            public decimal sum_no
            {
                get { return sumNo; }
                private set { sumNo = value; }
            }

            /// <summary>
            /// Количество.
            /// </summary>
            public int count_no
            {
                get { return countNo; }
                private set { countNo = value; }
            }

            /// <summary>
            /// Источник строк.
            /// </summary>
            private IDataRecord Record
            {
                get { return record; }
                set { record = value; }
            }
        }
    }
}
