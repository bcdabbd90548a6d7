using System.Collections;
using UnityEngine;

public class GameManager : MonoBehaviour
{
    public static GameManager GetGMInstance;

    public GameObject LevelComplete;
    private void Awake()
    {
        GetGMInstance = this;
    }

    /// <summary>
    /// Ends the race: the level-complete object shows one second later.
    /// </summary>
    public IEnumerator GameCompleted()
    {
        yield return new WaitForSeconds(1f);
        LevelComplete.SetActive(true);
    }
}
