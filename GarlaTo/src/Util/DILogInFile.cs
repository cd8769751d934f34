/*
 * Appends one tab-separated line per receipt step to a text file beside the program, stamped with
 * the current time, FirstForm.Login, the operation text, the md time to milliseconds and the
 * document number. Each public method fixes the operation text; the two sale methods add party,
 * goods, quantity and sum.
 */
using System;
using System.Globalization;
using System.IO;
using System.Text;

namespace GarlaTo.Util
{
	/// <summary>
	/// Журнал кассовых операций: every step of a receipt, on the fiscal register (Cash) and in the
	/// database (DB), one line each in DILog.txt in the program's folder, so that the two can be
	/// matched after a failure.
	/// </summary>
	public static class DILogInFile
	{
		/// <summary>
		/// One lock for all callers, so appends from threads of this process do not interleave
		/// within the file.
		/// </summary>
		private static readonly object sync = new object();

		private static string FilePath
		{
			get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DILog.txt"); }
		}

		private static void Write(string operation, DateTime md, int docNumber, string details)
		{
			// Invariant culture keeps the date format fixed whatever the user's culture; details,
			// when given, already start with a tab.
			string line = String.Format(CultureInfo.InvariantCulture, "{0:yyyy-MM-dd HH:mm:ss}\t{1}\t{2}\tMD {3:yyyy-MM-dd HH:mm:ss.fff}\tчек {4}{5}",
				DateTime.Now, FirstForm.Login, operation, md, docNumber, details);
			lock (sync)
				System.IO.File.AppendAllText(FilePath, line + Environment.NewLine, new UTF8Encoding(false));
		}

		private static string Sale(int partyId, int goodsId, int qntty, decimal sum)
		{
			// The sum always has two decimals and a point: 12.5 is written as 12.50.
			return String.Format(CultureInfo.InvariantCulture, "\tпартия {0}\tтовар {1}\tкол-во {2}\tсумма {3:0.00}", partyId, goodsId, qntty, sum);
		}

		public static void LogCashCreateDoc(DateTime md, int docNumber)
		{
			Write("ККМ: открыт чек", md, docNumber, "");
		}

		public static void LogDBCreateDoc(DateTime md, int docNumber)
		{
			Write("БД: создан документ", md, docNumber, "");
		}

		public static void LogDBSale(DateTime md, int docNumber, int partyId, int goodsId, int qntty, decimal sum)
		{
			Write("БД: строка чека", md, docNumber, Sale(partyId, goodsId, qntty, sum));
		}

		public static void LogCashSale(DateTime md, int docNumber, int partyId, int goodsId, int qntty, decimal sum)
		{
			Write("ККМ: продажа", md, docNumber, Sale(partyId, goodsId, qntty, sum));
		}

		public static void LogCachCloseDoc(DateTime md, int docNumber)
		{
			Write("ККМ: чек закрыт", md, docNumber, "");
		}

		public static void LogCashCancelDoc(DateTime md, int docNumber)
		{
			Write("ККМ: чек аннулирован", md, docNumber, "");
		}

		public static void LogDBCancelDoc(DateTime md, int docNumber)
		{
			Write("БД: документ удалён", md, docNumber, "");
		}
	}
}
