/*
 * Holds tag names as constants so lookups such as FindGameObjectWithTag(Tags.GameController) match
 * the tags set on objects.
 */
using UnityEngine;

public class Tags : MonoBehaviour
{
    public const string Player = "Player";
    public const string MainCam = "MainCamera";
    public const string Nests = "Nest";
    public const string Spawner = "Spawner";
    public const string GameController = "GameController";
    public const string GameOverCanvas = "GameOver";
    public const string Manager = "GameManager";
}
