using System;

/// <summary>
/// Some convenient string extensions.
/// </summary>
public static class StringExtensions
{
	/// <summary>
	/// Extends string so that you can check for Empty and Null with one check.
	/// </summary>
	public static bool EmptyOrNull(this string theString)
	{
		if (theString == null)
			return true;
		
		if (theString == "")
			return true;
		
		if (theString == string.Empty)
			return true;
		
		return false;
	}
    public static string WrapString(this string msg, int width)
        {
            string[] origStrings = msg.Split(" ".ToCharArray());
            string finalString = string.Empty;
            string line = string.Empty;
            for (int s = 0; s < origStrings.Length; s++)
            {
                if (origStrings[s].Length >= width + 2)
                {
                    string[] longWordlines = new string[origStrings[s].Length / width + 2];
                    int l = 0;
                    while (origStrings[s].Length > width)
                    {
                        longWordlines[l] = origStrings[s].Substring(0, width) + "\n";
                        origStrings[s] = origStrings[s].Substring(width);
                        l++;

                        if (origStrings[s].Length <= width)
                        {
                            longWordlines[l] = origStrings[s];
                            line = longWordlines[l];
                        }
                    }
                    finalString = finalString + "\n";
                    for (int e = 0; e < l + 1; e++)
                    {
                        finalString += longWordlines[e];
                    }
                }
                else if (s == 0) // At the first word start a line
                {
                    finalString = origStrings[0];
                    line = finalString;
                }
                else if (s > 0)
                {
                    if (line.Length + origStrings[s].Length < width) // if there is room on the line, add current string to the end of line
                    {
                        finalString = finalString + " " + origStrings[s];
                        line = line + " " + origStrings[s];
                    }
                    else if (line.Length + origStrings[s].Length >= width) // new line to big, start a new one
                    {
                        finalString = finalString + "\n" + origStrings[s];
                        line = origStrings[s];
                    }
                }
            }
            return finalString;
        }
    }
