namespace Ei
{
	/// <summary>
	/// Typed names for the resource, building and ship ids. Each value equals the index used in
	/// the resource, building and ship arrays.
	/// </summary>
	public static class Enums
	{
		public enum ResourceType
		{
			Money,
			Wood,
			Stone,
			Iron,
			Steel
		}

		public enum BuildingType
		{
			Village,
			Marketplace,
			Shipyard,
			Miner,
			Foundry,
			Fortress
		}

		public enum ShipType
		{
			Cog,
			Pinasse,
			Diplomat,
			Warrior
		}
	}
}
