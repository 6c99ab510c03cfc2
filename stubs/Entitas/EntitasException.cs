// Stand-in for Entitas' exception (the library is not rebuilt; see README).
using System;

namespace Entitas
{
    public class EntitasException : Exception
    {
        public EntitasException(string _message, string _hint) : base(_hint != null ? _message + "\n" + _hint : _message)
        {
        }
    }
}
