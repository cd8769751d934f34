/*
 * Defines a configuration section with portName (default "COM2") and baudRate (default 9600)
 * settings, plus the validators for its baud rate. The static constructor registers both
 * properties once in a static collection that every instance shares. BaudRateValidator first
 * applies the IntegerValidator range check, then accepts only a fixed list of rates.
 * CashDisplayBaudRateValidator narrows that range to 9600–19200 and then requires one of those two
 * exact values. HasValues depends on a process-wide count of constructed instances.
 */
using System.ComponentModel;
using System.Configuration;
using GarlaTo.Properties;

namespace GarlaTo.Util
{
	public class CashDisplayConfig : ConfigurationSection
	{
		#region Constants & Enums

		private const string strPortName = "portName";
		private const string strBaudRate = "baudRate";

		#endregion


		/// <summary>
		/// Static, so all instances share one collection.
		/// </summary>
		private static ConfigurationPropertyCollection properties = new ConfigurationPropertyCollection();

		/// <summary>
		/// Incremented by every constructor call, and never decremented.
		/// </summary>
		private static int instancies = 0;

		private static readonly ConfigurationProperty portName = new ConfigurationProperty(
			strPortName, typeof(string), "COM2", TypeDescriptor.GetConverter(typeof(string)), new PortNameValidator(), ConfigurationPropertyOptions.IsDefaultCollection
		);
		
		private static readonly ConfigurationProperty baudRate = new ConfigurationProperty(
			strBaudRate, typeof(int), 9600, TypeDescriptor.GetConverter(typeof(int)), new CashDisplayBaudRateValidator(), ConfigurationPropertyOptions.IsDefaultCollection
		);


		protected override ConfigurationPropertyCollection Properties
		{
			get { return properties; }
		}
		
		public bool HasValues
		{
			// True only once at least two instances have been constructed in the process.
			get { return instancies > 1; }
		}


		public string PortName
		{
			get { return (string) this[portName]; }
		}
		
		public int BaudRate
		{
			get { return (int) this[baudRate]; }
		}


		static CashDisplayConfig()
		{
			properties.Add(portName);
			properties.Add(baudRate);
		}

		public CashDisplayConfig()
		{
			instancies++;
		}
	}

	public class BaudRateValidator : IntegerValidator
	{
		/// <summary>
		/// The default bounds are the smallest and largest rates in the list.
		/// </summary>
		public BaudRateValidator() : this(75, 128000) { }

		public BaudRateValidator(int minValue, int maxValue) : base(minValue, maxValue) { }

		public override void Validate(object value)
		{
			// Out-of-range values throw here before the list is checked, so 200000 fails the range
			// check.
			base.Validate(value);

			switch ((int) value)
			{
				case   75:
				case  110:
				case  134:
				case  150:
				case  300:
				case  600:
				case 1200:
				case 1800:
				case 2400:
				case 4800:
				case 7200:
				case 9600:
				case 14400:
				case 19200:
				case 38400:
				case 57600:
				case 115200:
				case 128000:
					break;
				
				default: throw new ConfigurationErrorsException(Resources.strIncorrectBaudRateValue);
			}
		}
	}

	public class CashDisplayBaudRateValidator : BaudRateValidator
	{
		public CashDisplayBaudRateValidator() : base(9600, 19200) {}

		public override void Validate(object value)
		{
			int baudRate = (int) value;

			// The base range of 9600–19200 together with its list leaves 9600, 14400 and 19200,
			// and the check below then rejects 14400.
			base.Validate(value);

			if (baudRate != 9600 && baudRate != 19200)
				throw new ConfigurationErrorsException(Resources.strIncorrectBaudRateValue);
		}
	}
}
