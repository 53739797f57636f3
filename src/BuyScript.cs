/*
 * Passes a negated price to the Score component and, if that call reports success, saves the
 * bought item as a PlayerPrefs flag keyed by its number. Everything happens in cumpara, which
 * needs value, pret and pateuNr set beforehand.
 */
using UnityEngine;
using UnityEngine.UI;

public class BuyScript : MonoBehaviour {

    public GameObject ButCump;
    public GameObject ButAleg;
    public Score value;

    /// <summary>
    /// The price is negated before being passed to AddPateu, so 50 is passed as -50.
    /// </summary>
    public int pret;
    /// <summary>
    /// Selects which PlayerPrefs key cumpara writes; only 2 through 15 have a case.
    /// </summary>
    public int pateuNr;

    public void cumpara() {
        // The flag is written only when AddPateu returns true; otherwise PlayerPrefs is left
        // unchanged.
        if (value.AddPateu(-pret)){
            switch (pateuNr) {
                // Each case stores 1 under "pateu" plus the number, so pateuNr 7 writes "pateu7".
                case 2:
                        PlayerPrefs.SetInt("pateu2", 1);
                    break;
                case 3 :
                        PlayerPrefs.SetInt("pateu3", 1);
                    break;
                case 4 :
                        PlayerPrefs.SetInt("pateu4", 1);
                    break;
                case 5 :
                        PlayerPrefs.SetInt("pateu5", 1);
                    break;
                case 6 :
                        PlayerPrefs.SetInt("pateu6", 1);
                    break;
                case 7 :
                        PlayerPrefs.SetInt("pateu7", 1);
                    break;
                case 8 :
                        PlayerPrefs.SetInt("pateu8", 1);
                    break;
                case 9 :
                        PlayerPrefs.SetInt("pateu9", 1);
                    break;
                case 10 :
                        PlayerPrefs.SetInt("pateu10", 1);
                    break;
                case 11 :
                        PlayerPrefs.SetInt("pateu11", 1);
                    break;
                case 12 :
                        PlayerPrefs.SetInt("pateu12", 1);
                    break;
                case 13 :
                        PlayerPrefs.SetInt("pateu13", 1);
                    break;
                case 14 :
                        PlayerPrefs.SetInt("pateu14", 1);
                    break;
                case 15 :
                        PlayerPrefs.SetInt("pateu15", 1);
                    break;
            }   
        }
    }

}
