/*
 * Handles menu buttons. PlayGame and PlayGame2 load the scene one or two build indices past the
 * current one. BackToMenu loads index 0, QuitGame exits the player, and PlayPing plays this
 * object's AudioSource.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class main_menu : MonoBehaviour
{
    public AudioSource ping;
    public void PlayGame()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
    }
    public void PlayGame2()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 2);
    }
    public void QuitGame()
    {
        Debug.Log("QUIT!");
        Application.Quit();
    }
    public void BackToMenu()
    {
        SceneManager.LoadScene(0);
    }
    public void PlayPing()
    {
        ping = GetComponent<AudioSource>();
        ping.Play();
    }
}
