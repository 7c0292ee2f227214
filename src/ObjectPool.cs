using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Keeps the scene's prefabs and the objects made from them. An inactive object, whether pushed back
/// or hidden by its own script, is reused before a new one is instantiated.
/// </summary>
public class ObjectPool : MonoBehaviour {

    public static ObjectPool Instance;

    public GameObject[] Prefabs;

    Dictionary<string, List<GameObject>> PooledObjects = new Dictionary<string, List<GameObject>>();

    void Awake()
    {
        Instance = this;
    }

    public GameObject PullObject(string name)
    {
        List<GameObject> pool = GetPool(name);
        // 파괴된 오브젝트는 목록에서 제거
        pool.RemoveAll(obj => obj == null);
        foreach (GameObject obj in pool)
        {
            if (!obj.activeSelf)
            {
                obj.SetActive(true);
                return obj;
            }
        }

        foreach (GameObject prefab in Prefabs)
        {
            if (prefab != null && prefab.name == name)
            {
                GameObject newObj = Instantiate(prefab);
                // Renamed to the prefab's name so PushObject files it under the same pool.
                newObj.name = prefab.name;
                newObj.SetActive(true);
                pool.Add(newObj);
                return newObj;
            }
        }

        Debug.Log("ObjectPool: no prefab named " + name);
        return null;
    }

    public void PushObject(GameObject obj)
    {
        obj.SetActive(false);
        // An object placed in the scene rather than pulled joins the pool of its name too.
        List<GameObject> pool = GetPool(obj.name);
        if (!pool.Contains(obj))
        {
            pool.Add(obj);
        }
    }

    List<GameObject> GetPool(string name)
    {
        List<GameObject> pool;
        if (!PooledObjects.TryGetValue(name, out pool))
        {
            pool = new List<GameObject>();
            PooledObjects.Add(name, pool);
        }
        return pool;
    }
}
