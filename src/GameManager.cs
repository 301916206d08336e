/*
 * Lazily created single shared instance holding key and box counters, four general flags, four
 * hint flags and a scene number. It is a plain class reached through a static field, so its values
 * persist across scene loads only in memory and are not written to PlayerPrefs.
 */
using UnityEngine;




public class GameManager
{

    private static GameManager instance;


    public int KeysCount = 0;
    public int BoxCount = 0;


    public bool A = false;
    public bool B = false;
    public bool C = false;
    public bool D = false;
    public int checkScene;


    public bool hint1 = false;
    public bool hint2 = false;
    public bool hint3 = false;
    public bool hint4 = false;


    GameManager()
    {

    }


    public static GameManager Instance
    {

        get
        {

            if (instance == null)
            {

                instance = new GameManager();
            }

            return instance;

        }

    }



}
