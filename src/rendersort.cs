using UnityEngine;

public class rendersort : MonoBehaviour
{
    public int sort;

    // Use this for initialization
    void Start()
    {

            // The "sortn" sorting layer must be defined in the project settings.
            GetComponent<Renderer>().sortingLayerName = "sortn";

       
        // Set per object in the inspector; higher values draw on top within the layer.
        GetComponent<Renderer>().sortingOrder = sort;

    }

    // Update is called once per frame
    void Update()
    {



    }
}
