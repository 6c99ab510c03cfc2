/*
 * Holds the text input's state: naming mode, hide callback, name check, random name, length
 * bounds, title and tips.
 */
using System;

namespace SLGGame
{
	public partial class GUIWndGeneralTextInput
	{
		private CreateNameType createType;
		private Action hideEvent;
		private SlgMsgNameCheck nameCheck;
		private string randomName;
		private int charMin;
		private int charMax;
		private string title;
		private string tips;
	}
}
