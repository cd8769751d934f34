using System.Configuration;
using System.ComponentModel;
using System.Windows.Forms;
using GarlaTo.Properties;

namespace GarlaTo.Util
{
	/// <summary>
	/// Класс считывания конфигурации ККМ.
	/// </summary>
	public class CashRecorderConfig : ConfigurationSection
	{
		private static ConfigurationPropertyCollection properties;
		/// <summary>
		/// This counts constructed sections across the whole process and is never decremented.
		/// </summary>
		private static int instancies;

		protected override ConfigurationPropertyCollection Properties
		{
			get
			{
				return properties;
			}
		}

        /// <summary>
        /// Есть ли значения.
        /// </summary>
        public bool HasValues
        {
            // This is true only after a second instance has been constructed.
            get { return instancies > 1; }
        }

		/// <summary>
		/// Имя порта.
		/// </summary>
		public string PortName
		{
			get
			{
				// If an attribute is absent, the declared defaults apply: COM1, 115200, 100 and
				// 30.
				return (string)base[portName];
			}
		}
		/// <summary>
		/// Скорость обмена с ККМ.
		/// </summary>
		public int BaudRate
		{
			get
			{
				return (int)base[baudRate];
			}
		}
		/// <summary>
		/// Время ожидания ответа ККМ.
		/// </summary>
		public byte Timeout
		{
			get
			{
				return (byte)base[timeout];
			}
		}
		public int Password
		{
			get
			{
				return (int)base[password];
			}
		}
		
		#region Свойства конфигурации

		/// <summary>
		/// Порт
		/// </summary>
		private static readonly ConfigurationProperty portName = new ConfigurationProperty("portName",
			typeof(string),
			"COM1",
			TypeDescriptor.GetConverter(typeof(string)),
			new PortNameValidator(),
			ConfigurationPropertyOptions.IsDefaultCollection);

		/// <summary>
		/// Скорость последовательного порта.
		/// </summary>
		private static readonly ConfigurationProperty baudRate = new ConfigurationProperty("baudRate",
			typeof(int),
			115200,
			TypeDescriptor.GetConverter(typeof(int)),
			new CashRecorderBaudRateValidator(),
			ConfigurationPropertyOptions.IsDefaultCollection);

		/// <summary>
		/// Время ожидания ответа ККМ.
		/// </summary>
		private static readonly ConfigurationProperty timeout = new ConfigurationProperty("timeout",
			typeof(byte),
			(byte)100,
			ConfigurationPropertyOptions.IsDefaultCollection);

        /// <summary>
        /// Пароль оператора ККМ.
        /// </summary>
        private static readonly ConfigurationProperty password = new ConfigurationProperty("password",
            typeof(int),
            30,
            TypeDescriptor.GetConverter(typeof(int)),
            new CashRecorderPasswordValidator(),
            ConfigurationPropertyOptions.IsDefaultCollection);

		#endregion

		/// <summary>
		/// The property set is built once per type and is shared by every instance through
		/// Properties.
		/// </summary>
		static CashRecorderConfig()
		{
			instancies = 0;
			properties = new ConfigurationPropertyCollection();
			properties.Add(portName);
			properties.Add(baudRate);
			properties.Add(timeout);
			properties.Add(password);
		}

		public CashRecorderConfig()
		{
			instancies++;
		}
	}

	/// <summary>
	/// Валидатор для скорости обмена ККМ.
	/// </summary>
	public class CashRecorderBaudRateValidator : BaudRateValidator
	{
		public CashRecorderBaudRateValidator() : base(2400, 115200) { }

		/// <summary>
		/// Проверить правильность значения свойства в конфигурационном файле.
		/// </summary>
		/// <param name="value"></param>
		public override void Validate(object value)
		{
			// The base validator checks the range 2400 to 115200. The switch then narrows it to
			// the seven rates that the driver index table supports.
			base.Validate(value);
			switch ((int)value)
			{
				case 2400:
				case 4800:
				case 9600:
				case 19200:
				case 38400:
				case 57600:
				case 115200:
					break;
				default:
					throw new ConfigurationErrorsException(Resources.strIncorrectBaudRateValue);
			}
		}
	}

	/// <summary>
	/// Валидатор для пароля оператора ККМ.
	/// </summary>
	public class CashRecorderPasswordValidator : IntegerValidator
	{
		/// <summary>
		/// Accepts passwords from 0 to 99999999 inclusive.
		/// </summary>
		public CashRecorderPasswordValidator() : base(0, 99999999) { }
	}
}
