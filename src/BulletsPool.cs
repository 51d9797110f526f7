/*
 * Keeps a reusable set of bullet objects. Start creates pooledAmount inactive copies of bulletObj,
 * and GetPooledObject hands out the first inactive one, growing the list unless lockPoolSize is
 * set. A coroutine started from Start then switches one pooled object on and off twenty times.
 * Awake publishes the instance through a static field.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BulletsPool : MonoBehaviour
{
    public static BulletsPool bulletsPoolInstance;

    public int pooledAmount = 5;
    public GameObject bulletObj;
    public bool lockPoolSize;
    List<GameObject> pooledObjects;
    private int currentIndex;

    void Awake ()
    {
        bulletsPoolInstance = this;
    }
    void Start ()
    {
        pooledObjects = new List<GameObject>();
        // With the default of 5, five inactive copies exist before the coroutine first asks for
        // one.
        for (int i=0; i<pooledAmount; i++)
        {
            GameObject obj = Instantiate(bulletObj);
            obj.SetActive(false);
            pooledObjects.Add(obj);
        }
        StartCoroutine(creat());
    } 
    //协程
    IEnumerator creat()
    {
        for (int i = 0; i < 20; i++)
        {
            // Each pass spends one second active and one second inactive, so the loop runs about
            // 40 seconds. Because the object is switched off before the next request, the scan
            // returns the same first slot every pass.
            GameObject gm = GetPooledObject();
            gm.SetActive(true);
            yield return new WaitForSeconds(1);
            gm.SetActive(false);
            yield return new WaitForSeconds(1);
        }
    }

    /// <summary>
    /// Scans in list order, so lower slots are reused first. An object counts as free only when it
    /// is not active in the hierarchy. Returns null only when every object is in use and
    /// lockPoolSize is true.
    /// </summary>
    public GameObject GetPooledObject()
    {
        for (int i=0; i < pooledObjects.Count; i++)
        {
            if (!pooledObjects[i].activeInHierarchy)
            {
                return pooledObjects[i];
            }
        }

        if (!lockPoolSize)
        {
            // A newly grown object is added while still active, so later scans skip it until the
            // caller deactivates it.
            GameObject obj = Instantiate(bulletObj);
            pooledObjects.Add(obj);
            return obj;
        }
        return null;                    
        
    }
   
   
}
