/*
 * A coin pickup: when the player enters its trigger, it plays a sound and a text animation. One
 * second later it shows 10 in the pickup text, adds 10 to the saved coin total, and destroys the
 * coin.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class CoinDestroyer : MonoBehaviour
{
    Text mytext;
    private void Start()
    {
        // The pickup text is found and cleared only in free mode.
        if (PlayerPrefs.GetString("Mode") == "FreeMode")
        {
            mytext = GameObject.Find("PickCoinsText").GetComponent<Text>();
            mytext.text = string.Empty;

        }
    }
    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player")
        {
            StartCoroutine(AddNow(this.gameObject));
            GameObject.Find("CheckPSound").GetComponent<AudioSource>().Play();
            GameObject.Find("PickCoinsText").GetComponent<Animation>().Play();
        }
    }

    /// <summary>
    /// The coin stays in the scene for the one-second wait. A second trigger entry during that time
    /// starts another coroutine and adds another 10.
    /// </summary>
    IEnumerator AddNow( GameObject obj)
    {
        

            yield return new WaitForSeconds(1f);
            mytext.text = 10.ToString();
            int coins = PlayerPrefs.GetInt("Coins");
            coins += 10;
            PlayerPrefs.SetInt("Coins", coins);
            Destroy(obj);

        yield return null;
    }
}
