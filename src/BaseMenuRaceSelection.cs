using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Base of the race lists: a row of race tiles made from a template in a scrolling panel.
/// </summary>
public class BaseMenuRaceSelection : BaseMenuController
{
    public int ItemSize;
    public int panelSize;
    public int ItemWidth = 200;
    public int ItemHeight = 200;
    public int ItemOfset = 20;
    public float zoomFactor = 20f;

    /// <summary>
    /// The scroll content the tiles go in.
    /// </summary>
    public GameObject ImageParrent;

    public GameObject raceItemTempalte;

    protected List<RaceItemController> items = new List<RaceItemController>();

    protected virtual void InitScrollSize()
    {
    }

    /// <summary>
    /// Removes the tiles.
    /// </summary>
    public void ClearData()
    {
        foreach (RaceItemController item in items)
        {
            Destroy(item.gameObject);
        }
        items.Clear();
    }
}
