using UnityEngine;

public class camera : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Raises the camera by the same height the ball is placed at for each serve.
        transform.Translate(new Vector3(0f, 1.135f, 0f));
        transform.Rotate(new Vector3(0f, 0f, 0f));
    }

    // Update is called once per frame
    void Update()
    {
    }
}
