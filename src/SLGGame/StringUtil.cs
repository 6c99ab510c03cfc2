using System.Text;
using SLGGame.RefData;

namespace SLGGame
{
	/// <summary>
	/// String helpers for labels: concatenation, short unit numbers and quality frames.
	/// </summary>
	public static class StringUtil
	{
		private static StringBuilder _g_sbBuilder = new StringBuilder();

		/// <summary>
		/// Joins the parts' texts in order; a null part adds nothing.
		/// </summary>
		public static string StringBuild(params object[] _parts)
		{
			if (null == _parts)
			{
				return string.Empty;
			}
			_g_sbBuilder.Length = 0;
			for (int i = 0; i < _parts.Length; i++)
			{
				_g_sbBuilder.Append(_parts[i]);
			}
			return _g_sbBuilder.ToString();
		}

		/// <summary>
		/// A resource count for a bar: below 100000 as it is, then in whole K, M or B (123456 gives "123K").
		/// </summary>
		public static string UintConversion(long _value)
		{
			long abs = _value < 0 ? -_value : _value;
			if (abs < 100000)
			{
				return _value.ToString();
			}
			if (abs < 100000000)
			{
				return (_value / 1000) + "K";
			}
			if (abs < 100000000000)
			{
				return (_value / 1000000) + "M";
			}
			return (_value / 1000000000) + "B";
		}

		/// <summary>
		/// The frame of a hero card of the quality (the general table's hero frames, white for none).
		/// </summary>
		public static StructGuildFlag GetHeroFrameTexture(EnumHeroQuality _quality)
		{
			General general = GeneralTable.Instance;
			StructGuildFlag? frame;
			switch (_quality)
			{
				case EnumHeroQuality.Green: frame = general.HeroFrameGreen; break;
				case EnumHeroQuality.Blue: frame = general.HeroFrameBlue; break;
				case EnumHeroQuality.Purple: frame = general.HeroFramePurple; break;
				case EnumHeroQuality.Orange: frame = general.HeroFrameOrange; break;
				default: frame = general.HeroFrameWhite; break;
			}
			return frame.GetValueOrDefault();
		}

		/// <summary>
		/// The frame of a soldier card of the quality (the general table's quality frames, white for none).
		/// </summary>
		public static StructGuildFlag GetArmyFrameTexture(EnumHeroQuality _quality)
		{
			General general = GeneralTable.Instance;
			StructGuildFlag? frame;
			switch (_quality)
			{
				case EnumHeroQuality.Green: frame = general.Green; break;
				case EnumHeroQuality.Blue: frame = general.Blue; break;
				case EnumHeroQuality.Purple: frame = general.Purple; break;
				case EnumHeroQuality.Orange: frame = general.Orange; break;
				default: frame = general.White; break;
			}
			return frame.GetValueOrDefault();
		}

		/// <summary>
		/// A count in K, M or B from 1000 up with one decimal, trailing ".0" dropped (1500 gives "1.5K").
		/// </summary>
		public static string UintConversionReal(long _value)
		{
			long abs = _value < 0 ? -_value : _value;
			if (abs < 1000)
			{
				return _value.ToString();
			}
			double div = 1000d;
			string unit = "K";
			if (abs >= 1000000000)
			{
				div = 1000000000d;
				unit = "B";
			}
			else if (abs >= 1000000)
			{
				div = 1000000d;
				unit = "M";
			}
			double val = System.Math.Floor(_value / div * 10) / 10;
			return val.ToString("0.#", System.Globalization.CultureInfo.InvariantCulture) + unit;
		}
	}
}
