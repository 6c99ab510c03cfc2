/*
 * A container of language items; it adds nothing to its base.
 */
using GarvaFen;

namespace SLGGame
{
	public class GUIMonoGuildLanguageContainer : _TALUGUIMonoContainerWnd<GUIMonoGuildLanguageItem>
	{
	}
}
