// The start: the engine's part that stubs/ leaves out. It builds the scenes, runs their frames,
// reads the player's input a line at a time and prints the screen after each.
using System;
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
    static AudioMixer mixer;

    public static void Main()
    {
        // Both goals of every match share this mixer, and Show reads it. Its pitch starts at 1, so
        // each screen first prints 1.
        mixer = new AudioMixer { exposed = { ["pitch_of_bgm"] = 1f } };
        SceneManager.names = new[] { "menu", "vs computer", "two players" };
        // LoadScene clears the objects, calls this with the scene index and then sends Start, so
        // LoadScene(0) builds only the menu object.
        SceneManager.build = Build;
        SceneManager.LoadScene(0);
        Show();
        // Show is the loop's step, so every input line, even a failed one, gets a screen. The loop
        // ends at end of input, or once the game has quit, in which case it returns before that
        // line's screen.
        for (string line; (line = Console.ReadLine()) != null; Show())
        {
            var w = line.Split(' ');
            try
            {
                // A wait takes seconds and runs that many fixed 0.02-second frames, rounded, so
                // wait 1 runs 50 and wait 0.02 runs one. Any other command names an object and
                // then a message. A missing word or an unknown object throws into the catch below,
                // and GetBaseException strips the reflection wrapper that Invoke puts around
                // errors from a called method.
                if (w[0] == "wait") for (int n = (int)Math.Round(float.Parse(w[1]) / Time.deltaTime); n > 0; n--) Engine.Frame();
                else if (w[0] == "axis") Input.axes[w[1]] = float.Parse(w[2]);
                else if (w[0] == "hit") GameObject.Find(w[1]).SendMessage("OnCollisionEnter", new Collision { gameObject = GameObject.Find(w[2]) });
                else if (w[0] == "enter") GameObject.Find(w[1]).SendMessage("OnTriggerEnter", GameObject.Find(w[2]).GetComponent<Collider>());
                else GameObject.Find(w[0]).SendMessage(w[1]);
            }
            catch (Exception e) { Console.WriteLine(e.GetBaseException().Message); }
            if (Application.hasQuit) return;
        }
    }

    static void Build(int scene)
    {
        // Engine.objects keeps creation order, and that order decides who gets messages first and
        // the order of lines on a screen. The tests expect, for example, ball, text and cntdwn on
        // consecutive lines. The menu object exists in every scene.
        Make<main_menu>("menu", 0f, typeof(AudioSource));
        if (scene == 0) return;
        var paddle_1 = Make<new_paddle>("paddle_1", -8f, typeof(AudioSource));
        var paddle_2 = Make<new_paddle>("paddle_2", 8f, typeof(AudioSource));
        paddle_1.inputMovement = "Horizontal";
        paddle_2.inputMovement = "Horizontal2";
        var ball = Make<ball>("ball", 0f, typeof(Collider));
        ball.gameObject.tag = "ball";
        ball.paddle_1 = paddle_1;
        ball.paddle_2 = paddle_2;
        ball.text = Make<Text>("text");
        ball.cntdwn = Make<Text>("cntdwn");
        Make<score>("score_1").paddle = paddle_1;
        Make<score>("score_2").paddle = paddle_2;
        var goal_1 = Make<Goal>("goal_1", -9f);
        var goal_2 = Make<Goal>("goal_2", 9f);
        // goal_1 credits paddle_2 and goal_2 credits paddle_1, so a ball entering goal_1 raises
        // score_2. Only scene 1 adds the computer player, to paddle_2.
        goal_1.mixer = goal_2.mixer = mixer;
        goal_1.enemypaddle = paddle_2;
        goal_2.enemypaddle = paddle_1;
        Make<camera>("camera");
        if (scene == 1) ((enemy_ai)paddle_2.gameObject.AddComponent(typeof(enemy_ai))).target = ball.transform;
    }

    static T Make<T>(string name, float z = 0f, params Type[] more) where T : Component
    {
        var go = new GameObject(name, more);
        go.transform.position = new Vector3(0f, 0f, z);
        return (T)go.AddComponent(typeof(T));
    }

    static void Show()
    {
        mixer.GetFloat("pitch_of_bgm", out float pitch);
        Console.WriteLine($"{SceneManager.GetActiveScene().name}, pitch {pitch:0.###}");
        foreach (var go in Engine.objects)
        {
            var text = go.GetComponent<Text>();
            // A Text's words appear in quotes only while it is enabled and not empty. The blank
            // line after the last object ends the screen.
            Console.WriteLine($"  {go.name} {go.transform.position}" + (text?.enabled == true && text.text != "" ? $" \"{text.text}\"" : ""));
        }
        Console.WriteLine();
    }
}
