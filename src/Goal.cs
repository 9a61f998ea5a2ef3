/*
 * Credits a point to enemypaddle whenever any collider enters this trigger, raises the music
 * pitch, then makes the ball check for a winner or serve again, 0.2 faster.
 */
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.SceneManagement;
[RequireComponent(typeof (Rigidbody))]
public class Goal : MonoBehaviour
{
    public AudioMixer mixer;
    public new_paddle enemypaddle;
    private float pitch_value;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {

    }
    private void OnTriggerEnter(Collider other)
    {
        enemypaddle.score++;
        mixer.GetFloat("pitch_of_bgm", out pitch_value);
        // The pitch compounds with each goal: from 1 it goes to 1.1, then 1.21, until SetPitch
        // puts it back to 1.
        mixer.SetFloat("pitch_of_bgm", pitch_value*1.1f);
        GameObject.Find("ball").GetComponent<ball>().textMannipulation();
        GameObject.Find("ball").GetComponent<ball>().speed = GameObject.Find("ball").GetComponent<ball>().speed + 0.2f;
    }
    public void SetPitch()
    {
        mixer.SetFloat("pitch_of_bgm", 1f);
    }
}
