namespace SLGGame
{
	public partial class GUIWndChatEmojiGrid
	{
		/// <summary>The picked emoji: its grid index (-1 none) and texture ids.</summary>
		public int selectEmoji = -1;
		public int emojiMainId;
		public int emojiSubId;
	}
}
