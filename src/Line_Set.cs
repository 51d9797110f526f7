/*
 * Declares an empty component: both Start and Update do nothing.
 */
using UnityEngine;
using UnityEngine.UI;

public class Line_Set : MonoBehaviour
{
    void Start()
    {
        
    }


    void Update()
    {
        
    }
}
