/*
 * Tracks the main camera's visible world rectangle and returns clamped or random positions inside
 * it. Start caches Camera.main and the bounds, and Update recomputes them each frame so they
 * follow camera movement or resizing. The public methods read only these cached fields.
 */
using UnityEngine;

public class Viewport : Singleton<Viewport>
{
    private Vector2 viewPortBottom=new Vector2(0,0);
    private Vector2 TopRight= new Vector2(1,1);
    private float _minX;
    private float _maxX;
    /// <summary>
    /// Lower edge of the view in world units, taken from viewport (0,0).
    /// </summary>
    public float _minY;
    private float _maxY;
    private float _middleX;
    private Camera mainCamera;
    private static float _spacedistance;
    // Start is called before the first frame update
    void Start()
    {
        mainCamera=Camera.main;
        _minX =mainCamera.ViewportToWorldPoint(viewPortBottom).x;
        _minY =mainCamera.ViewportToWorldPoint(viewPortBottom).y;
        _maxX =mainCamera.ViewportToWorldPoint(TopRight).x;
        _maxY=mainCamera.ViewportToWorldPoint(TopRight).y;
       // Viewport x of 0.5 on the bottom edge gives the world x of the screen's horizontal centre.
       _middleX=mainCamera.ViewportToWorldPoint(new Vector3(0.5f,0,0)).x;
    }

    // Update is called once per frame
    void Update()
    {
        GetCameraMaxAndMinPostion();
    }

    void GetCameraMaxAndMinPostion()
    {
        _minX =mainCamera.ViewportToWorldPoint(viewPortBottom).x;
        _minY =mainCamera.ViewportToWorldPoint(viewPortBottom).y;
        _maxX =mainCamera.ViewportToWorldPoint(TopRight).x;
        _maxY=mainCamera.ViewportToWorldPoint(TopRight).y;
        _middleX=mainCamera.ViewportToWorldPoint(new Vector3(0.5f,0,0)).x;
    }

    public Vector3 PlayerMoveablePosition(Vector3 playerPosition,float padingX,float padingY)
    {
        Vector3 position=Vector3.zero;
        // Padding shrinks the range on both sides. With bounds of -5 to 5 and padding 1, an x of 7
        // becomes 4. The returned z is 0.
        position.x=Mathf.Clamp(playerPosition.x,_minX+padingX,_maxX-padingX);
        position.y=Mathf.Clamp(playerPosition.y,_minY+padingY,_maxY-padingY);
        return position;
    }

    public  Vector3 RandomEnemySpawnPostion(float padingX,float padingY)
    {
        Vector3 position=Vector3.zero;
        // Spawn points sit on the right edge, at a random height inside the padded vertical range.
        position.x=_maxX;
        position.y=UnityEngine.Random.Range(_minY+padingY,_maxY-padingY);
        return position;
    }

    public Vector3 RandomPosition(float spaceing)
    {
        Vector3 position=Vector3.zero;
        // Places the point on the top edge, at a random x kept 0.1 units inside each side.
        position.x=UnityEngine.Random.Range(_minX+0.1f,_maxX-0.1f);
        position.y=_maxY;
        return position;
    }

    public Vector3 RandomRightHalfPostion(float padingX,float padingY)
    {
        Vector3 position=Vector3.zero;
        // x ranges from the screen centre to the padded right edge, and y ranges over the padded
        // vertical range.
        position.x=UnityEngine.Random.Range(_middleX,_maxX-padingX);
        position.y=UnityEngine.Random.Range(_minY+padingY,_maxY-padingY);
        return position;
    }
}
