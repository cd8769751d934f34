using System;
using System.Collections;
using DrvFRLib;
using GarlaTo.Properties;

namespace GarlaTo.Util
{

	/// <summary>
	/// Static вспомогательный класс для работы с ККМ.
	/// </summary>
	/// <remarks>
	/// Представлен в виде статического класса (для удобства использования),
	/// но имеет ограничение на использование - только с одним ККМ в рамках одного приложения (вообще-то это не страшно).
	/// </remarks>
	public static class CashRecorder
	{
		/// <summary>
		/// One driver instance serves the whole process. Every wrapper method sets properties on it
		/// and then calls it, so two such sequences must not interleave.
		/// </summary>
		private static DrvFRLib.DrvFRClass recorder = new DrvFRLib.DrvFRClass();
		private static CheckCutMode cutMode = CheckCutMode.Partial;
		static internal int password;
		private static bool opened = false;

		//----------------------------------------------------------------
		// Public interface
		//----------------------------------------------------------------
		/// <summary>
		/// Фискальный регистратор.
		/// </summary>
		public static DrvFRLib.DrvFRClass Recorder
		{
			get
			{
				return recorder;
			}
		}
		/// <summary>
		/// Имя порта.
		/// </summary>
		public static string PortName
		{
			get
			{
				// The driver's PortNumber is zero-based. For example, PortNumber 0 reads as
				// "COM1".
				return "COM" + (recorder.PortNumber + 1).ToString();
			}
			set
			{
				// Only four-character names pass, so "COM1" through "COM9" are accepted and
				// "COM10" throws. The prefix is compared case-insensitively, so "com3" sets
				// PortNumber 2.
				if (value != null && value.Length == 4 && String.Compare(value.Substring(0, 3), "COM", true) == 0)
				{
					int port;
					if (Int32.TryParse(value.Substring(3), out port))
					{
						recorder.PortNumber = port - 1;
					}
					else
					{
						throw new Exception(Resources.strIncorrectComPortName);
					}
				}
				else
				{
					throw new Exception(Resources.strIncorrectComPortName);
				}
			}
		}
		/// <summary>
		/// Скорость обмена с ККМ.
		/// </summary>
		public static int BaudRate
		{
			get
			{
				// The driver stores the rate as an index from 0 to 6. Any other index reads as 0.
				switch (recorder.BaudRate)
				{
					case (0):
						return 2400;
					case (1):
						return 4800;
					case (2):
						return 9600;
					case (3):
						return 19200;
					case (4):
						return 38400;
					case (5):
						return 57600;
					case (6):
						return 115200;
				}
				return 0;
			}
			set
			{
				// This is the inverse of the getter. A rate outside these seven throws, and the
				// list matches the configuration validator.
				switch (value)
				{
					case 2400:
						recorder.BaudRate = 0;
						break;
					case 4800:
						recorder.BaudRate = 1;
						break;
					case 9600:
						recorder.BaudRate = 2;
						break;
					case 19200:
						recorder.BaudRate = 3;
						break;
					case 38400:
						recorder.BaudRate = 4;
						break;
					case 57600:
						recorder.BaudRate = 5;
						break;
					case 115200:
						recorder.BaudRate = 6;
						break;
					default:
						throw new Exception(Resources.strIncorrectBaudRateValue);
				}
			}
		}
		/// <summary>
		/// Время ожидания ответа ККМ.
		/// </summary>
		public static byte Timeout
		{
			get
			{
				return (byte)recorder.Timeout;
			}
			set
			{
				recorder.Timeout = value;
			}
		}
		/// <summary>
		/// Вид отрезки чека.
		/// </summary>
		public static CheckCutMode CutMode
		{
			get
			{
				return cutMode;
			}
			set
			{
				cutMode = value;
			}
		}
		/// <summary>
		/// Получить значение свойства Cutter драйвера по вэлью перечисления CheckCutMode.
		/// </summary>
		/// <param name="cutMode"></param>
		/// <returns></returns>
		private static bool CutType(CheckCutMode cutMode)
		{
			// Full maps to false for the driver. Every other mode, including Partial, maps to
			// true.
			return(cutMode == CheckCutMode.Full ? false : true);
		}
		/// <summary>
		/// Пароль оператора ККМ.
		/// </summary>
		public static int Password
		{
			get
			{
				return recorder.Password;
			}
			set
			{
				recorder.Password = value;
			}
		}
		/// <summary>
		/// SerialNumber ККМ.
		/// </summary>
		public static string SerialNumber
		{
			get
			{
				// The status is refreshed first, so the serial number comes from the device rather
				// than from a stale driver field.
				recorder.GetECRStatus();
				return recorder.SerialNumber;
			}
		}
		/// <summary>
		/// Текущая дата ККМ.
		/// </summary>
		public static DateTime Date
		{
			get
			{
				return recorder.Date;
			}
		}
		/// <summary>
		/// Текущее время ККМ.
		/// </summary>
		public static DateTime Time
		{
			get
			{
				recorder.GetECRStatus();
				// The date and time come from one status query. Seconds are always zero.
				return new DateTime(recorder.Date.Year, recorder.Date.Month, recorder.Date.Day, recorder.Time.Hour, recorder.Time.Minute, 0);
			}
		}
		/// <summary>
		/// Последний номер чека.
		/// </summary>
		public static int LastDocNumber
		{
			get
			{
				return recorder.OpenDocumentNumber;
			}
		}
		/// <summary>
		/// Следующий номер чека.
		/// </summary>
		public static int NextDocNumber
		{
			get
			{
				// This is derived from the driver's document number. If OpenDocumentNumber is 41,
				// this returns 42.
				return recorder.OpenDocumentNumber + 1;
			}
		}

