/*
 * Keeps one shared selected GameObject; assigning replaces the previous one, null clears it, and
 * IsSelected compares against it.
 */
using UnityEngine;

public class SelectionManager
{
	private static GameObject _activeSelection = null;

	public static GameObject ActiveSelection
	{
		get
		{
			return _activeSelection;
		}
		set
		{
			_activeSelection = value;
		}
	}

	public static bool IsSelected(GameObject gameObject)
	{
		return ActiveSelection == gameObject;
	}

	public static bool IsNotEmpty
	{
		get
		{
			return (_activeSelection != null) ? true : false;
		}
	}
}
