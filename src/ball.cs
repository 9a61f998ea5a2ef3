/*
 * Serves the ball and declares the winner. textMannipulation runs on Start and after each goal.
 * Once either paddle's score reaches 5 it shows a win message. Otherwise it starts countdown1,
 * which parks the ball at the centre, shows 3, 2, 1 a second apart, then launches it in a random
 * direction scaled by speed. Restart reloads the active scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
[RequireComponent(typeof (Rigidbody))]
public class ball : MonoBehaviour
{
    public Rigidbody rb;
    public AudioSource ping;
    public AudioSource pong;

    public new_paddle paddle_1, paddle_2;
    public Text text;
    public Text cntdwn;
    public float speed = 1f;
    // Start is called before the first frame update

    void Start()
    {
       rb = GetComponent<Rigidbody>();
       textMannipulation();
    }
    public void returntocenter()
    {
       
    }
    // Update is called once per frame
    void Update()
    {
       

    }
    public void destroyBall()
    {
        Destroy(GameObject.Find("ball"));
    }
    public void textMannipulation()
    {
        if (paddle_1.score >= 5f)
        {
            text.text = "Player 1 wins!";
        }
        else if (paddle_2.score >= 5f)
        {
            text.text = "Player 2 wins!";
        }
        else
            StartCoroutine(countdown1());
    }
    public IEnumerator countdown1()
    {
       
        // Random.Range(1, 3) on ints returns 1 or 2, so each axis picks its sign branch with even
        // odds. The positive branch yields 3 to 6.
        int VelX = Random.Range(1, 3) == 1 ? Random.Range(-3, -7) : Random.Range(3, 7);
        int VelZ = Random.Range(1, 3) == 1 ? Random.Range(-3, -7) : Random.Range(3, 7);
        rb.velocity = new Vector3(0f, 0f, 0f)*speed;
        transform.position = new Vector3(0f,1.135f,0f);
        cntdwn.enabled = true;
        for (int i = 3; i > 0; i--)
        {
            cntdwn.text = i.ToString();
            // The velocity is zeroed on every tick of the countdown, so the ball stays parked
            // until launch.
            rb.velocity = new Vector3(0f, 0f, 0f);
            yield return new WaitForSeconds(1);
        }
        cntdwn.enabled = false;
        rb.velocity = new Vector3(VelX, 0f, VelZ) * speed;
        yield return null;
    }
    public void Restart()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().name);
        Time.timeScale = 1;
    }
}
