/*
 * A tap sets sigle.infooutt, calls menu.Instance.option2 and moves the camera with
 * Informationtutoin1.
 */
using UnityEngine;

public class namecredit : Singleton<namecredit>
{
    private void OnMouseDown()
    {
        sigle.infooutt = true;

        menu.Instance.option2();

        cameramove.Instance.Informationtutoin1();
    }
}
