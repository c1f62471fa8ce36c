/// <summary>
/// Index constants for resources and buildings. They are const so IslandControl can use them as
/// case labels. SeaEmpire3Engine takes its id constants from here; Ei.Enums uses the same ids.
/// </summary>
public static class BaseOrder
{
	//Resources
	public const int resGold = 0;
	public const int resForests = 1;
	public const int resStone = 2;
	public const int resIron = 3;
	public const int resPlates = 4;
	// Coal is iron: the foundry turns it into plates (steel) at 2:1.
	public const int resCoal = 3;

	//Buildings
	public const int buildingVillage = 0;
	public const int buildingMarketplace = 1;
	public const int buildingShipYard = 2;
	public const int buildingMiner = 3;
	public const int buildingFoundry = 4;
	public const int buildingFortress = 5;
}
