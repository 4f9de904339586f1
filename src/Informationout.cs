/*
 * Closes the information screen by clearing sigle.infooutt and telling cameramove to move back. A
 * tap and a call to infoout do the same thing.
 */
using UnityEngine;

public class Informationout : Singleton<Informationout>
{
    private void Start()
    {
    }

    private void Update()
    {
    }

    private void OnMouseDown()
    {
        sigle.infooutt = false;

        cameramove.Instance.Informationtutoout();
    }

    public void infoout()
    {
        sigle.infooutt = false;

        cameramove.Instance.Informationtutoout();
    }
}