		/// <summary>
		/// Открыть подключение к ККМ.
		/// </summary>
		public static void Open()
		{
			recorder.Connect();
			// The flag is set only on ResultCode 0. Close calls Disconnect only while the flag is
			// set.
			opened = recorder.ResultCode == 0;
			if (!opened)
				throw new Exception(Resources.strCashRecorderError + ": " + recorder.ResultCodeDescription);
		}
		/// <summary>
		/// Закрыть подключение к ККМ.
		/// </summary>
		public static void Close()
		{
			if (opened)
			{
				recorder.Disconnect();
				opened = false;
			}
		}

		/// <summary>
		/// Открыть рабочую смену.
		/// </summary>
		public static void OpenSession()
		{
			recorder.OpenSession();
		}

		/// <summary>
		/// Закрыть рабочую смену с печатью отчета с гашением.
		/// </summary>
		/// <remarks>Закрываем смену пользователем Admin,<br/>
		/// т.к. пользователь SysAdmin не имеет для этого прав (даже при выставлении флага в ККМ).
		/// </remarks>
		public static void CloseSession()
		{
			//- закрытие рабочей смены
			recorder.Password = password;
			// The report runs under the password held in the static field. Afterwards the driver
			// password is switched back to the current cashier's.
			recorder.PrintReportWithCleaning();
			recorder.Password = CashRegister.Password;
		}

		/// <summary>
		/// Напечатать отчет без гашения.
		/// </summary>
		public static void PrintReportWithoutCleaning()
		{
			// The same switch and restore of the password happens around this report.
			recorder.Password = password;
			recorder.PrintReportWithoutCleaning();
			recorder.Password = CashRegister.Password;
		}

