/*
 * A tap sets sigle.infooutt, calls menu.Instance.option2 and moves the camera in with
 * Informationtutoin. Informationout reverses this.
 */
using UnityEngine;

public class Informationtuto : MonoBehaviour
{
    private void Start()
    {
    }

    private void Update()
    {
    }

    private void OnMouseDown()
    {
        sigle.infooutt = true;

        menu.Instance.option2();

        cameramove.Instance.Informationtutoin();
    }
}
