using System.Numerics;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

using UnityEngine.Advertisements;
/// <summary>
/// Reload reopens the gameplay scene by name; that scene must be in the build settings.
/// </summary>
public class GameOverScreen : MonoBehaviour
{
    private const string GAMEPLAYER = "GamePlayer";
	[SerializeField] BannerPosition _bannerPosition = BannerPosition.BOTTOM_CENTER;
    [SerializeField]Canvas _canvas;
    Button _button;

    private void Awake(){
        _canvas=GetComponent<Canvas>();
            }

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }


    public void Load()
    {
        SceneManager.LoadScene(GAMEPLAYER);
    }
    
    
}
