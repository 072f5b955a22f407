/*
 * During game over, copies ScoreDisplay's text here every frame, so it follows a count that is
 * still animating.
 */
using UnityEngine;
using UnityEngine.UI;

public class TotalScore : MonoBehaviour
{
    Text scoreText;
    void Awake()
    {
        scoreText=GetComponent<Text>();

    }
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if(GameManager.GameState==GameState.GameOver)
        {
            scoreText.text=ScoreDisplay.scoreText.text;
        }
    }
}
