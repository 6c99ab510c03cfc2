/*
 * Guild cities page: the city container and a label for the city count.
 */
using GarvaFen;
using UnityEngine.UI;

namespace SLGGame
{
	public class GUIMonoSubGuildCity : _AALBasicUIWndMono
	{
		public GUIMonoGuildCityContainer monoCityContainer;
		public Text txtCityCount;
	}
}
