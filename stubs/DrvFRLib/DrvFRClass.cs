// STAND-IN for DrvFRLib, the COM driver "DrvFR" of the Shtrih-M fiscal register (ККМ), a device
// that these machines lack. It is NOT the driver and talks to no device.
//
// It has only the members of DrvFRLib.DrvFRClass that GarlaTo uses (GarlaTo/src/Util/
// CashRecorder.cs), with the driver's types. As the driver does, every method sets ResultCode and
// ResultCodeDescription and returns ResultCode, and the status properties (SerialNumber, Date,
// Time, OpenDocumentNumber, ECRAdvancedMode) are filled by the status queries (and by Connect).
// It keeps the register's memory in a state file, so that a shift stays open across runs: the
// shift, the number of the last document, the open check, the shift totals. What the register
// would print goes into a tape file (UTF-8 text): shift opening, receipts line by line, cancelled
// receipts, X- and Z-reports. Barcodes, cuts and drawer openings are single lines in brackets.
//
// Settings (appSettings of the program; relative paths are relative to the program's folder):
//   DrvFRTape          tape file, default kkm/tape.txt; the state file is beside it (tape.state)
//   DrvFRSerialNumber  the register's serial number, default 00000001
// Date and Time are the computer's clock. Connect always succeeds (the register is always there);
// any other method before Connect returns -1 "Нет связи". Printing is instant, so ECRAdvancedMode
// stays 0. Passwords are not checked. Result codes (numbered as in the Shtrih-M protocol):
//   0 Ошибок нет, -1 Нет связи, 0x15 Смена уже открыта, 0x16 Смена не открыта,
//   0x33 Некорректные параметры в команде, 0x45 Сумма всех типов оплаты меньше итога чека,
//   0x4A Открыт чек - операция невозможна, 0x4D Вносимая безналичной оплатой сумма больше суммы
//   чека, 0x4E Смена превысила 24 часа, 0x5F Отрицательный итог чека,
//   0x73 Команда не поддерживается в данном режиме.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace DrvFRLib
{
	public class DrvFRClass
	{
		const int Ok = 0, NoLink = -1, ShiftIsOpen = 0x15, ShiftNotOpen = 0x16, BadParameter = 0x33,
			PaidTooLittle = 0x45, CheckIsOpen = 0x4A, NonCashTooMuch = 0x4D, ShiftOver24h = 0x4E,
			NegativeTotal = 0x5F, WrongMode = 0x73;

		static string Describe(int code)
		{
			switch (code)
			{
				case Ok: return "Ошибок нет";
				case NoLink: return "Нет связи";
				case ShiftIsOpen: return "Смена уже открыта";
				case ShiftNotOpen: return "Смена не открыта";
				case BadParameter: return "Некорректные параметры в команде";
				case PaidTooLittle: return "Сумма всех типов оплаты меньше итога чека";
				case CheckIsOpen: return "Открыт чек - операция невозможна";
				case NonCashTooMuch: return "Вносимая безналичной оплатой сумма больше суммы чека";
				case ShiftOver24h: return "Смена превысила 24 часа";
				case NegativeTotal: return "Отрицательный итог чека";
				default: return "Команда не поддерживается в данном режиме";
			}
		}

		const int Width = 36;
		// CheckType 0..3, as GarlaTo.Util.CheckType numbers them.
		static readonly string[] Kinds = { "ПРОДАЖА", "ПОКУПКА", "ВОЗВРАТ ПРОДАЖИ", "ВОЗВРАТ ПОКУПКИ" };
		static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

		readonly string tapePath, statePath, serial;
		bool connected;

		// The register's memory (the state file).
		int docNumber, shiftNumber, checkKind, checkLines;
		bool shiftOpen, checkOpen;
		DateTime shiftOpenedAt;
		decimal checkSum, grandTotal;
		// Shift totals by check kind: checks, sum, discounts, cash (less change), Summ2, Summ4.
		decimal[,] totals = new decimal[4, 6];
		// Shift cancellations and stornos: count, sum, count, sum.
		decimal[] voids = new decimal[4];

		public DrvFRClass()
		{
			string tape = Setting("DrvFRTape", "kkm/tape.txt");
			tapePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, tape);
			statePath = Path.ChangeExtension(tapePath, ".state");
			if (statePath == tapePath) statePath += ".state";
			serial = Setting("DrvFRSerialNumber", "00000001");
			ResultCodeDescription = Describe(Ok);
		}

		static string Setting(string key, string fallback)
		{
			string value = ConfigurationManager.AppSettings[key];
			return String.IsNullOrEmpty(value) ? fallback : value;
		}

		public int PortNumber { get; set; }
		public int BaudRate { get; set; }
		public int Timeout { get; set; }
		public int Password { get; set; }
		public string SerialNumber { get; private set; }
		public DateTime Date { get; private set; }
		public DateTime Time { get; private set; }
		public int OpenDocumentNumber { get; private set; }
		public string StringForPrinting { get; set; }
		public double Quantity { get; set; }
		public decimal Price { get; set; }
		public decimal Summ1 { get; set; }
		public decimal Summ2 { get; set; }
		public decimal Summ4 { get; set; }
		public decimal Change { get; private set; }
		public int ECRAdvancedMode { get; private set; }
		public bool CutType { get; set; }
		public string BarCode { get; set; }
		public int CheckType { get; set; }
		public int DrawerNumber { get; set; }
		public double DiscountOnCheck { get; set; }
		public int ResultCode { get; private set; }
		public string ResultCodeDescription { get; private set; }
		public string IDrvFR_get_ResultCodeDescription() { return ResultCodeDescription; }

		public int Connect()
		{
			connected = true;
			return Run(() => { LoadState(); Status(); return Ok; });
		}

		public int Disconnect()
		{
			connected = false;
			return Result(Ok);
		}

		public int GetECRStatus() { return Run(() => { Status(); return Ok; }); }
		public int GetShortECRStatus() { return Run(() => { ECRAdvancedMode = 0; return Ok; }); }
		public int WaitForPrinting() { return Run(() => { ECRAdvancedMode = 0; return Ok; }); }
		public int ContinuePrint() { return Run(() => Ok); }

		public int OpenSession()
		{
			return Run(() =>
			{
				if (shiftOpen) return ShiftIsOpen;
				shiftNumber++;
				shiftOpen = true;
				shiftOpenedAt = DateTime.Now;
				Commit(Header(++docNumber, "ОТКРЫТИЕ СМЕНЫ").AppendLine(Rule('=')));
				return Ok;
			});
		}

		public int PrintReportWithoutCleaning() { return Run(() => Report(false)); }
		public int PrintReportWithCleaning() { return Run(() => Report(true)); }

		public int OpenCheck()
		{
			return Run(() =>
			{
				int refusal = CanRegister();
				if (refusal != Ok) return refusal;
				if (CheckType < 0 || CheckType > 3) return BadParameter;
				StartCheck(CheckType);
				Commit(new StringBuilder());
				return Ok;
			});
		}

		// Sale and ReturnSale open a check of their kind when none is open, as the register does.
		public int Sale() { return Run(() => Register(0)); }
		public int ReturnSale() { return Run(() => Register(2)); }

		public int Storno()
		{
			return Run(() =>
			{
				if (!checkOpen) return WrongMode;
				if (!ValidLine()) return BadParameter;
				decimal sum = LineSum();
				if (sum > checkSum) return NegativeTotal;
				var t = checkLines == 0 ? Header(docNumber + 1, Kinds[checkKind]) : new StringBuilder();
				Line(t, "СТОРНО ", -sum);
				checkSum -= sum;
				checkLines++;
				voids[2]++;
				voids[3] += sum;
				Commit(t);
				return Ok;
			});
		}

		public int CancelCheck()
		{
			return Run(() =>
			{
				if (!checkOpen) return WrongMode;
				var t = new StringBuilder();
				// A check that printed nothing leaves no trace and takes no number.
				if (checkLines > 0)
				{
					docNumber++;
					t.AppendLine(Center("ЧЕК АННУЛИРОВАН")).AppendLine(Row("СУММА", Money(checkSum))).AppendLine(Rule('='));
					voids[0]++;
					voids[1] += checkSum;
				}
				checkOpen = false;
				Commit(t);
				return Ok;
			});
		}

		public int CloseCheck()
		{
			return Run(() =>
			{
				if (!checkOpen) return WrongMode;
				if (!(DiscountOnCheck >= 0 && DiscountOnCheck < 100) || Summ1 < 0 || Summ2 < 0 || Summ4 < 0)
					return BadParameter;
				decimal discount = Math.Round(checkSum * (decimal)DiscountOnCheck / 100, 2, MidpointRounding.AwayFromZero);
				decimal total = checkSum - discount, nonCash = Summ2 + Summ4;
				if (nonCash > total) return NonCashTooMuch;
				if (Summ1 + nonCash < total) return PaidTooLittle;
				Change = Summ1 + nonCash - total;
				docNumber++;
				var t = checkLines == 0 ? Header(docNumber, Kinds[checkKind]) : new StringBuilder();
				if (!String.IsNullOrEmpty(StringForPrinting)) t.AppendLine(StringForPrinting);
				if (discount != 0)
				{
					t.AppendLine(Row("ПОДЫТОГ", Money(checkSum)));
					t.AppendLine(Row("СКИДКА " + DiscountOnCheck.ToString("0.##", Inv) + "%", Money(-discount)));
				}
				t.AppendLine(Row("ИТОГ", Money(total)));
				if (Summ1 != 0) t.AppendLine(Row("НАЛИЧНЫМИ", Money(Summ1)));
				if (Summ2 != 0) t.AppendLine(Row("КРЕДИТОМ", Money(Summ2)));
				if (Summ4 != 0) t.AppendLine(Row("ПЛАТ. КАРТОЙ", Money(Summ4)));
				t.AppendLine(Row("СДАЧА", Money(Change))).AppendLine(Rule('='));
				decimal[] add = { 1, total, discount, Summ1 - Change, Summ2, Summ4 };
				for (int i = 0; i < add.Length; i++) totals[checkKind, i] += add[i];
				if (checkKind == 0) grandTotal += total;
				checkOpen = false;
				Commit(t);
				return Ok;
			});
		}

		public int CutCheck()
		{
			return Run(() => { Commit(Event(CutType ? "отрезка чека неполная" : "отрезка чека полная")); return Ok; });
		}

		public int PrintBarCode()
		{
			return Run(() =>
			{
				string code = BarCode ?? "";
				if (!code.All(c => c >= '0' && c <= '9') || (code.Length != 12 && code.Length != 13)) return BadParameter;
				int weighted = 0;
				for (int i = 0; i < 12; i++) weighted += (code[i] - '0') * (i % 2 == 0 ? 1 : 3);
				char check = (char)('0' + (10 - weighted % 10) % 10);
				if (code.Length == 13 && code[12] != check) return BadParameter;
				Commit(Event("штрих-код EAN-13 " + code.Substring(0, 12) + check));
				return Ok;
			});
		}

		public int OpenDrawer()
		{
			return Run(() =>
			{
				if (DrawerNumber != 0 && DrawerNumber != 1) return BadParameter;
				Commit(Event("открыт денежный ящик " + DrawerNumber));
				return Ok;
			});
		}

		//----------------------------------------------------------------
		int Run(Func<int> command)
		{
			if (!connected) return Result(NoLink);
			try
			{
				return Result(command());
			}
			catch
			{
				LoadState(); // the memory stays as last saved
				throw;
			}
		}

		int Result(int code)
		{
			ResultCode = code;
			ResultCodeDescription = Describe(code);
			return code;
		}

		void Status()
		{
			DateTime now = DateTime.Now;
			SerialNumber = serial;
			Date = now.Date;
			Time = new DateTime(1899, 12, 30).Add(now.TimeOfDay); // a COM time: the day is zero
			OpenDocumentNumber = docNumber;
			ECRAdvancedMode = 0;
		}

		int CanRegister()
		{
			if (checkOpen) return CheckIsOpen;
			if (!shiftOpen) return ShiftNotOpen;
			return DateTime.Now - shiftOpenedAt > TimeSpan.FromHours(24) ? ShiftOver24h : Ok;
		}

		void StartCheck(int kind)
		{
			checkOpen = true;
			checkKind = kind;
			checkSum = 0;
			checkLines = 0;
		}

		int Register(int kind)
		{
			if (checkOpen && checkKind != kind) return WrongMode;
			int refusal = checkOpen ? Ok : CanRegister();
			if (refusal != Ok) return refusal;
			if (!ValidLine()) return BadParameter;
			if (!checkOpen) StartCheck(kind);
			var t = checkLines == 0 ? Header(docNumber + 1, Kinds[kind]) : new StringBuilder();
			decimal sum = LineSum();
			Line(t, "", sum);
			checkSum += sum;
			checkLines++;
			Commit(t);
			return Ok;
		}

		bool ValidLine() { return Quantity > 0 && Quantity < 1e6 && Price >= 0 && Price < 1e10m; }

		decimal LineSum() { return Math.Round(Price * (decimal)Quantity, 2, MidpointRounding.AwayFromZero); }

		void Line(StringBuilder t, string prefix, decimal sum)
		{
			t.AppendLine(prefix + StringForPrinting);
			t.AppendLine(Row("  " + Quantity.ToString("0.###", Inv) + " X " + Price.ToString("0.00", Inv), Money(sum)));
		}

		int Report(bool clearing)
		{
			if (checkOpen) return CheckIsOpen;
			if (!shiftOpen) return ShiftNotOpen;
			var t = Header(++docNumber, clearing ? "СУТОЧНЫЙ ОТЧЕТ С ГАШЕНИЕМ" : "СУТОЧНЫЙ ОТЧЕТ БЕЗ ГАШЕНИЯ");
			t.AppendLine(Row("СМЕНА ОТКРЫТА", shiftOpenedAt.ToString("dd.MM.yy HH:mm", Inv)));
			decimal drawer = 0;
			for (int k = 0; k < 4; k++)
			{
				if (k % 2 == 1 && totals[k, 0] == 0) continue;
				t.AppendLine(Kinds[k] + ":").AppendLine(Row("  ЧЕКОВ", totals[k, 0].ToString(Inv)));
				t.AppendLine(Row("  СУММА", Money(totals[k, 1]))).AppendLine(Row("  СКИДКИ", Money(totals[k, 2])));
				t.AppendLine(Row("  НАЛИЧНЫМИ", Money(totals[k, 3]))).AppendLine(Row("  КРЕДИТОМ", Money(totals[k, 4])));
				t.AppendLine(Row("  ПЛАТ. КАРТОЙ", Money(totals[k, 5])));
				drawer += (k == 0 || k == 3 ? 1 : -1) * totals[k, 3];
			}
			t.AppendLine(Row("АННУЛИРОВАНО ЧЕКОВ", voids[0].ToString(Inv))).AppendLine(Row("  НА СУММУ", Money(voids[1])));
			t.AppendLine(Row("СТОРНО", voids[2].ToString(Inv))).AppendLine(Row("  НА СУММУ", Money(voids[3])));
			t.AppendLine(Row("НАЛИЧНЫХ В КАССЕ", Money(drawer))).AppendLine(Row("НЕОБНУЛ. СУММА ПРОДАЖ", Money(grandTotal)));
			if (clearing)
			{
				t.AppendLine(Center("СМЕНА " + shiftNumber.ToString("D4") + " ЗАКРЫТА"));
				shiftOpen = false;
				totals = new decimal[4, 6];
				voids = new decimal[4];
			}
			Commit(t.AppendLine(Rule('=')));
			return Ok;
		}

		//----------------------------------------------------------------
		// The tape.
		StringBuilder Header(int number, string title)
		{
			return new StringBuilder().AppendLine(Rule('='))
				.AppendLine(Row("ЗН ККМ " + serial, "ДОК " + number.ToString("D4")))
				.AppendLine(Row(DateTime.Now.ToString("dd.MM.yy HH:mm", Inv), "СМЕНА " + shiftNumber.ToString("D4")))
				.AppendLine(Center(title));
		}

		StringBuilder Event(string what)
		{
			return new StringBuilder().AppendLine("[" + DateTime.Now.ToString("dd.MM.yy HH:mm:ss", Inv) + " ЗН ККМ " + serial
				+ " ДОК " + docNumber.ToString("D4") + "] " + what);
		}

		static string Rule(char c) { return new string(c, Width); }
		static string Money(decimal sum) { return "=" + sum.ToString("0.00", Inv); }
		static string Center(string s) { return s.PadLeft((Width + s.Length) / 2); }

		static string Row(string left, string right)
		{
			return left.Length + right.Length < Width
				? left + right.PadLeft(Width - left.Length)
				: left + Environment.NewLine + right.PadLeft(Width);
		}

		void Commit(StringBuilder printed)
		{
			Directory.CreateDirectory(Path.GetDirectoryName(tapePath));
			if (printed.Length > 0) File.AppendAllText(tapePath, printed.ToString(), new UTF8Encoding(false));
			SaveState();
		}

		//----------------------------------------------------------------
		// The state file: key=value lines.
		void SaveState()
		{
			var s = new StringBuilder();
			s.Append("serialNumber=").AppendLine(serial);
			s.Append("docNumber=").AppendLine(docNumber.ToString(Inv));
			s.Append("shiftNumber=").AppendLine(shiftNumber.ToString(Inv));
			s.Append("shiftOpen=").AppendLine(shiftOpen ? "1" : "0");
			s.Append("shiftOpenedAt=").AppendLine(shiftOpenedAt.ToString("o", Inv));
			s.Append("check=").AppendLine(String.Join(" ", checkOpen ? 1 : 0, checkKind, checkLines, checkSum.ToString(Inv)));
			s.Append("grandTotal=").AppendLine(grandTotal.ToString(Inv));
			for (int k = 0; k < 4; k++)
				s.Append("kind" + k + "=").AppendLine(String.Join(" ", Enumerable.Range(0, 6).Select(i => totals[k, i].ToString(Inv))));
			s.Append("voids=").AppendLine(String.Join(" ", voids.Select(v => v.ToString(Inv))));
			string temp = statePath + ".tmp";
			File.WriteAllText(temp, s.ToString(), new UTF8Encoding(false));
			File.Copy(temp, statePath, true);
			File.Delete(temp);
		}

		void LoadState()
		{
			var d = new Dictionary<string, string>();
			if (File.Exists(statePath))
				foreach (string line in File.ReadAllLines(statePath))
				{
					int eq = line.IndexOf('=');
					if (eq > 0) d[line.Substring(0, eq)] = line.Substring(eq + 1);
				}
			Func<string, decimal[]> numbers = key =>
			{
				string v;
				return (d.TryGetValue(key, out v) ? v : "").Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)
					.Select(x => decimal.Parse(x, Inv)).Concat(new decimal[6]).ToArray();
			};
			docNumber = (int)numbers("docNumber")[0];
			shiftNumber = (int)numbers("shiftNumber")[0];
			shiftOpen = numbers("shiftOpen")[0] == 1;
			string opened;
			shiftOpenedAt = d.TryGetValue("shiftOpenedAt", out opened)
				? DateTime.Parse(opened, Inv, DateTimeStyles.RoundtripKind) : DateTime.MinValue;
			decimal[] check = numbers("check");
			checkOpen = check[0] == 1;
			checkKind = (int)check[1];
			checkLines = (int)check[2];
			checkSum = check[3];
			grandTotal = numbers("grandTotal")[0];
			for (int k = 0; k < 4; k++)
			{
				decimal[] row = numbers("kind" + k);
				for (int i = 0; i < 6; i++) totals[k, i] = row[i];
			}
			voids = numbers("voids").Take(4).ToArray();
		}
	}
}
