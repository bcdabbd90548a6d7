/*
 * A holder for level start objects, players, a player number and checkpoints, with a method that
 * packs four arguments into a new instance.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Advertisements;

public class DataClass : MonoBehaviour
{
    public static DataClass Instance { get; set; }
    public GameObject[] LevelStart { get; set; }
    public GameObject[] Players { get; set; }
    public int PlayerNumber { get; set; }
    public Transform[] CheckPoints { get; set; }



    /// <summary>
    /// The method returns a list with exactly one element. The arrays are stored by reference, so
    /// later changes to them show through.
    /// </summary>
    public List<DataClass> doAction(GameObject[] levelStart, GameObject[] players, int playerNum, Transform[] checkPoints)
    {

        List<DataClass> datapack = new List<DataClass>();
        datapack.Add(new DataClass
        {
            LevelStart = levelStart,
            Players = players,
            PlayerNumber = playerNum,
            CheckPoints = checkPoints

        });
        return datapack;
    }

}
