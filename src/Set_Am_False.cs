/*
 * Deactivates its own GameObject when another component calls Set_false.
 */
using UnityEngine;

public class Set_Am_False : MonoBehaviour
{
    private void Start()
    {

    }

    public void Set_false()
    {
        this.gameObject.SetActive(false);
    }

    private void Update()
    {

    }
}
