/*
 * Recycle actions: None 0, then hero, equipment and treasure options at 1–4.
 */
namespace SLGGame
{
	public enum RecycleType
	{
		None = 0,
        HeroDecomposition,
        HeroRebirth,
        EquipmentDecomposition,
        TreasureDecomposition,
    }
}
