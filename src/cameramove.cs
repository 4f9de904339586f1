/*
 * Drives the main orthographic camera through menus and play. Awake matches Camera.main.aspect to
 * a few ratio bands and fills static offsets for other scripts. The iTween methods slide the
 * camera between menu spots, and camerastart runs camera12, which eases it upward until it hands
 * over to camera2 through isCameraMove. Update reports position state through sigle, shop and
 * shopout statics each frame and, once isCameraMove is set, keeps the camera inside a box around
 * yh.
 */
using UnityEngine;
using System.Collections;

public class cameramove :Singleton<cameramove>
{



    public float widemove;
    public static float camsize;
    public GameObject yh;
    float desireposion;
    public float smoothingY;
    public float smoothingYf;

    private Vector2 velocity;
    float speed;

    Camera cam;
    Vector3 cameraPosition;
    Vector3 targetcamera;
    Vector3 target2;
    Vector3 lastPosition;
    Vector3 offset;
    public static float resolutionposition;
    public static float resolutionposition2;
    public static float resolutioncontrolposition;
    public static float resolutioncontrolposition2;
    public static int ccc;
    public bool isCameraMove;
    public static float hight = 1f; 
    void Awake()
    {
       
      
        Application.targetFrameRate = 70;
        // Each band is a narrow interval around one ratio; an aspect outside all of them falls to
        // the last branch, which also forces a 9:16 resolution.
        if (Camera.main.aspect >= 0.624f && Camera.main.aspect <= 0.626f)
        {//10:16
            // Integer division runs first: a width of 1080 gives 1080 / 10 = 108, times 16 is 1728
            // pixels tall, and any remainder of the division is lost before the multiply.
            Screen.SetResolution(Screen.width, Screen.width / 10 * 16, true);


            resolutioncontrolposition2 = 2.87f;
            resolutioncontrolposition = -2.87f;
            resolutionposition = 0.02f;
            resolutionposition2 = -0.06f;
            Debug.Log("10:16aaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaa");
            

        }
        else if (Camera.main.aspect >= 0.6664f && Camera.main.aspect <= 0.667f)//2:3
        {
            resolutioncontrolposition2 = 2.8f;
            resolutioncontrolposition = -2.8f;
            resolutionposition = -0.06f;
            resolutionposition2 = 0.06f;
            Debug.Log("2:3aaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaa");

        }
        else if (Camera.main.aspect >= 0.749f && Camera.main.aspect <= 0.751f)//3:4
        {
            resolutioncontrolposition2 = 3.1f;
            resolutioncontrolposition = -3.1f;
            resolutionposition = -0.367f;
            resolutionposition2 = 0.367f;
            Debug.Log("2:3aaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaa");


        }
        else if(Camera.main.aspect >= 0.562f && Camera.main.aspect <= 0.563f)
        {//9:16
            resolutionposition = 0.2f;
            resolutionposition2 = -0.2f;
            resolutioncontrolposition = -2.66f;
            resolutioncontrolposition2 = 2.66f;
            Debug.Log("9:16aaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaa");


        }
        else if(Camera.main.aspect >= 0.499f && Camera.main.aspect <= 0.501f)
        {//9:18
            resolutioncontrolposition2 = 2.3f;
            resolutioncontrolposition = -2.3f;
            resolutionposition = 0.56f;
            resolutionposition2 = -0.56f;
            Debug.Log("9:18aaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaa");


        }
       
        else
        {//4:3
            // A width of 1080 gives 120 * 16 = 1920.
            Screen.SetResolution(Screen.width, Screen.width / 9 * 16, true);
            resolutionposition = 0.2f;
            resolutionposition2 = -0.2f;
            resolutioncontrolposition = -2.38f;
            resolutioncontrolposition2 = 2.4f;

            Debug.Log("4:3aaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaa");

        }
       
    }
    void Start ()
    {
        Vector3 velocity = Vector3.zero;
     
        cam = Camera.main;
        cam.orthographic = true;
        ccc = 1;
        offset.y = transform.position.y - yh.transform.position.y;
        // This is the rest position; Update treats exactly x 0, y -0.22 as centred.
        transform.position = new Vector3(0, -0.22f, 0.33f);

        // targetcamera is the climb goal for camera12; target2 is the y 9 point camera2 settles
        // toward when returnbuttun.fgg is 2.
        targetcamera = new Vector3(0, 11, 0.33f);
        target2 = new Vector3(0, 9, 0.33f);



    }

  

