/*
 * Turns this object about its z axis by spin1 × (60 + gsped) degrees per second; gsped 3 with
 * spin1 -1 gives -63 degrees per second.
 */
using UnityEngine;

public class spin : MonoBehaviour {				
    public static int spinran;

public void spins()
{   
    spinran = UnityEngine.Random.Range(1,3);
    if(spinran==2)
    {
      spinran = -1;
    }
    else
    {
      spinran =1;
    }
    transform.Rotate(Vector3.forward * Time.deltaTime *FauxGravityAttractor.spin1* (60f +generater.gsped*1));
}

}