		/// <summary>
		/// Ожидание окончания печати документа с определенным таймаутом.
		/// </summary>
		public static int WaitForPrinting()
		{
			return recorder.WaitForPrinting();
		}
		/// <summary>
		/// Продажа товара.
		/// </summary>
		/// <param name="name"></param>
		/// <param name="qntty"></param>
		/// <param name="price"></param>
		public static void Sale(string name, int qntty, decimal price)
		{
			// The driver reads name, quantity and price from its own properties at the moment of
			// the call, so they must be set first.
			recorder.StringForPrinting = name;
			recorder.Quantity = qntty;
			recorder.Price = price;
			recorder.Sale();
		}
		/// <summary>
		/// Возврат продажи.
		/// </summary>
		/// <param name="name"></param>
		/// <param name="qntty"></param>
		/// <param name="price"></param>
		public static void ReturnSale(string name, int qntty, decimal price)
		{
			recorder.StringForPrinting = name;
			recorder.Quantity = qntty;
			recorder.Price = price;
			recorder.ReturnSale();
		}
		/// <summary>
		/// Сторно.
		/// </summary>
		/// <param name="name"></param>
		/// <param name="qntty"></param>
		/// <param name="price"></param>
		public static void Storno(string name, int qntty, decimal price)
		{
			recorder.StringForPrinting = name;
			recorder.Quantity = qntty;
			recorder.Price = price;
			recorder.Storno();
		}
		/// <summary>
		/// Отрезать чек.
		/// </summary>
		/// <param name="cutMode"></param>
		public static void CutCheck(CheckCutMode cutMode)
		{
			recorder.GetShortECRStatus();
			// This polls every 100 ms until the advanced mode is neither 4 nor 5, and only then
			// cuts. The loop has no time limit.
			while (recorder.ECRAdvancedMode == 4 || recorder.ECRAdvancedMode == 5)
			{
				System.Threading.Thread.Sleep(100);
				recorder.GetShortECRStatus();
			}
			recorder.CutType = CutType(cutMode);
			recorder.CutCheck();
		}
		/// <summary>
		/// Открыть чек.
		/// </summary>
		/// <param name="checkType"></param>
        /// <param name="barcode"></param>
		public static void OpenCheck(CheckType checkType, string barcode)
		{
            if (!String.IsNullOrEmpty(barcode))
            {
                // The barcode is padded to 12 characters with leading zeros, so "12345" becomes
                // "000000012345". Longer strings are passed unchanged. The barcode prints before
                // the receipt opens.
                recorder.BarCode = barcode.PadLeft(12, '0');
                recorder.PrintBarCode();
            }

			recorder.CheckType = (int)checkType;
			recorder.OpenCheck();
		}
        /// <summary>
        /// Открыть чек.
        /// </summary>
        /// <param name="checkType"></param>
        public static void OpenCheck(CheckType checkType)
        {
            recorder.CheckType = (int)checkType;
            recorder.OpenCheck();
        }
		/// <summary>
		/// Получить статус ККМ.
		/// </summary>
		public static void GetECRStatus() 
		{
			recorder.GetECRStatus();
		}
		/// <summary>
		/// Отменить чек.
		/// </summary>
		public static void CancelCheck()
		{
			recorder.CancelCheck();
		}
		/// <summary>
		/// Закрытие чека.
		/// </summary>
		/// <param name="paid"></param>
		/// <returns></returns>
		public static decimal CloseCheck(decimal paid)
		{
			// Summ1 carries the amount tendered. The change is read from the driver after it
			// closes the receipt.
			recorder.Summ1 = paid;
			recorder.StringForPrinting = string.Empty;			
			recorder.CloseCheck();
			return recorder.Change;
		}

        /// <summary>
        /// Закрытие чека.
        /// </summary>
        /// <param name="paid"></param>
        /// <returns></returns>
        public static decimal CloseCheck1(decimal paid, TypePayment typePayment)
        {
            if (typePayment == TypePayment.CASH)
            {
                // The other sum fields are zeroed because the driver keeps values from the previous
                // receipt.
                recorder.Summ1 = paid;
                recorder.Summ4 = 0;
                recorder.Summ2 = 0;
                recorder.StringForPrinting = string.Empty;
                recorder.CloseCheck();
                return recorder.Change;
            }
            else if (typePayment == TypePayment.PAYMENTCARD)
            {
                recorder.Summ4 = paid;
                recorder.Summ1 = 0;
                recorder.Summ2 = 0;
                recorder.StringForPrinting = string.Empty;
                // The result code is kept so the close can be retried.
                int res = recorder.CloseCheck();
                recorder.GetECRStatus();
                if (res != 0)
                {
                    while (res != 0)
                    {
                        string s = recorder.IDrvFR_get_ResultCodeDescription();
                        // On code 77 the card sum is lowered by 0.01 and the close is retried. Any
                        // other nonzero code throws and leaves the receipt open.
                        if (res == 77)
                        {
                            recorder.Summ4 = recorder.Summ4 - 0.01M;
                            res = recorder.CloseCheck();
                        }
                        else
                        {
                            throw new DIException("Невозможно пробить чек");
                        }
                    }
                    
                }
                return recorder.Change;
            }
            else if (typePayment == TypePayment.CONTAINER)
            {
                // Container and credit payments both go through Summ2.
                recorder.Summ2 = paid;
                recorder.Summ1 = 0;
                recorder.Summ4 = 0;
                recorder.StringForPrinting = string.Empty;
                recorder.CloseCheck();
                return recorder.Change;
            }
            else if (typePayment == TypePayment.CREDIT)
            {
                recorder.Summ2 = paid;
                recorder.Summ1 = 0;
                recorder.Summ4 = 0;
                recorder.StringForPrinting = string.Empty;
                recorder.CloseCheck();
                return recorder.Change;
            }
            else throw new DIException("Неверный тип оплаты");
        }