    /// <summary>
    /// Informationtutoin and Informationtutoin1 slide to x 8.2 and -8.2, Shopin drops to y -20, and
    /// the out methods return to the rest position; each move lasts one second with sine easing.
    /// </summary>
    public void Informationtutoin()
    {

        iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(8.2f, -0.22f, 0.33f), "easetype", iTween.EaseType.easeInOutSine, "time", 1f));
    }
    public void Informationtutoin1()
    {

        iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(-8.2f, -0.22f, 0.33f), "easetype", iTween.EaseType.easeInOutSine, "time", 1f));
    }
    public void Informationtutoout()
    {

        iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(0, -0.22f, 0.33f), "easetype", iTween.EaseType.easeInOutSine, "time", 1f));
    }

    public void Shopin()
    {

        iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(0, -20, 0.33f), "easetype", iTween.EaseType.easeInOutSine, "time", 1f));

    }
    public void Shopout()
    {

        iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(0, -0.22f, 0.33f), "easetype", iTween.EaseType.easeInOutSine, "time", 1f));

    }
    public void camerastart()
    {
        StartCoroutine(camera12());
    }

    // Update is called once per frame
    void Update ()
    {
        // Floats are compared exactly, so carmeracenter is false only when the camera sits
        // precisely at the rest position; a tween still in flight reads as off-centre.
        if(transform.position.y == -0.22f)
        {
            if(transform.position.x == 0)
            {
                sigle.carmeracenter = false;

            }
            else
            {
                sigle.carmeracenter = true;

            }
        }
        else
        {
            sigle.carmeracenter = true;

        }

        if(transform.position.y >= -0.22f)
        {
            shopout.shopgouting = 1;
            shop.shopgoing2 = 1;
        }
       
        // At y -19 or lower the camera counts as having arrived at the shop position.
        if(transform.position.y  <= -19)
        {
            sigle.selecpoint = 2;
        }
        float s = 0;
       
        s += Time.deltaTime;

    




      

        
        if (isCameraMove == true)
        {
            camera2();
        }


    }

  

    IEnumerator camera12()
    {
 
        while (true)
        {

            // Once sigle.mainstart is 2, each frame moves 3.5 % of the remaining distance toward y
            // 11; from -0.22 the first step is about 0.39 units and later steps shrink. Because
            // the goal lies beyond 10, the climb ends, setting mainstart to 3 so this branch stops
            // and turning on camera2.
            if (sigle.mainstart == 2)
            {
                if (transform.position.y <= 10)
                {
                    transform.position = Vector3.Lerp(transform.position, targetcamera, 0.035f);
                }
                else
                {
                    sigle.mainstart = 3;
                    isCameraMove = true;
                }
                    
            }
       
           



            yield return null;
        }
    }
    /// <summary>
    /// Each frame moves 4.5 % of the way toward y -20 and keeps shop.shopgoing at 1; when
    /// shopout.shopgouting becomes 2 it yields on shopoutto, which loops forever, so this loop does
    /// not resume.
    /// </summary>
    IEnumerator shopto()
    {
        while (true)
        {
            shop.shopgoing = 1;
            transform.position =Vector3.Lerp(transform.position, new Vector3(0,-20,0.33f) , 0.045f);
            if(transform.position.y <= -19)
            {
                sigle.selecpoint = 2;
            }


            if (shopout.shopgouting == 2)
            {
                yield return StartCoroutine(shopoutto());
            }
          

            yield return null;
        }


    }
    IEnumerator shopoutto()
    {
        while (true)
        {
            // Eases 8 % per frame toward y 0, which lies above -0.22, so the check below is
            // reached and the camera then yields into camera12.
            transform.position = Vector3.Lerp(transform.position, new Vector3(0, 0, 0.33f), 0.08f);

            if (transform.position.y >= -0.22f)
            {
                shopout.shopgouting = 1;
                shop.shopgoing2 = 1;

                yield return StartCoroutine(camera12());
            }


            yield return null;
        }


    }

    void camera2()
    {
        

        // With returnbuttun.fgg at 2 the camera settles toward y 9 while at or above it, and x is
        // pinned to 0 for both the camera and yh; hight records the current y for other scripts.
        if (returnbuttun.fgg == 2)
        {
            if (transform.position.y >= 9)
            {
                transform.position = Vector3.Lerp(transform.position, target2, 0.04f);
                yh.transform.position = new Vector3(0, yh.transform.position.y, yh.transform.position.z);
                gameObject.transform.position = new Vector3(0, gameObject.transform.position.y, gameObject.transform.position.z);

            }
            hight = transform.position.y;

            cameraPosition.y = 0;
            cameraPosition.x = 0;
        }

        // Once yh reaches 8.5, the camera is held between 0.5 and 2.8 units above yh and within
        // widemove of it sideways; with yh at y 10, a camera at 10.3 is raised to 10.5 and one at
        // 13 is lowered to 12.8.
        if (yh.transform.position.y >= 8.5f)
        {
            if (gameObject.transform.position.y <= yh.transform.position.y + 0.5f)
            {
              cameraPosition.y = yh.transform.position.y + 0.5f;
              transform.position = cameraPosition;
            }

            if (gameObject.transform.position.y >= yh.transform.position.y + 2.8f)
            {
                cameraPosition.y = yh.transform.position.y + 2.8f;

               transform.position = cameraPosition;
            }
            //width
            if (gameObject.transform.position.x > yh.transform.position.x + widemove)
            {
                // Each clamp writes the whole cached cameraPosition, so the axis not being clamped
                // takes the value last stored there, and z takes cameraPosition.z.
                cameraPosition.x = yh.transform.position.x + widemove;

                transform.position = cameraPosition;
            }

            if (gameObject.transform.position.x < yh.transform.position.x - widemove)
            {
                cameraPosition.x = yh.transform.position.x - widemove;

                transform.position = cameraPosition;
            }
             



        }
      
       


    }
    

}
