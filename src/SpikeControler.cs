/*
 * Keeps the spike's height inside the camera's visible vertical range every frame, and calls Die
 * on any Player entering its trigger.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SpikeControler : MonoBehaviour
{
    [SerializeField] float offset;
     float paddingX;
    float paddingY;
    void Start()
    {
        StartCoroutine(MovePositionLimitCourunTime());
    }

    // Update is called once per frame
    void Update()
    {
       
    }

    IEnumerator MovePositionLimitCourunTime()
    {
        while (true){
             // Only y is taken from the clamped result. x stays the same and z becomes 0 through
             // the two-argument Vector3 constructor. Viewport.Instance must exist.
             transform.position=new Vector3(transform.position.x,Viewport.Instance.PlayerMoveablePosition(transform.position,paddingX,paddingY).y);
            yield return null;
        }
    }

    private void OnTriggerEnter2D(Collider2D other) {
        if (other.TryGetComponent<Player>(out Player player)){
            player.Die();
        }
    }
     private void OnTriggerExit2D(Collider2D other) {
       
    }
}
