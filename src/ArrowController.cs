/*
 * Outside free mode, this component points its object at the current race checkpoint, keeps only
 * that checkpoint active, and ends the race when no tagged checkpoint is active any longer. Awake
 * collects and orders the checkpoints, Start hides all but the first, and Update re-applies the
 * aiming and visibility every frame. The checkpoint index is a public static field, so every
 * instance of this class shares it.
 */
using UnityEngine;
using System.Linq;
using System;

public class ArrowController : MonoBehaviour
{
    public static ArrowController _instance;

    public GameObject[] CheckPoints;
    public static int checkPointIndex;


    /// <summary>
    /// Set true in Start outside free mode and cleared after the completion call, so GameCompleted
    /// starts only once.
    /// </summary>
    bool once;
    public RCC_CarControllerV3 car;
    private void Awake()
    {
        _instance = this;

        // Checkpoints are sorted by name, so their names set the race order. Numbers in the names
        // count as numbers, so "CP2" sorts before "CP10".
        if (PlayerPrefs.GetString("Mode") != "FreeMode")
            CheckPoints = GameObject.FindGameObjectsWithTag("CheckPoints").OrderBy(r => System.Text.RegularExpressions.Regex.Replace(r.name, @"\d+", m => m.Value.PadLeft(10, '0'))).ToArray();
    }

    // Use this for initialization
    void Start()
    {
        // If no car was assigned, it is taken from the RCC_Camera's player car.
        if (!car && FindObjectOfType<RCC_Camera>() && FindObjectOfType<RCC_Camera>().playerCar)
        {
            car = FindObjectOfType<RCC_Camera>().playerCar.GetComponent<RCC_CarControllerV3>();
        }

        if (PlayerPrefs.GetString("Mode") != "FreeMode")
        {
            checkPointIndex = 0;
            once = true;
            // Start runs after Awake has gathered the array, so every checkpoint is already listed
            // before it is hidden here.
            foreach (GameObject go in CheckPoints)
            {
                go.SetActive(false);
            }
            CheckPoints[checkPointIndex].SetActive(true);
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (PlayerPrefs.GetString("Mode") != "FreeMode")
        {
            if (checkPointIndex < CheckPoints.Length)
            {
                Vector3 dir = CheckPoints[checkPointIndex].transform.position - transform.position;
                transform.rotation = Quaternion.LookRotation(dir);
            }

            // When checkPointIndex is at or past the array length, the loop still hides every
            // checkpoint, and the indexing then throws; that exception is ignored.
            try
            {
                foreach (GameObject go in CheckPoints)
                {
                    go.SetActive(false);
                }
                CheckPoints[checkPointIndex].SetActive(true);
            }
            catch (Exception)
            {

            }

            // FindGameObjectWithTag only returns active objects, so once the index passes the end
            // and every checkpoint is hidden, this finds nothing and the race ends.
            if (GameObject.FindGameObjectWithTag("CheckPoints") == null && once)
            {
                car.canControl = false;
                StartCoroutine(GameManager.GetGMInstance.GameCompleted());
                once = false;
            }
        }
    }
}
