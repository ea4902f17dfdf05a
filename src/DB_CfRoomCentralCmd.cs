/*
 * Routes the server extension's seat messages to the chair objects of a room. Start indexes the
 * chairs tagged CfSeat by the number in each name. OnExtensionResponse parses each "str" response
 * and hands the player id and seat to the matching chair's DB_CfRoomSeatManagement component,
 * which seats, adds or removes a remote player. The handler is attached in Awake and detached on
 * destroy or quit.
 */
using UnityEngine;
using System;

public class DB_CfRoomCentralCmd : MonoBehaviour
{
    /// <summary>
    /// Filled in Start so that index N holds the object named "chairN"; every handler below looks
    /// seats up here by the number it receives.
    /// </summary>
    public GameObject[] seat_;

    public bool debug = true;
    SmartFoxClientAPI.SmartFoxClient smartFox;

    private string extensionName = "FIQ";
    private int seatN;

    private string loginErrorMessage = string.Empty;

    private string rem_dbSfsId = string.Empty;
    private string rem_dbSeat = string.Empty;
    private string rem_newPaxId = string.Empty;
    private string rem_newPaxSeat = string.Empty;
    private string rem_LeavingPaxId = string.Empty;
    private string rem_SeatLeft = string.Empty;
    DB_CfRoomSeatManagement seatInstallRmScript;

    /// <summary>
    /// onExtensionResponse is a static event, so this handler keeps being called after the object
    /// is gone unless UnSubscribeEvents runs in OnDestroy or OnApplicationQuit.
    /// </summary>
    void SubscribeEvents()
    {
        SmartFoxClientAPI.SFSEvent.onExtensionResponse += OnExtensionResponse;
    }
    void UnSubscribeEvents()
    {
        SmartFoxClientAPI.SFSEvent.onExtensionResponse -= OnExtensionResponse;
    }

    void Awake()
    {
        SubscribeEvents();

        // A connection SmartFox reports as initialized is reused. Otherwise a new client is made,
        // and if that fails smartFox stays null and only the exception text is kept.
        if (SmartFox.IsInitialized())
        {
            smartFox = SmartFox.Connection;
        }
        else
        {
            try
            {
                smartFox = new SmartFoxClientAPI.SmartFoxClient(debug);
            }
            catch (Exception e)
            {
                loginErrorMessage = e.ToString();
            }
        }
    }

    // Use this for initialization
    void Start()
    {

        // Chair names must be "chair" plus a number from 0 to count minus 1. With three chairs,
        // chair0 to chair2 fill an array of length 3, while "chair3" or a non-numeric suffix
        // throws. A repeated number overwrites the earlier entry.
        GameObject[] sts = GameObject.FindGameObjectsWithTag("CfSeat");
        print("sts.length = " + sts.Length);
        seat_ = new GameObject[sts.Length];

        foreach (var so in sts)
        {
            string soName = so.name;
            string seatIdN = soName.Replace("chair", string.Empty);
            int seatIdNb = Convert.ToInt32(seatIdN);

            seat_[seatIdNb] = GameObject.Find(soName);
        }
    }

    void OnExtensionResponse(object data, string type)
    {
        if (type == "str")
        {
            string incomingMessage = (string)data;

            // Fields are split on '%': subs[0] is the command, subs[2] a user id and subs[3] a
            // seat number, so "UpAu%x%12%3" targets user 12 on seat_[3]. Fewer than four fields
            // throws, and unknown commands are ignored.
            string[] subs = incomingMessage.Split('%');
            switch (subs[0])
            {
                case "AuLi":
                    rem_dbSfsId = subs[2];
                    rem_dbSeat = subs[3];

                    seatN = int.Parse(rem_dbSeat);

                    seatInstallRmScript = seat_[seatN].GetComponent<DB_CfRoomSeatManagement>();
                    if (seatInstallRmScript == null)
                    {
                        Debug.Log(" pas de script DB_CfRoomSeatManagement ");
                    }
                    else
                    {
                        seatInstallRmScript.InstallRemotePlayersOnSeat(rem_dbSfsId, rem_dbSeat);
                    }
                    break;

                case "UpAu":
                    Debug.Log(" SUIS DANS UPST......................");
                    rem_newPaxId = subs[2];
                    rem_newPaxSeat = subs[3];

                    int newPaxSfsId = int.Parse(rem_newPaxId);
                    int newPaxSeatId = int.Parse(rem_newPaxSeat);
                    DB_CfRoomSeatManagement seatInstallNwRmPxScript = seat_[newPaxSeatId].GetComponent<DB_CfRoomSeatManagement>();
                    Debug.Log(smartFox.myUserId + " EST DANS UPST, avec rem_newPaxId = " + rem_newPaxId + ", et rem_newPaxSeat = " + rem_newPaxSeat + ", occupiedSeat = " + (seatInstallNwRmPxScript != null && seatInstallNwRmPxScript.occupiedSeat) + " ......................");

                    if (seatInstallNwRmPxScript != null)
                    {
                        // Skips the local user's own broadcast and any seat already marked
                        // occupied, so this message does not seat a second avatar on a chair.
                        if (newPaxSfsId != smartFox.myUserId && seatInstallNwRmPxScript.occupiedSeat == false)
                        {
                            Debug.Log(" OKE pour aller dans INSTALLNEWREMOTEPAXONBOARD ");
                            seatInstallNwRmPxScript.InstallNewRemotePaxOnBoard(rem_newPaxId, rem_newPaxSeat);
                        }
                    }
                    else
                    {
                        Debug.Log("seatInstallNwRmPxScript is completely null");
                    }
                    break;


                case "DlAu":
                    Debug.Log(" ConfRoom, SUIS DANS DlAu......................");
                    rem_LeavingPaxId = subs[2];
                    rem_SeatLeft = subs[3];

                    int newSeatLeft = int.Parse(rem_SeatLeft);
                    DB_CfRoomSeatManagement seatUninstallPxScript = seat_[newSeatLeft].GetComponent<DB_CfRoomSeatManagement>();
                    if (seatUninstallPxScript != null)
                        seatUninstallPxScript.UnInstallPax(rem_LeavingPaxId, rem_SeatLeft);
                    break;
            }
        }
    }

    void OnApplicationQuit()
    {

        UnSubscribeEvents();
    }

    void OnDestroy()
    {
        UnSubscribeEvents();
    }
}
