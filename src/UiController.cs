using UnityEngine;

public class UiController : MonoBehaviour
{
    [SerializeField] private Canvas _guiderCanvas;
     bool isGuid=true;
void Awake()
{

    
   
}
void Start()
{

}

// Update is called once per frame
void Update()
{

}
}
