/*
 * Reuses preinstantiated copies of text prefabs. PoolManger builds one Pool per configured prefab
 * in Start and parents its copies under a holder chosen by the prefab's Set_Text text_Type. It
 * keys the pools by prefab in a static dictionary so the static Release methods can hand out
 * copies. A copy counts as free whenever it is inactive, so callers return it by deactivating it.
 */
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class Pool 
{
    [SerializeField] GameObject prefab;
    public GameObject Prefab { get { return prefab; } }
    [SerializeField] int size = 1;
    public int Size { get { return size; } }
    /// <summary>
    /// Total copies made so far, free or in use; it only grows, since copies are never destroyed
    /// here.
    /// </summary>
    public int RunTimeSize { get { return queue.Count; } }
    List<GameObject> queue;
    Transform parent;
    public void Initialize(Transform parent)
    {
        queue = new List<GameObject>();
        this.parent = parent;
        for ( int i = 0; i < size; i++ )
        {
            Copy();
        }
    }

    public int Get_Count()
    {
        return queue.Count;
    }

    GameObject Copy()
    {
        GameObject copy = UnityEngine.Object.Instantiate(prefab,parent);
        copy.SetActive(false);
        queue.Add(copy);
        return copy;
    }
    /// <summary>
    /// Scans every copy and keeps the last inactive one found. If none is free a new copy is made,
    /// so with Size 3 and all three active the fourth request grows the pool to 4.
    /// </summary>
    GameObject AvailableObject( )
    {
        GameObject available = null;
        if(queue.Count>0)
        {
            foreach (var copy in queue)
            {
                if(!copy.activeSelf)
                {
                    available = copy;
                }
            }
        }
        else
        {
            available = Copy();
        }
        if(available == null)
        {
            available = Copy();
        }
        return available;
    }

    /// <summary>
    /// Counts active copies, the ones in use.
    /// </summary>
    public int Get_Active_Size()
    {
        int count = 0;
        foreach(var copy in queue)
        {
            if(copy.activeSelf)
            {
                count++;
            }
        }
        return count;
    }

    public GameObject prepareObject( )
    {
        GameObject prepareObject = AvailableObject();
        prepareObject.SetActive(true);
        return prepareObject;
    }
    public GameObject prepareObject( Vector3 position , Quaternion quaternion )
    {
        GameObject prepareObject = AvailableObject();
        // Activation comes before the transform is set, so OnEnable handlers in these overloads
        // see the old position and rotation.
        prepareObject.SetActive(true);
        prepareObject.transform.position = position;
        prepareObject.transform.rotation = quaternion;
        return prepareObject;
    }
    public GameObject prepareObject( Vector3 position , Quaternion quaternion ,Vector3 localScale)
    {
        GameObject prepareObject = AvailableObject();
        prepareObject.SetActive(true);
        prepareObject.transform.position = position;
        prepareObject.transform.rotation = quaternion;
        prepareObject.transform.localScale = localScale;
        return prepareObject;
    }
}

public class PoolManger : MonoBehaviour
{
    /// <summary>
    /// Each prefab may appear once; a duplicate makes dictionary.Add throw.
    /// </summary>
    [SerializeField] Pool[] ProjectilePools;
    /// <summary>
    /// Static and rebuilt in Start, so calling Release before that throws, and a second
    /// PoolManger's Start replaces every pool registered by the first.
    /// </summary>
    static Dictionary<GameObject,Pool> dictionary;
    public GameObject one_parse;
    public GameObject two_parse_v;
    public GameObject two_parese_h;

    public GameObject Parent_Game;
    void Start()
    {
        dictionary = new Dictionary<GameObject, Pool>();
        Initialize(ProjectilePools);
    }

    void Initialize(Pool[] pools)
    {
        foreach(Pool pool in pools)
        {
            dictionary.Add(pool.Prefab,pool);
            // Each prefab must carry Set_Text; its text_Type picks which holder the copies are
            // parented under.
            switch (pool.Prefab.GetComponent<Set_Text>().text_Type)
            {
                case Text_Type.Single:
                pool.Initialize(one_parse.transform);
                break;
                case Text_Type.Double_horizontal:
                pool.Initialize(two_parese_h.transform);
                break;
                case Text_Type.Double_vertical:
                pool.Initialize(two_parse_v.transform);
                break;
            }
        }
    }
    /// <summary>
    /// Number of copies of obj currently active; obj must be a registered prefab or the lookup
    /// throws KeyNotFoundException.
    /// </summary>
    public static int Get_Can_Count(GameObject  obj)
    {
        return dictionary[obj].Get_Active_Size();
    }
    void Update()
    {
        
    }

    public  static GameObject Release( GameObject prefab)
    {
        return dictionary[prefab].prepareObject();
    }
    public static GameObject Release(GameObject prefab ,Vector3 vector3 ,Quaternion quaternion )
    {
        return dictionary[prefab].prepareObject(vector3,quaternion);
    }
    public static GameObject Release(GameObject prefab ,Vector3 vector3 ,Quaternion quaternion ,Vector3 loacalScal)
    {
        return dictionary[prefab].prepareObject(vector3,quaternion,loacalScal);
    }

    /// <summary>
    /// Counts active copies of the first configured pool only.
    /// </summary>
    public int Get_Can_Size()
    {
        return ProjectilePools[0].Get_Active_Size();
    }
}
