using UnityEngine;

/// <summary>
/// Dies on a spike's trigger contact: sets game over, then tells the subscribers.
/// </summary>
public class Player : MonoBehaviour
{
    public void Die()
    {
        GameManager.GameState=GameState.GameOver;
        GameManager.onGamever?.Invoke();
    }
}
