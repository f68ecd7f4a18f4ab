using System.Collections.Generic;
using UnityEngine;

public class UIWindowBase : MonoBehaviour
{
	private static Dictionary<string, UIWindowBase> windows = new Dictionary<string, UIWindowBase>();

	private void Awake()
	{
		windows[gameObject.name] = this;
	}

	public static void Open(string name)
	{
		UIWindowBase window = windows[name];
		window.BeforeShow();
		window.onShow();
	}

	public void Close()
	{
		onHide();
		// There is no hide animation, so it ends at once.
		AnimatorFinish();
	}

	public virtual void BeforeShow()
	{
		gameObject.SetActive(true);
	}

	public virtual void onShow()
	{
	}

	public virtual void onHide()
	{
	}

	public virtual void AnimatorFinish()
	{
		gameObject.SetActive(false);
	}

	/// <summary>
	/// What the window's buttons call.
	/// </summary>
	public virtual void ButtonPressed(WindowEvent pEvent)
	{
	}

	/// <summary>
	/// Destroys each child of parent that holds a T, but except.
	/// </summary>
	public static void DestroyChildsOfGameObject<T>(GameObject parent, T except) where T : Component
	{
		foreach (Transform child in parent.transform)
		{
			T c = child.GetComponent<T>();
			if (c != null && c != except)
			{
				Destroy(child.gameObject);
			}
		}
	}
}
