/*
 * Moves a rigidbody around pooled planets. It picks the pooled object with the lowest adjusted
 * distance and caches that object's attractor and spin components. Each Update then calls Attract
 * and the spins only while the deadline, controlv3, startcharecter and tuto1 flags allow it. Start
 * must run before resetcolor or the effect methods, because it finds the two named particle
 * objects that they move and toggle. Static fields publish the velocity, trail colour, nearest
 * planet and zone flags to other scripts.
 */
using UnityEngine;

[RequireComponent(typeof(Rigidbody))]

public class FauxGravityBody : Singleton<FauxGravityBody> {

    public static int tailss = 1;
    public static Color trailcolor;
    public float m_Drift = 10f;
    Collider coll;
    /// <summary>
    /// Set by gravi1 and cleared by Update under several flags; once null it stays null until
    /// gravi1 runs again.
    /// </summary>
    FauxGravityAttractor attractor;
    spin spining;
    
    public static bool gra;
    public static float gravityzon;
    public static float gravityzon1;
    private Transform myTransform;
    private float big = 0;
    /// <summary>
    /// Copied from the rigidbody every Update; Attract rotates it by 90 degrees to decide which
    /// side of the body faces away from the planet.
    /// </summary>
    public static Vector3 localVelocity;
    public static Color colorseting;
    Transform planett;
    private Rigidbody loclal;
    public static Transform planete;
    public static GameObject farplanet;
    GameObject[] goss;
    public static bool rotiaion;
    private spin spining1;
    private spin spining2;
    private GameObject paticleeffect1;
    private GameObject paticleeffect2;
    private ParticleSystem ps;
    private ParticleSystem.Particle[] particles;
    public GameObject[] gos;
    // Use this for initialization
   void Start () 
   {
        loclal = gameObject.GetComponent<Rigidbody>();
        // Built-in gravity is off, so the pull comes from Attract's force instead of the world's
        // downward gravity.
        GetComponent<Rigidbody>().useGravity = false;
        // Both named objects must exist when Start runs, because the next lines and the effect
        // methods use them without null checks.
        paticleeffect1 = GameObject.Find("planetgraeffectp");
        paticleeffect2 = GameObject.Find("planetgraeffectpre");
        spining1 = paticleeffect1.GetComponent<spin>();
        spining2 = paticleeffect2.GetComponent<spin>();
        ps = paticleeffect1.GetComponent<ParticleSystem>();
        gra = false;
        myTransform = transform;
        gravityzon = 1;
   }
   /// <summary>
   /// Scores each pooled object as its squared distance minus planetglow.distdane() and returns the
   /// lowest score, or null when the pool list is empty. Example: a squared distance of 25 with
   /// distdane 10 scores 15 and beats a squared distance of 16 with distdane 0, so a farther object
   /// can win.
   /// </summary>
   public GameObject FindClosestEnemy() 
    {
        GameObject closest = null;
        float distance = Mathf.Infinity;
        Vector3 position = transform.position;
        foreach (GameObject go in ObjectPoolManager.Instance.gos) {
            Vector3 diff = go.transform.position - position;
            float curDistance = diff.sqrMagnitude - go.GetComponent<planetglow>().distdane();
            if (curDistance < distance) {
                closest = go;
                distance = curDistance;
            }
        }
        return closest;
    }
    /// <summary>
    /// Retargets to the current closest pooled object; when none is found, the previously cached
    /// attractor and spin stay in place.
    /// </summary>
    public void gravi1()
    {
    GameObject targetEnemy = FindClosestEnemy();
     if (targetEnemy != null)  
      {
      attractor = targetEnemy.GetComponent<FauxGravityAttractor>();
      spining = targetEnemy.GetComponent<spin>();
      }
    }
    /// <summary>
    /// Recolours the nearest planet and the player's trail to match the selected character
    /// (characternumber 1 to 14), then moves the gravity particles onto it. Any other characternumber
    /// value keeps the previous colour.
    /// </summary>
    public void resetcolor()
    {
        // Only the pooled object equal to this result is recoloured and given the effects; if the
        // result is null, the loop matches nothing.
        GameObject targetEnemy = FindClosestEnemy();
        foreach (GameObject go in ObjectPoolManager.Instance.gos)
        {
            SpriteRenderer rend = go.GetComponent<SpriteRenderer>();
            if (targetEnemy == go)
            {    
                go.GetComponent<planetglow>().changep();
                go.GetComponent<planetglow>().scoreup();
                // The checks are separate ifs on distinct values, so at most one of them runs, and
                // trailcolor and the sprite receive the same colour.
                if(startcharecter.characternumber==1)
                {
                    trailcolor = new Color(0.9451f,0.3529f,0.1412f,1.0f);
                    rend.color = new Color(0.9451f,0.3529f,0.1412f,1.0f);
                }
                if(startcharecter.characternumber==2)
                {
                    trailcolor = new Color(0.03137f,0.94902f,0.9451f,1.0f); 
                    rend.color = new Color(0.03137f,0.94902f,0.9451f,1.0f);
                }
                if(startcharecter.characternumber==3)
                {
                    trailcolor = new Color(0.9253f,0.0941f,0.4235f,1.0f);
                    rend.color = new Color(0.9253f,0.0941f,0.4235f,1.0f);
                }
                if(startcharecter.characternumber==4)
                {
                    trailcolor = new Color(0.09019608f,0.76862746f,0.52156866f,1.0f);  
                    rend.color = new Color(0.09019608f,0.76862746f,0.52156866f,1.0f);
                }
                if(startcharecter.characternumber==5)
                {
                    trailcolor = new Color(0.9254902f,0.31764707f,0.0f,1.0f);
                    rend.color = new Color(0.9254902f,0.31764707f,0.0f,1.0f);
                }
                if(startcharecter.characternumber==6)
                {
                    trailcolor = new Color(0.3764706f,0.26666668f,0.9607843f,1.0f);
                    rend.color = new Color(0.3764706f,0.26666668f,0.9607843f,1.0f);
                }
                if(startcharecter.characternumber==7)
                {
                    trailcolor = new Color(0.827451f,0.14117648f,0.05882353f,1.0f);
                    rend.color = new Color(0.827451f,0.14117648f,0.05882353f,1.0f);
                }
                if(startcharecter.characternumber==8)
                {
                    trailcolor = new Color(0.9843137f,0.83137256f,0.23137255f,1.0f);   
                    rend.color = new Color(0.9843137f,0.83137256f,0.23137255f,1.0f);
                }
                if(startcharecter.characternumber==9)
                {
                    trailcolor = new Color(0.9137255f,0.14117648f,0.93333334f,1.0f);
                    rend.color = new Color(0.9137255f,0.14117648f,0.93333334f,1.0f);

                }
                if(startcharecter.characternumber==10)
                {
                    trailcolor = new Color(0.92156863f,1.2862746f,0.0f,1.0f);
                    rend.color = new Color(0.92156863f,1.2862746f,0.0f,1.0f);
                }
                if(startcharecter.characternumber==11)
                {
                    trailcolor = new Color(0.9254902f,0.09411765f,0.42352942f,1.0f);
                    rend.color = new Color(0.9254902f,0.09411765f,0.42352942f,1.0f);
                }
                if(startcharecter.characternumber==12)
                {
                    trailcolor = new Color(0.0f,0.34901962f,1f,1.0f);  
                    rend.color = new Color(0.0f,0.34901962f,1f,1.0f);
                }
                if(startcharecter.characternumber==13)
                {
                    trailcolor = new Color(1f,0.0f,0.3372549f,1.0f);
                    rend.color = new Color(1f,0.0f,0.3372549f,1.0f);
                }
                if(startcharecter.characternumber==14)
                {
                    trailcolor = new Color(0.9372549f,0.0f,0.8156863f,1.0f);
                    rend.color = new Color(0.9372549f,0.0f,0.8156863f,1.0f);
                }

                // Read back from the sprite after the checks, so with an unmatched characternumber
                // it holds the sprite's existing colour.
                colorseting = rend.color;
                paticleeffect1.transform.position = targetEnemy.transform.position;
                paticleeffect2.transform.position = targetEnemy.transform.position;
                // Exactly one of the two particle objects is left active, picked by
                // controlv3.checkmouse; Planeteffect applies the same rule.
                if(controlv3.checkmouse)
                {
                    paticleeffect1.SetActive(false);
                    paticleeffect2.SetActive(true);
                }
                else
                {
                    paticleeffect1.SetActive(true);
                    paticleeffect2.SetActive(false);
                }

        }
        }
    
    }
    public void Planeteffect()
    {
        GameObject targetEnemy = FindClosestEnemy();
        if(controlv3.checkmouse)
        {
            paticleeffect1.SetActive(false);
             paticleeffect2.SetActive(true);
        }
        else
        {
            paticleeffect1.SetActive(true);
            paticleeffect2.SetActive(false);
        }
    }
    /// <summary>
    /// Hides both particle objects until Planeteffect or resetcolor shows one again.
    /// </summary>
    public void Planeteffectout()
    {
            paticleeffect1.SetActive(false); 
            paticleeffect2.SetActive(false);
    } 
      void OnTriggerEnter(Collider other) {
        
        // Entering a collider tagged gravity sets swipe.byper1 to 1; nothing in this class sets it
        // back.
        if (other.CompareTag("gravity"))
        {
           swipe.byper1 = 1;
        }
    }
    /// <summary>
    /// Publishes the closest pooled object's transform in the static planete; when the pool is
    /// empty, the earlier value is kept.
    /// </summary>
    public void planetnull()
    {
        GameObject targetEnemy = FindClosestEnemy();
        if(targetEnemy != null)
        {
            planete = targetEnemy.transform;
        }
    }
    /// <summary>
    /// Clears gra and rotiaion at the start of every frame, so a true value set elsewhere lasts
    /// only until this object's next Update.
    /// </summary>
    void Update()
    {  gra= false;
       // Refreshed before Attract runs below, so the side choice made there uses this frame's
       // velocity.
       localVelocity = loclal.velocity;
       rotiaion = false;
       // The clearing checks come before the Attract call, so a flag raised this frame already
       // stops the pull. They never restore the references; only gravi1 does that.
       if(deadline.fgn == 2)
       {
          attractor = null;
          spining = null;
       }
       if(controlv3.gravityon == 1)
       {
        attractor = null;
       }
        if(deadline.fgn == 1)
        {
           if(controlv3.hyper==2)
           {
                attractor = null;
           }
           if(startcharecter.timezerocall==1)
           {
            if(tuto1.stoptuto == 2)
            {
                attractor = null;
            }
            if(tuto1.stoptuto==1)
            {
                // Unity's bool test on a component is false both for null and for a destroyed
                // object, so either case skips the pull.
                if(attractor)
                {
                attractor.Attract(myTransform);
                }
                if(spining)
                {
                
                // The spins run after Attract, so they turn by the spin1 side that Attract has
                // just chosen. The two particle objects spin only while the planet's own spin
                // component is cached.
                spining1.spins();
                spining2.spins();
                spining.spins();}
            }
            
           }      
        }
    }
}
