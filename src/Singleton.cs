/// <summary>
/// The game's singleton under the global name that some windows write (global::Singleton&lt;T&gt;); the instance is
/// SLGGame.Singleton&lt;T&gt;'s.
/// </summary>
public class Singleton<T> : SLGGame.Singleton<T> where T : new()
{
}
