using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using System.Collections;

public static class ScrollBarExtensions
{
	public static void ScrollToBottom(this Scrollbar theScrollbar)
	{
		if (theScrollbar == null || !theScrollbar.isActiveAndEnabled)
			return;
		theScrollbar.StartCoroutine(ScrollToBottomCoroutine(theScrollbar));
	}
	
	private static IEnumerator ScrollToBottomCoroutine(Scrollbar theScrollbar)
	{
		// For some reason it takes an end of frame to get the scroll to bottom to work.
		yield return new WaitForEndOfFrame();
		theScrollbar.value = 0.0f;
		theScrollbar.onValueChanged.Invoke(0.0f);
	}
}
