/*
 * Slides the paddle along its local x axis from the input axis named by inputMovement, scaled by
 * speed per second. It plays its AudioSource when a ball-tagged object hits it. score is stored
 * here and raised by Goal.
 */
using UnityEngine;
[RequireComponent(typeof (Rigidbody))]
public class new_paddle : MonoBehaviour
{
    public AudioSource ping;
    public int speed = 4;
    public float score;
    public string inputMovement;

    private Rigidbody rb;
    // Start is called before the first frame update
    void Start()
    {
       rb= GetComponent<Rigidbody>();
    }

    // Update is called once per frame
    void Update()
    {
       
    }
    void FixedUpdate()
    {
        Vector3 v3 = new Vector3(Input.GetAxis(inputMovement) * speed, 0f, 0f);
        transform.Translate(v3 * Time.deltaTime);
    }
    void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.tag == "ball")
        {
            ping = GetComponent<AudioSource>();
            ping.Play();
        }
    }
}
