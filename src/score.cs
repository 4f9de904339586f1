/*
 * Shows the stored score on a TextMesh, refreshing only when sigle.gamepoint changes.
 */
using UnityEngine;

public class score : MonoBehaviour
{
    private void Start()
    {
        this.nscore = sigle.gamepoint;
        this.oldScore = 0;
        // Start shows gamepoint itself. Later updates show the value saved under "score" instead.
        this.scoretext.text = sigle.gamepoint.ToString();
    }

    private void Update()
    {
        this.nscore = sigle.gamepoint;
        // oldScore starts at 0, so a gamepoint of 0 causes no refresh until it changes.
        if (this.nscore != this.oldScore)
        {
            this.score1 = PlayerPrefs.GetInt("score");
            this.scoretext.text = this.score1.ToString();
            this.oldScore = this.nscore;
        }
    }

    public TextMesh scoretext;

    public int nscore;

    public int oldScore;

    private int score1;
}
