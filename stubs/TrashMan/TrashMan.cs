// Stand-in for the TrashMan pooling plug-in: the members the game calls. A despawned object of a managed
// prefab is deactivated and kept for reuse; any other object is destroyed.
using System.Collections.Generic;
using UnityEngine;

public class TrashManRecycleBin
{
    public GameObject prefab;
    public int instancesToPreallocate = 5, instancesToMaintainInPool = 5;
    public bool persistBetweenScenes, cullExcessPrefabs;
    public float cullInterval = 10;
    internal List<GameObject> pool = new List<GameObject>();
}

public static class TrashMan
{
    static Dictionary<string, TrashManRecycleBin> bins = new Dictionary<string, TrashManRecycleBin>();

    public static TrashManRecycleBin recycleBinForGameObject(GameObject go) => bins.TryGetValue(go.name.Replace("(Clone)", ""), out var bin) ? bin : null;

    public static void manageRecycleBin(TrashManRecycleBin bin) => bins[bin.prefab.name] = bin;

    public static void despawn(GameObject go)
    {
        var bin = recycleBinForGameObject(go);
        if (bin == null) { Object.Destroy(go); return; }
        go.SetActive(false);
        bin.pool.Add(go);
    }
}
