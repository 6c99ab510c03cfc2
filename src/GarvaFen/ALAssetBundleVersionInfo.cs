using System.Globalization;

namespace GarvaFen
{
	/// <summary>
	/// One bundle's entry in a version list: its path under the resource folder, size, version and hash.
	/// In a list file it is one line: assetPath,fileSize,versionNum,hashTag.
	/// </summary>
	public class ALAssetBundleVersionInfo
	{
		public string assetPath;
		public long fileSize;
		public long versionNum;
		public string hashTag;

		public override string ToString()
		{
			return assetPath + "," + fileSize + "," + versionNum + "," + hashTag;
		}

		/// <summary>
		/// Reads one list line; null when the line is not an entry.
		/// </summary>
		public static ALAssetBundleVersionInfo parse(string _line)
		{
			if (string.IsNullOrEmpty(_line))
			{
				return null;
			}
			string[] parts = _line.Trim().Split(',');
			ALAssetBundleVersionInfo info = new ALAssetBundleVersionInfo();
			if (parts.Length < 4 || parts[0].Length == 0
				|| !long.TryParse(parts[1], NumberStyles.Integer, CultureInfo.InvariantCulture, out info.fileSize)
				|| !long.TryParse(parts[2], NumberStyles.Integer, CultureInfo.InvariantCulture, out info.versionNum))
			{
				return null;
			}
			info.assetPath = parts[0];
			info.hashTag = parts[3];
			return info;
		}
	}
}
