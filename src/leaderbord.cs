/*
 * A tap calls menu.Instance.option2, then opens the leaderboard through the GPGDemo on the object
 * tagged "main".
 */
using UnityEngine;

public class leaderbord : MonoBehaviour
{
    private void Start()
    {
    }

    private void Update()
    {
    }

    private void OnMouseDown()
    {
        menu.Instance.option2();

        GameObject.FindWithTag("main").GetComponent<GPGDemo>().OnShowLeaderBoard();
    }
}
