using System;
using System.Collections.Generic;
using UnityEngine;

namespace SLGGame
{
	/// <summary>
	/// The words names may not hold, one a line in the text asset "FilterWord" (without it nothing is banned).
	/// </summary>
	public class FilterWord : Singleton<FilterWord>
	{
		private List<string> _m_lWords;

		private List<string> _words
		{
			get
			{
				if (null == _m_lWords)
				{
					_m_lWords = new List<string>();
					TextAsset asset = Resources.Load<TextAsset>("FilterWord");
					if (null != asset && !string.IsNullOrEmpty(asset.text))
					{
						foreach (string line in asset.text.Split('\n'))
						{
							string word = line.Trim();
							if (word.Length > 0)
							{
								_m_lWords.Add(word);
							}
						}
					}
				}
				return _m_lWords;
			}
		}

		/// <summary>True when _text holds a banned word (any case).</summary>
		public bool CheckInvaild(string _text)
		{
			if (string.IsNullOrEmpty(_text))
			{
				return false;
			}
			foreach (string word in _words)
			{
				if (_text.IndexOf(word, StringComparison.OrdinalIgnoreCase) >= 0)
				{
					return true;
				}
			}
			return false;
		}
	}
}
