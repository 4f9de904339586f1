/*
 * A tap opens the stop menu and sets both startcharecter time flags to 2.
 */
using UnityEngine;

public class STOP : MonoBehaviour
{
    private void Start()
    {
    }

    private void Update()
    {
    }

    private void OnMouseDown()
    {
        menu.Instance.stopmenu();

        startcharecter.timezerocall = 2;
        startcharecter.timezero = 2;
    }
}
