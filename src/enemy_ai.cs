using UnityEngine;
[RequireComponent(typeof (Rigidbody))]
public class enemy_ai : MonoBehaviour
{
    public float skill;
    public Transform target;
    public Transform mytransform;
    private Rigidbody rb;
    // Start is called before the first frame update
    void Start()
    {
       rb= GetComponent<Rigidbody>();
       // Overrides any value set in the Inspector when the object starts.
       skill = 1f;
    }

    // Update is called once per frame
    void Update()
    {
        Vector3 newPosition = transform.position;
       
            // With skill 1 the paddle snaps to the target's x each frame. Lower values close only
            // that fraction of the gap.
            newPosition.x = Mathf.Lerp(transform.position.x, target.position.x, skill);
       
        transform.position = newPosition;
    }
}
