using System.Collections.Generic;
using System.Text;

namespace SLGGame
{
    /// <summary>
    /// The player's map bookmarks, kept on the device per player: name, x and y each.
    /// </summary>
    public static class WCGBookmarkSave
    {
        public class Bookmark
        {
            public string name;
            public int x;
            public int y;
        }

        private static string _key
        {
            get { return Singleton<CharacterMgr>.instance.PlayerId + "_Bookmarks"; }
        }

        public static List<Bookmark> Load()
        {
            List<Bookmark> list = new List<Bookmark>();
            if (!LocalSave.HasKey(_key))
            {
                return list;
            }
            foreach (string line in LocalSave.GetString(_key).Split('\n'))
            {
                string[] parts = line.Split('\t');
                int x, y;
                if (parts.Length == 3 && int.TryParse(parts[1], out x) && int.TryParse(parts[2], out y))
                {
                    list.Add(new Bookmark { name = parts[0], x = x, y = y });
                }
            }
            return list;
        }

        public static void Save(List<Bookmark> _list)
        {
            StringBuilder sb = new StringBuilder();
            foreach (Bookmark b in _list)
            {
                if (sb.Length > 0)
                {
                    sb.Append('\n');
                }
                sb.Append((b.name ?? string.Empty).Replace('\t', ' ').Replace('\n', ' ')).Append('\t').Append(b.x).Append('\t').Append(b.y);
            }
            LocalSave.SetString(_key, sb.ToString());
        }
    }
}
