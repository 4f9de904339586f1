/*
 * Tapping this object calls Application.Quit, which ends the running application.
 */
using UnityEngine;

public class close1 : MonoBehaviour
{
    private void Start()
    {
    }

    private void OnMouseDown()
    {
        Application.Quit();
    }
}
