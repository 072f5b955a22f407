/*
 * Keeps the current GameState on a persistent singleton and exposes it through static members,
 * along with two static Action hooks.
 */
using System;
using UnityEngine;
public enum GameState{
    Playing,
    Paused,
    GameOver
}
public class GameManager : PersistenSingleton<GameManager>
{
   [SerializeField]private GameState gameState;
   public static Action onGamever; 
   public static Action ReBrith;
   public static GameState GameState 
   {
       get{
           // Both accessors read or write through Instance, so a GameManager must already exist.
           return Instance.gameState;
       }
       set{
           Instance.gameState = value;
       }
   }

    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {

    }
}
