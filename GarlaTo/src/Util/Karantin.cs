/*
 * Reads the quarantine group id from the KarantinGroupId app setting on every access, and throws
 * DIException when the setting is missing, empty or not an integer.
 */
using System.Configuration;

namespace GarlaTo.Util
{
	public class Karantin
	{
		public static int KarantinGroupId
		{
			get
			{
				string idString = ConfigurationSettings.AppSettings["KarantinGroupId"];
				if (string.IsNullOrEmpty(idString))
				{
					throw new DIException("Не задан идентификатор караннтинной группы в файле конфигурации!");
				}

				int id;
				if (!int.TryParse(idString, out id))
				{
					throw new DIException("Идентификатор карантинной группы должен быть целым числом!");
				}

				return id;
			}
		}
	}
}
