/*
 * In free mode, this component shows the FreeMode object, spawns a coin at each spawn point, and
 * spawns a full new set whenever no object named CubeSpawn remains.
 */
using UnityEngine;

public class CoinGenerator : MonoBehaviour
{
    public GameObject ObjToSpawn;
    public Transform[] ObjSpawnPos;
    public GameObject FreeMode;
    void Awake() {
        if (PlayerPrefs.GetString("Mode") == "FreeMode") {
            FreeMode.SetActive(true);
        }
        else{
            FreeMode.SetActive(false);
        }
    }
    // Start is called before the first frame update
    void Start()
    {
        if (PlayerPrefs.GetString("Mode") == "FreeMode")
        {
            SpawnCoins();
        }
    }

    // Update is called once per frame
    void Update()
    {
        // GameObject.Find by name only sees active objects, so a new set appears once every
        // spawned coin is destroyed.
        if (PlayerPrefs.GetString("Mode") == "FreeMode" && GameObject.Find("CubeSpawn") == null)
        {
            SpawnCoins();
        }
    }

    public void SpawnCoins()
    {
        for (int i = 0; i < ObjSpawnPos.Length; i++)
        {
            var item= Instantiate(ObjToSpawn, ObjSpawnPos[i].position, ObjSpawnPos[i].rotation) as GameObject;
            // This name is what Update searches for.
            item.name = "CubeSpawn";
        }
    }
}
