/*
 * Awake links each tab in Tabs back to this manager; OpenTab runs InitOpen on the given tab and
 * InitClosed on the rest, so an unlisted tab closes them all.
 */
using System.Collections.Generic;
using UnityEngine;

public class TabManager : MonoBehaviour
{
    public List<ResizableTab> Tabs;

    public void Awake()
    {
        foreach (var tab in Tabs)
        {
            tab.TheTabManager = this;
        }
    }

    public void OpenTab(ResizableTab tabToOpen)
    {
        foreach (var tab in Tabs)
        {
            if (tab == tabToOpen)
            {
                tab.InitOpen();
            }
            else
            {
                tab.InitClosed();
            }
        }
    }
}
