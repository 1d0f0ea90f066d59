namespace GameData
{
	/// <summary>
	/// Ring kinds in the order of GLOBAL.ACCESSORY_NAME; the value is the index into that array.
	/// </summary>
	public enum NAME_ACCESSORY : int
	{
		SWORD = 0,
		MACE,
		BAG,
		STAFF,
		HEART,
		PORTION,
		SKULL,
		COIN,
	};
}
