/*
 * A tap calls menu.Instance.option2 and does nothing else.
 */
using UnityEngine;

public class keep : MonoBehaviour
{
    private void Start()
    {
    }

    private void OnMouseDown()
    {
        menu.Instance.option2();
    }
}