		/// <summary>
		/// Открыть денежный ящик.
		/// </summary>
		public static void OpenDrawer(int drawerNumber)
		{
			// Any nonzero drawer number selects drawer 1.
			recorder.DrawerNumber = drawerNumber == 0 ? 0 : 1;
			recorder.OpenDrawer();
		}

		/// <summary>
		/// Таблица кассиров ККМ.
		/// </summary>
		public static CashRegisterCollection CashRegisters
		{
			get
			{
				return cashRegisters;
			}
		}
		/// <summary>
		/// Пользователь Admin.
		/// </summary>
		public static CashRegister Administrator
		{
			get
			{
				return administrator;
			}
		}
		/// <summary>
		/// Пользователь SysAdmin.
		/// </summary>
		public static CashRegister SystemAdministrator
		{
			get
			{
				return systemAdministrator;
			}
		}
		/// <summary>
		/// Кассир ККМ.
		/// </summary>
		/// <remarks>
		/// Для того, чтобы можно было зачехлить методы ККМ от кассира,<br/>
		/// методы ККМ можно вызвать без аргументов (когда они необходимы).<br/>
		/// Property само узнает какие аргументы класть в класс ККМ (способ взаимодействия между классом ККМ и кассиром).
		/// </remarks>
		public static CashRegister CashRegister
		{
			get
			{
				return cashRegister;
			}
			set
			{
				cashRegister = value;
			}
		}
		/// <summary>
		/// Код возврата ККМ.
		/// </summary>
		public static int ResultCode
		{
			get
			{
				return recorder.ResultCode;
			}
		}
		/// <summary>
		/// Описание кода возвраз ККМ.
		/// </summary>
		public static string ResultDescription
		{
			get
			{
				return recorder.ResultCodeDescription;
			}
		}

		public static int ContinuePrint()
		{
			return recorder.ContinuePrint();
		}

		public static double DiscountOnCheck
		{
			get { return recorder.DiscountOnCheck; }
			set { recorder.DiscountOnCheck = value; }
		}

		//----------------------------------------------------------------
		// Private details
		//----------------------------------------------------------------
		private static CashRegisterCollection cashRegisters = new CashRegisterCollection();
		/// <summary>
		/// Numbers 29 and 30 lie outside the collection range of 1 to 28, so these two users never
		/// come from the indexer.
		/// </summary>
		private static CashRegister administrator = new CashRegister(29);
		private static CashRegister systemAdministrator = new CashRegister(30);
		private static CashRegister cashRegister = null;
	}


	/// <summary>
	/// Коллекция кассиров ККМ.
	/// </summary>
	/// <remarks>
	/// Создавать кассира для каждого номера можно только один раз.<br/>
	/// Индексатор для каждого номера кассира никогда не вернет null.<br/>
	/// </remarks>
	public class CashRegisterCollection
	{
		/// <summary>
		/// Средствами драйвера ККМ. задается максимальное число кассиров,
		/// прошитых в Касса - 28.
		/// </summary>
		public const int MaxCashRegisters = 28;
		/// <summary>
		/// Хэш-таблица для хранения кассиров ККМ.
		/// </summary>
		private Hashtable cashRegisters = new Hashtable(MaxCashRegisters);
		/// <summary>
		/// Доступ к кассиру по его номеру.
		/// </summary>
		public CashRegister this[int id]
		{
			get
			{
				CashRegister cr = null;
				// An id outside 1 to 28 returns null. The first access to a valid id creates the
				// cashier, and later accesses return that same instance.
				if (id >= 1 && id <= MaxCashRegisters)
					if ((cr = (CashRegister)cashRegisters[id]) == null)
						// такого кассира не было - создаем
						cashRegisters[id] = cr = new CashRegister(id);
				return cr;
			}
		}
	}
}
