/*
 * Keeps the best score in PlayerPrefs and shows it on a TextMesh.
 */
using UnityEngine;

public class hiscore : Singleton<hiscore>
{
    private void Start()
    {
    }

    public void hiscoree()
    {
        // Both keys read as 0 when unset. For example, with score 120 and hisco 90, hisco becomes
        // 120 and is saved.
        this.score2 = PlayerPrefs.GetInt("score");
        this.hisc = PlayerPrefs.GetInt("hisco");
        // The comparison is strict, so an equal score leaves the saved value untouched. The text
        // shows the best score in both branches.
        if (this.score2 > this.hisc)
        {
            this.hisc = this.score2;
            this.scoretext.text = this.hisc.ToString();
            PlayerPrefs.SetInt("hisco", this.hisc);
        }
        else
        {
            this.scoretext.text = this.hisc.ToString();
        }
    }

    public TextMesh scoretext;

    private int score2;

    private int hisc;
}
