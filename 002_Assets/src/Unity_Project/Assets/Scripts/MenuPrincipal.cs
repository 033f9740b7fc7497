/*
 * Draws a full-screen background and a Play button whose top-left corner sits at 60% of the screen
 * width and half the height. Clicking it loads the LevelSelect scene.
 */
using UnityEngine;

public class MenuPrincipal : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    public GUIStyle estiloFondoGeneral;
    public GUIStyle buttonPlay;
    private float width = Screen.width;
    private float height = Screen.height;
    private float w = Screen.width * 60/100;
    private float h = Screen.height / 2;

    void OnGUI()
    {
        GUI.Label(new Rect(0, 0, width, height), string.Empty, estiloFondoGeneral);

        if (GUI.Button(new Rect(w, h, 256,128), string.Empty, buttonPlay))
        {
            Application.LoadLevel("LevelSelect");
        }

    }
}
