/*
 * Draws a line from the parent's position to the next point in subgenerater.vertexposion. It also
 * fits a BoxCollider along that line. Each call uses listnumber as the index and then advances it,
 * so calls connect points in sequence. While sigle.mission is false, each call also adds its own
 * parent position to the list for later calls to use.
 */
using UnityEngine;

public class linestarather : MonoBehaviour
{
    private void Start()
    {
    }

    public void linemake()
    {
        this.linecollider.transform.Rotate(0f, 0f, 0f);
        // A hyper value of 2 hides the line. A value of 1 draws it. Any other value does nothing.
        if (controlv3.hyper == 2f)
        {
            base.gameObject.SetActive(false);
        }
        if (controlv3.hyper == 1f)
        {
            float angle = 0f;
            this.lr = base.GetComponent<LineRenderer>();
            this.lineposition = subgenerater.listnumber;
            Vector3 position = this.gameObject.transform.parent.position;
            // listnumber must be a valid index into vertexposion at this point. Otherwise the list
            // indexer throws.
            Vector3 vertex = subgenerater.vertexposion[this.lineposition];
            this.lineLength = Vector3.Distance(position, vertex);
            // Atan2 gives the direction in radians, and the multiplier 57.29578 converts it to
            // degrees. For example, from parent (0,0) to vertex (3,4), the length is 5, the
            // midpoint is (1.5,2) and the angle is about -126.9 degrees.
            angle = Mathf.Atan2(position.y - vertex.y, position.x - vertex.x);
            Vector3 midpoint = (this.gameObject.transform.parent.position + subgenerater.vertexposion[this.lineposition]) / 2f;
            angle *= 57.29578f;
            this.lr.positionCount = 2;
            this.lr.SetPosition(0, position);
            this.lr.SetPosition(1, subgenerater.vertexposion[this.lineposition]);
            if (!sigle.mission)
            {
                subgenerater.vertexposion.Add(position);
            }
            this.linecollider.size = new Vector3(this.lineLength, 0.02f, 10f);
            // The box is centered on the midpoint with its x size equal to the line length. After
            // the rotation its long side lies along the line.
            this.linecollider.transform.position = new Vector3(midpoint.x, midpoint.y, 10f);
            this.linecollider.transform.rotation = Quaternion.identity;
            this.linecollider.transform.Rotate(0f, 0f, angle);
            subgenerater.listnumber++;
            angle = 0f;
        }
    }

    private void OnDisable()
    {
        this.lineLength = 0f;
    }

    private LineRenderer lr;

    public int lineposition;

    private float lineoffset;

    private bool lineactivecheck;

    [SerializeField]
    private float lineLength;

    public BoxCollider linecollider;
}
