namespace MMO.DbProxy.StaticData {
	/// <summary>
	/// Тип интерактора
	/// 1 = APPLY_DAMAGE
	/// 2 = SHIELD
	/// 3 = SPEED
	/// 4 = ADD_HP
	/// 5 = REVIVE_OBJ
	/// 6 = DAMAGE_MULT
	/// </summary>
	public enum EInteractorTypes : int {
		/// <summary>
		/// Values are the stored numeric ids; new kinds need new numbers, and existing ones must
		/// never be renumbered.
		/// </summary>
		APPLY_DAMAGE = 1,
		SHIELD = 2,
		SPEED = 3,
		ADD_HP = 4,
		REVIVE_OBJ = 5,
		DAMAGE_MULT = 6,
	}
}
