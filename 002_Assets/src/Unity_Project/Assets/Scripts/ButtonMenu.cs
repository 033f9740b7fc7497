/*
 * Draws a home button near the top-right corner. Once it is clicked, the flag stays set, so every
 * later GUI pass asks to load the Menu scene.
 */
using UnityEngine;

public class ButtonMenu : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }


    public GUIStyle buttonHome;

    private bool clickedButton;
    private float width = Screen.width;

    void OnGUI()
    {

        if (GUI.Button(new Rect(width - 100, 10, 89, 89), " ", buttonHome))
        {
            clickedButton = true;
        }

        if (clickedButton)
        {
            Application.LoadLevel("Menu");
        }
    }
}
