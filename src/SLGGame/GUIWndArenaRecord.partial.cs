/*
 * Keeps the record grid wrapper that the arena record window uses.
 */
namespace SLGGame
{
	public partial class GUIWndArenaRecord
	{
		private GUIWndArenaRecordGrid recordGrid;
	}
}
