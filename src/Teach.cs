/*
 * Shows exactly one tutorial object from `teach_Objs` by index and deactivates all the others. It
 * offers three ways to do this: after a one-second wait with a 0.2 s scale-up, at once with a 0.15
 * s scale-up, or at once with no animation. An index outside the array hides every object.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.Serialization;

public class Teach : MonoBehaviour
{
    public GameObject[] teach_Objs;
    public static Teach Instance;

    void Awake()
    {
        Instance = this;
    }

    // Start is called before the first frame update
    void Start()
    {
        
    }

    /// <summary>
    /// Returns immediately; the swap happens one second later in `Wait_Show`.
    /// </summary>
    public void Show_Teach(int index)
    {
        StartCoroutine(Wait_Show(index));
    }

    public void  Show_Teach_NoTime(int index)
    {
        for(int i = 0;i < teach_Objs.Length;i++)
        {
            if (i == index)
            {
                // Only an inactive object is activated and scaled to 1, so calling again with the
                // same index restarts nothing.
                if (!teach_Objs[i].activeSelf)
                {
                    teach_Objs[i].SetActive(true);
                    teach_Objs[i].transform.DOScale(new Vector3(1, 1, 1), 0.15f);
                }
            }
            else
            {
                if (teach_Objs[i].activeSelf == true)
                {
                    teach_Objs[i].SetActive(false);
                }
            }
        }
    }
    public void Show_Teach_NoTime_NoAm(int index)
    {
        for (int i = 0; i < teach_Objs.Length; i++)
        {
            if (i == index)
            {
                if (!teach_Objs[i].activeSelf)
                {
                    teach_Objs[i].SetActive(true);
                    // A zero duration snaps the scale to 1, so no animation is visible.
                    teach_Objs[i].transform.DOScale(new Vector3(1, 1, 1), 0);
                }
            }
            else
            {
                if (teach_Objs[i].activeSelf == true)
                {
                    teach_Objs[i].SetActive(false);
                }
            }
        }
    }

    /// <summary>
    /// Public so it can also be started directly; after the 1 s wait it applies the same show-one,
    /// hide-rest rule with a 0.2 s scale.
    /// </summary>
    public IEnumerator Wait_Show(int index)
    {
        yield return new WaitForSeconds(1f);
        for (int i = 0; i < teach_Objs.Length; i++)
        {
            if (i == index)
            {
                if (!teach_Objs[i].activeSelf)
                {
                    teach_Objs[i].SetActive(true);
                    teach_Objs[i].transform.DOScale(new Vector3(1, 1, 1), 0.2f);
                }
            }
            else
            {
                if (teach_Objs[i].activeSelf)
                {
                    teach_Objs[i].SetActive(false);
                }
            }
        }
    }

    // Update is called once per frame
    void Update()
    {
    }
}
