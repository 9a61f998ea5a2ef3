using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof (Text))]
public class score : MonoBehaviour
{
    public new_paddle paddle;
    private Text text;
    // Start is called before the first frame update
    void Start()
    {
        text = GetComponent<Text>();
    }

    // Update is called once per frame
    void Update()
    {
        // Refreshed every frame from the paddle, so the display shows a goal on the next frame.
        text.text = paddle.score.ToString();
    }
}
