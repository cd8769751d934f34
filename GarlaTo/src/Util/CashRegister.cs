namespace GarlaTo.Util
{
	/// <summary>
	/// Кассир ККМ: номер пользователя регистратора и его пароль.
	/// </summary>
	public class CashRegister
	{
		private int password;

		/// <summary>
		/// The register's users 1 to 30 have their own number as password.
		/// </summary>
		public CashRegister(int id)
		{
			password = id;
		}

		/// <summary>
		/// Пароль кассира.
		/// </summary>
		public int Password
		{
			get { return password; }
		}
	}
}
