/*
 * One property row: parent and image objects, a name, a value and a next-value text.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	public class GUIMonoPropertyItem : _AALBasicUIWndMono
	{
		public GameObject goParent;
		public GameObject goImage;
		public Text txtName;
		public Text txtValue;
		public Text txtNextValue;
	}
}
