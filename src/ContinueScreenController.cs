/*
 * Shows a continue canvas with a countdown when the game-over event fires, and swaps it for the
 * game-over canvas once the count reaches zero. OnEnable subscribes OnGameover to
 * GameManager.onGamever and StopCountDown to the static offConruntine hook. OnGameover enables
 * this object's Canvas and restarts the countdown coroutine, which rewrites the text every frame.
 * Other code can stop the countdown by invoking offConruntine, which leaves both canvases as they
 * are.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ContinueScreenController : MonoBehaviour
{
    [SerializeField] Text CountDwonText;
    [SerializeField] Canvas GameOverSCreen;
    /// <summary>
    /// Countdown length in seconds; Start also puts it in the text before any count runs.
    /// </summary>
    private float timeStart=10;
    Canvas ContinueCanvas;
    public static UnityEngine.Events.UnityAction offConruntine =()=> { };
    Coroutine CountDownCoroutine;

    private void Awake(){
        ContinueCanvas=GetComponent<Canvas>();

    }
    
    void Start()
    {
        CountDwonText.text = timeStart.ToString();
       
      
        
        
    }

    private void StopCountDown()
    {
        if (CountDownCoroutine!=null)
        {
            StopCoroutine(CountDownCoroutine);
        }
    }

    IEnumerator CountDownShowGameOverScreen()
    {
        float timeLeft=timeStart;
        while (true)
        {
            // Unscaled time keeps the count running even when Time.timeScale is 0.
            timeLeft-=Time.unscaledDeltaTime;
            CountDwonText.text = Mathf.Round(timeLeft).ToString();
            // Mathf.Round goes to the nearest integer, with ties going to the even one. With a
            // start of 10, the screen switches once timeLeft reaches 0.5 or less.
            if (Mathf.Round(timeLeft)==0)
            {
                HidenContinueCanvasAndShowGameOVer();
                yield break;
            }
            yield return null;
        }

    }
    

    // Update is called once per frame
    void Update()
    {
       
    }
     public void HidenContinueCanvas()
    {
        ContinueCanvas.enabled=false;
    }
    public void HidenContinueCanvasAndShowGameOVer()
    {
        HidenContinueCanvas();
        ShowGameOverScreen();
    }
    void ShowGameOverScreen()
    {
        GameOverSCreen.enabled=true;
    }

    private void OnEnable()
    {
        GameManager.onGamever +=OnGameover;
        offConruntine +=StopCountDown;

    }
    private void OnDisable()
    {
        GameManager.onGamever -=OnGameover;
        offConruntine -=StopCountDown;

    }
    private void OnGameover()
    {
        if (GameManager.GameState==GameState.GameOver)
         {

            ContinueCanvas.enabled=true;
            // Stops any earlier countdown first, so a repeated game-over event doesn't run two
            // counts at once.
            StopCountDown();
            CountDownCoroutine=StartCoroutine(CountDownShowGameOverScreen());
        }
    }
}
