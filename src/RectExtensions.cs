using UnityEngine;

public static class RectExtensions
{
	public static Rect ScreenRect(this Rect thisRect, float screenWidth, float screenHeight)
	{
		return new Rect(screenWidth * thisRect.xMin, 
            screenHeight * thisRect.yMin, 
            screenWidth * thisRect.width, 
            screenHeight * thisRect.height);
	}

    public static Rect ScreenRect(this Rect thisRect)
    {
        return new Rect(Screen.width * thisRect.xMin,
            Screen.height * thisRect.yMin,
            Screen.width * thisRect.width,
            Screen.height * thisRect.height);
    }
}
