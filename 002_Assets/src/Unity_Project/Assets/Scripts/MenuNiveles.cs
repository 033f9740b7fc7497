/*
 * Shows the level-select grid from progress saved in PlayerPrefs. Unlocked levels get clickable
 * buttons and later ones a locked style. A click loads the scene named "Level" plus its number
 * once the accumulated delay passes one.
 */
using UnityEngine;

public class MenuNiveles : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
        levelSaved = PlayerPrefs.GetInt("LevelSaved");

        // A missing key reads as 0, so on a first run level 1 is stored as unlocked.
        if (levelSaved == 0)
        {
            PlayerPrefs.SetInt("LevelSaved", 1);
            levelSaved = 1;
        }
    }

    public GUIStyle estiloCandado;
    public GUIStyle estiloFondoGeneral;
    /// <summary>
    /// Index 0 is the locked style, and index i+1 styles level i+1, so the array needs
    /// cantidadNiveles+1 entries.
    /// </summary>
    public GUIStyle[] estilosNiveles = new GUIStyle[10];
    public int cantidadNiveles;
    private float tiempoInvocar;

    private float width = Screen.width;
    private float height = Screen.height;


    private bool nivelInvocado;
    private bool invocadoReal;
    private string cadenaInvocar;
    private int levelSaved;

    void OnGUI()
    {
        GUI.Label(new Rect(0, 0, width, height), " ", estiloFondoGeneral);

        if (!nivelInvocado)
        {
            for (int i = 0; i < cantidadNiveles; i++)
            {
                int desplazamientoFila = 0;
                int nroColumna = i;
                // There are five buttons per row. Index 7 goes to the second row in column 2, at x
                // = 200 + 2*110 = 420 and y = 220.
                if (i >= 5)
                {
                    desplazamientoFila = 100;
                    nroColumna = i - 5;
                }
                // If levelSaved is 3, indices 0 to 2 are clickable and the rest are drawn locked.
                if (i + 1 > levelSaved)
                {
                    GUI.Button(new Rect(200 + nroColumna * 110, 120 + desplazamientoFila, 100, 100), " ",
                        estilosNiveles[0]);
                }
                else
                {
                    if (GUI.Button(new Rect(200 + nroColumna * 110, 120 + desplazamientoFila, 100, 100), " ",
                        estilosNiveles[i + 1]))
                    {
                        nivelInvocado = true;
                        cadenaInvocar = "Level" + (i + 1);
                    }
                }
            }
        }

        if (nivelInvocado)
        {
            tiempoInvocar += 1 * Time.deltaTime;

            if (tiempoInvocar > 1 && !invocadoReal)
            {
                Application.LoadLevel(cadenaInvocar);
                // This flag keeps the load request to one call while OnGUI keeps running.
                invocadoReal = true;
            }
        }
    }
}
