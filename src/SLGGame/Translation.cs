using LitJson;

namespace SLGGame
{
	/// <summary>
	/// Reads a translation service's answer: {"data":{"translations":[{"translatedText":"..."}]}}.
	/// </summary>
	public class Translation : Singleton<Translation>
	{
		/// <summary>The first translated text, or null when the answer does not hold one.</summary>
		public string GetTranslatedTextByLitJson(string _json)
		{
			try
			{
				JsonData root = JsonMapper.ToObject(_json);
				JsonData translations = root["data"]["translations"];
				if (translations.IsArray && translations.Count > 0)
				{
					return (string)translations[0]["translatedText"];
				}
			}
			catch (System.Exception)
			{
			}
			return null;
		}
	}
}
