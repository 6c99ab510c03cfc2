/*
 * Wraps a list of strings that can be appended to, counted and read by index in insertion order.
 */
using System.Collections.Generic;

namespace SLGGame
{
    internal class WordGroup
    {
        private List<string> groupList;

        public WordGroup()
        {
            groupList = new List<string>();
        }

        public void Add(string word)
        {
            groupList.Add(word);
        }

        public int Count()
        {
            return groupList.Count;
        }

        public string GetWord(int index)
        {
            // Indexes outside 0 to Count() - 1 throw, as List<T> does.
            return groupList[index];
        }
    }
}
