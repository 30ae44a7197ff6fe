/*
 * Runs a fixed-loop level. On init it splits the piece pool into start-capable and regular pieces
 * and spawns a scaled environment. The first piece comes from the start list and later pieces from
 * the regular list, avoiding a repeat of the last piece's name. Each fixed track check watches the
 * lap trigger on the oldest piece; when the car crosses it, ten pieces are added, the oldest is
 * destroyed, and lap checks pause for three seconds.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class GE_Daytona : GE_BaseGameLevel
{

    public MGBaseObject environmentPrefab;

    /// <summary>
    /// Cleared by the first getTrackPieceTransform call, so only one start piece is ever picked per
    /// init.
    /// </summary>
    private bool _isFirstPiece = true;
    /// <summary>
    /// Stops one crossing from being handled more than once; cleared on a crossing and set again by
    /// ResetCheckForLap three seconds later.
    /// </summary>
    private bool _canCheckForLap = true;

    private List<Transform> _startPieces;
    private List<Transform> _regularPieces;

    protected override void subInit()
    {
        leaderboardID = Data.leaderboard.none;

        GE_GameEngine.speed_begin = 95.0f;
        GE_GameEngine.grip_begin = 0.27f;
        GE_GameEngine.slowdown_begin = 0.05f;

        GE_GameEngine.speed_end = 145.0f;
        GE_GameEngine.grip_end = 0.33f;
        GE_GameEngine.slowdown_end = 0.1f;

        _sunMultiplier = 0.0f;

        _minTrackPiecesForCoinSpawns = 0;

        _cleanupBackStep = 4;

        _maxTrackPieces = 1;

        GE_GameEngine.instance.ResetCameraToDefaultHeight();

        musicID = "td_cityloop";

        _isFirstPiece = true;
        _canCheckForLap = true;

        // Must run before any piece is requested, because getTrackPieceTransform reads both lists.
        SeparatePieces();
        CreateEnvironment();

    }

    public override void destruct()
    {
        base.destruct();
    }

    #region Methods

    override protected Transform getTrackPieceTransform()
    {
        Transform newPiece = null;
        if (_isFirstPiece)
        {
            _isFirstPiece = false;
            // If no pool entry is flagged as a start piece, the first pool entry is used instead.
            if (_startPieces.Count > 0)
            {
                newPiece = MGTools.getRandomElementFromList<Transform>(_startPieces);
            }
            else
            {
                // regular piece index, get the standard 1st piece
                newPiece = _piecePool[0];
            }
        }
        else
        {
            newPiece = MGTools.getRandomElementFromList<Transform>(_regularPieces);
            // Redraws while the name matches the last piece, giving up after 21 redraws so
            // identical names cannot loop forever. With only one regular piece, the repeat is
            // accepted.
            if (_regularPieces.Count > 1 && newPiece.name == lastTrackPiece.transform.name)
            {
                int count = 0;
                while (newPiece.name == lastTrackPiece.transform.name)
                {
                    newPiece = MGTools.getRandomElementFromList<Transform>(_regularPieces);
                    count++;
                    if (count > 20)
                    {
                        break;
                    }
                }
            }
        }
        Debug.Log("Add Piece: " + newPiece + " | IsFirstPiece: " + _isFirstPiece);
        return newPiece;
    }

    protected override void OnFixedTrackCheck()
    {
        _trackPieceProgressionValueTotal = 0;

        // check lap
        if (_canCheckForLap && _trackPieces.Count > 0)
        {
            // Fixed tracks depend on each piece carrying a lap trigger, so a missing one is only
            // logged and no lap is counted.
            if (_trackPieces[0].lapTrigger == null)
            {
                Debug.LogError("GE_LapTrigger component not found in piece track. This is necessary for fixed tracks");
            }
            else
            {
                if (_trackPieces[0].lapTrigger.crossedLap)
                {
                    Debug.Log("[Daytona] Crossed Lap");
                    _canCheckForLap = false;

                    // Reset here so the same crossing is not read again.
                    _trackPieces[0].lapTrigger.crossedLap = false;

                    // Ten pieces are added before the oldest is destroyed and removed, so index 0
                    // then holds the next piece and its trigger.
                    addTrackPieces(10);

                    _trackPieces[0].destruct();
                    _trackPieces.RemoveAt(0);

					StartCoroutine(ResetCheckForLap());
                }
            }
        }
    }

    private void SeparatePieces()
    {
        _startPieces = new List<Transform>();
        _regularPieces = new List<Transform>();

        GE_TrackPiece tempPiece;
        foreach (Transform piece in _piecePool)
        {
            tempPiece = piece.GetComponent<GE_TrackPiece>();
            // Every pool entry must carry a GE_TrackPiece component, and each entry goes into
            // exactly one of the two lists.
            if (tempPiece.canBeStartPiece)
            {
                _startPieces.Add(piece);
            }
            else
            {
                _regularPieces.Add(piece);
            }
        }
    }

    private void CreateEnvironment()
    {
        if (environmentPrefab != null)
        {
            MGBaseObject obj = createObj(environmentPrefab.transform);
            obj.transform.SetParent(transform);
            // The environment is parented to the level and drawn at 1.75 times its prefab scale.
            obj.s = 1.75f;
        }
    }

    private System.Collections.IEnumerator ResetCheckForLap()
    {
        yield return new WaitForSeconds(3.0f);
        _canCheckForLap = true;
    }

    #endregion 

}
