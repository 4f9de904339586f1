/*
 * Keeps a two-point LineRenderer collapsed onto one fixed point, so no line is visible. AddVertex
 * is empty. RemoveVertex restores the same state that Start sets.
 */
using UnityEngine;

public class linestar : MonoBehaviour
{
    private void Start()
    {
        this.vertexpoint = 1;
        this.lr = base.GetComponent<LineRenderer>();
        this.lr.positionCount = 2;
        // Both ends share one position, so the line has zero length.
        this.lr.SetPosition(0, new Vector3(1.65f, 17f, 10f));
        this.lr.SetPosition(1, new Vector3(1.65f, 17f, 10f));
    }

    public void AddVertex(Vector3 vertexposition)
    {
    }

    public void RemoveVertex()
    {
        this.vertexpoint = 1;
        this.lr.positionCount = 2;
        this.lr.SetPosition(0, new Vector3(1.65f, 17f, 10f));
        this.lr.SetPosition(1, new Vector3(1.65f, 17f, 10f));
    }

    private LineRenderer lr;

    private int vertexpoint;
}
