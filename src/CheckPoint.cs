using UnityEngine;

public class CheckPoint : MonoBehaviour
{
    /// <summary>
    /// The player's car passing through the shown checkpoint moves the race on to the next.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player")
        {
            ArrowController.checkPointIndex++;
        }
    }
}
