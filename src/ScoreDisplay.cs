/*
 * Exposes this object's Text through static members, so ScoreManager can write and scale the
 * score. Start zeroes the score each time it runs.
 */
using UnityEngine;
using UnityEngine.UI;



public class ScoreDisplay : MonoBehaviour
{
   public static Text scoreText;
   
    void Awake()
    {
        scoreText=GetComponent<Text>();
    }

    void Start()
    {
       ScoreManager.Instance.ResetScore();


    }
    public static void UpdateScore(int score)
    {
        scoreText.text=score.ToString();
    }

    public static void ScaleText(Vector3 targetScale)
    {
        scoreText.rectTransform.localScale=targetScale;
    }
}
