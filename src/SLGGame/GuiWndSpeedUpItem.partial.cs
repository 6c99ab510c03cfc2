using System;
using UnityEngine;

namespace SLGGame
{
	public partial class GuiWndSpeedUpItem
	{
		/// <summary>Told the item's index among the speed-up items when its button is pressed.</summary>
		public Action<int> freeBtnAction;
		public Action<int> diamondSpeedBtnAction;
		public Action<int> continuityBtnAction;
		public Action<int> doneBtnAction;
		private GUIWndBackpackItem item;
		private _SpeedUpWndInterface currentInerface;
		private int currentIndex;
		private Color currentColor;
		private bool isFreeItem;
		private bool isGoldItem;
		private string speedUpFreeDesNotYet;
		private string speedUpFreeDesOK;
	}
}
