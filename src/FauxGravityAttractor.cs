/*
 * Pushes a rigidbody along the line from this object's centre and turns the body toward that line:
 * a positive static gravity pushes outward and a negative one pulls in. The side chosen is
 * published in spin1 for spin.spins. When an object tagged ppppp leaves the trigger,
 * FauxGravityBody's zone flags are reset.
 */
using UnityEngine;
public class FauxGravityAttractor : MonoBehaviour
{
    public static float gravity;
    public static Vector3 direction;
    public static int tailss = 1;
    public static float spin1;
    private float Dot;
    private float Dot1;

    public void Attract(Transform body)
    {
    
        Vector3 gravityUp = (body.position - transform.position).normalized;
        Vector2 offset = body.position - transform.position;
        Vector2 bodyRight = body.right;
        Vector2 bodyLeft = -body.right;
        FauxGravityBody.rotiaion = false;
        Vector3 normal = Quaternion.Euler( 0, 0 , 90f) *   FauxGravityBody.localVelocity;
        Vector3 normal1 = Quaternion.Euler( 0, 0 , 90f) *  -FauxGravityBody.localVelocity;
        
        Dot = Vector2.Dot(offset, normal);
        Dot1 = Vector2.Dot(offset, normal1);
        
        Vector3 bodyUp;
        float DotTan = Mathf.Atan(Dot);
        float DotTan1 = Mathf.Atan(Dot1);
        // Dot1 is always -Dot and Atan is increasing, so this simply tests Dot > 0. A Dot of zero
        // picks the right side.
        if(DotTan>DotTan1)
        {
        spin1 = -1;
        bodyUp = bodyLeft;
        }
        else
        {
        spin1 = 1;
        bodyUp = bodyRight;
        }
        body.GetComponent<Rigidbody>().AddForce(gravityUp * gravity);
        Quaternion bodyRotation = Quaternion.FromToRotation(bodyUp ,gravityUp) * body.rotation;
        // Slerp clamps its factor to 1, so once deltaTime reaches 0.02 (50 × 0.02 = 1) the turn
        // completes in a single frame.
        body.rotation = Quaternion.Slerp(body.rotation, bodyRotation, (50) * Time.deltaTime);
        
    }
    private void OnTriggerExit(Collider other) {
         if (other.gameObject.CompareTag("ppppp"))
        {

            FauxGravityBody.gravityzon = 1;
            FauxGravityBody.gra = false;

        }
    }

}
