/*
 * Raises the shown score by one point per frame until it reaches a target, with the text enlarged
 * while it counts.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ScoreManager : PersistenSingleton<ScoreManager>
{
    private int score;
    private int currentSore;
    private Vector3 _scaleText=new Vector3(1.2f,1.2f,1f);
  
    public void ResetScore()
    {
        score=0;
        currentSore=0;
        ScoreDisplay.UpdateScore(score);
    }

    public void AddScore(int addScore)
    {
        currentSore+=addScore;
        // Restarting the coroutine by name means only one count runs at a time. A new target takes
        // effect on the next frame.
        StopCoroutine("AddScoreCorutine");
        StartCoroutine("AddScoreCorutine");
    }
    public void  CurrentSore(int _currentSore) 
    {
        currentSore=_currentSore;
        StopCoroutine("AddScoreCorutine");
        StartCoroutine("AddScoreCorutine");

    }

    IEnumerator AddScoreCorutine()
    {
        ScoreDisplay.ScaleText(_scaleText);
        // If the target is at or below the shown score, for example 5 against a shown 8, the
        // display stays at 8 and the scale returns to 1 at once.
        while (currentSore>score)
        {
            score++;
            ScoreDisplay.UpdateScore(score);
            yield return null;
        }
        ScoreDisplay.ScaleText(Vector3.one);
    }
}
