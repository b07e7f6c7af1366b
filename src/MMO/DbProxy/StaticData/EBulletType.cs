namespace MMO.DbProxy.StaticData {
	/// <summary>
	/// Тип снаряда
	/// 1 = простой
	/// 2 = мина
	/// </summary>
	public enum EBulletType : int {
		/// <summary>
		/// Values match the numeric ids stored in the data, so existing numbers must not change.
		/// </summary>
		SIMPLE = 1,
		MINE = 2,
	}
}
