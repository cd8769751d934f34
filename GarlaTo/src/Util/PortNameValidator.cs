/*
 * Rejects a configuration string that is not a serial-port name by throwing
 * ConfigurationErrorsException.
 */
using System;
using System.Configuration;
using GarlaTo.Properties;

namespace GarlaTo.Util
{
	/// <summary>
	/// Валидатор имени последовательного порта: COM1 … COM9, как их принимает CashRecorder.PortName.
	/// </summary>
	public class PortNameValidator : ConfigurationValidatorBase
	{
		public override bool CanValidate(Type type)
		{
			return type == typeof(string);
		}

		public override void Validate(object value)
		{
			string name = value as string;
			int port;
			// The length of 4 leaves one character after COM, compared case-insensitively. So
			// "com5" passes, "COM0" fails on port < 1, and "COM10" fails on length.
			if (name == null || name.Length != 4 || String.Compare(name.Substring(0, 3), "COM", true) != 0
				|| !Int32.TryParse(name.Substring(3), out port) || port < 1)
				throw new ConfigurationErrorsException(Resources.strIncorrectComPortName);
		}
	}
}
