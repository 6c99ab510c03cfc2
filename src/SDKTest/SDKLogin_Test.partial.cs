/*
 * Fields of SDKLogin_Test: two UI Text outputs, a uid string and a StringBuilder.
 */
using System.Text;
using UnityEngine.UI;

namespace SDKTest
{
	public partial class SDKLogin_Test
	{
		public Text accountInfo;
		public Text outputContent;

		private string _m_uid;
		private StringBuilder mStringBuilder = new StringBuilder();
	}
}
