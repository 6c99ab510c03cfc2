namespace SLGGame
{
	/// <summary>
	/// Message payload: A name created or changed, with what it names.
	/// </summary>
	public class SlgMsgCreateName
	{
		public CreateNameType nameType;
		public string name;

		public SlgMsgCreateName(CreateNameType _nameType, string _name)
		{
			nameType = _nameType;
			name = _name;
		}
	}
}
