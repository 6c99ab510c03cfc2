using UnityEngine;

/// <summary>
/// Component helpers called as extensions.
/// </summary>
public static class ComponentExtension
{
	/// <summary>
	/// The component of type T on the object, added first when it has none.
	/// </summary>
	public static T AddMissingComponent<T>(this Component _c) where T : Component
	{
		return SLGGame.WCGCommon.AddMissingComponent<T>(_c.gameObject);
	}
}
