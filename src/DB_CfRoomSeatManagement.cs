/*
 * Lets the local player take and leave a chair, and places remote players on chairs when the
 * server says so. Clicking a free chair parents the local avatar to it, freezes its movement and
 * sends "AdSt" with the seat number; the Off Seat button undoes this and sends "DlSt".
 * DB_CfRoomCentralCmd calls the public install and uninstall methods on the chair named in a
 * message, and they reparent the remote avatar and switch its NetworkTransformReceiver off or on.
 * seatBusy marks the local player's chair, occupiedSeat a remote player's, and the StaticSwitches
 * flags are shared by all chairs.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

[ExecuteInEditMode]
public class DB_CfRoomSeatManagement : MonoBehaviour
{
    SmartFoxClientAPI.SmartFoxClient smartFox;

    private string loginErrorMessage = string.Empty;
    protected string extensionName = "FIQ";

    public GameObject seat;
    private GameObject localPlayer;
    private GameObject camera_01;
    public Vector3 rotationOnChair;

    /// <summary>
    /// True only on the chair the local player sits on; it shows the Off Seat button and blocks
    /// further clicks.
    /// </summary>
    protected bool seatBusy;
    /// <summary>
    /// Set when a remote player is placed here. While it is true, OnMouseDown refuses the chair and
    /// DB_CfRoomCentralCmd skips new placements on it.
    /// </summary>
    public bool occupiedSeat;
    public bool debug;
    private bool write;

    /// <summary>
    /// Seat number sent with AdSt and reused by both DlSt requests.
    /// </summary>
    private string choosenSeat = string.Empty;
    private string seatName = string.Empty;
    private GameObject chairN;
    private GameObject newPax;
    private GameObject remPlayerOnSeat;
    private GameObject remotePax; //playerGO

    public GUISkin gSkin;
    public int guiDepth;

    /// <summary>
    /// Zoom limit given to the camera while seated; leaving sets it back to 60.
    /// </summary>
    public float maxCamDistance = 100f;
    public float sendOffDelay = 10f;
    public bool paxOnSeat;

    private NetworkTransformReceiver scriptToDisabled;
    private NetworkTransformSender scriptNTS;
    private MAv_UniversalMove_01 mavUnivMove;
    private SimpleMove06_Anims anim06;
    private WowCamera_003 cameraScript;
    private CharacterController controller;

    void SubscribeEvents()
    {

    }
    void UnSubscribeEvents()
    {

    }


    void Awake()
    {

        // Only a client created here gets runInQueueMode; a connection SmartFox reports as
        // initialized is used as it is.
        if (SmartFox.IsInitialized())
        {
            smartFox = SmartFox.Connection;
        }
        else
        {
            try
            {
                smartFox = new SmartFoxClientAPI.SmartFoxClient(debug);
                smartFox.runInQueueMode = true;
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
        seat = this.transform.gameObject;
        camera_01 = GameObject.FindWithTag("MainCamera");
        // The avatar is looked up once by its Player tag, so the later switch to the passenger tag
        // does not lose this reference.
        localPlayer = GameObject.FindWithTag("Player");
        scriptNTS = localPlayer.GetComponent<NetworkTransformSender>();
        cameraScript = camera_01.GetComponent<WowCamera_003>();

    }

    void OnMouseDown()
    {
        // SwitchGUI_02 is shared by all chairs, so while the player sits anywhere no other chair
        // accepts the click.
        if (!StaticSwitches.SwitchGUI_02 &&
            !seatBusy &&
            !occupiedSeat)
        {
            localPlayer.transform.position = transform.position;

            localPlayer.transform.rotation = Quaternion.identity;
            localPlayer.transform.rotation = Quaternion.Euler(rotationOnChair);

            seatBusy = true;
            localPlayer.transform.parent = this.transform;

            seatName = localPlayer.transform.parent.name;
            write = true;
            StaticSwitches.SwitchGUI_02 = true;
            StaticSwitches.isOnAnyChair = true;

            SendChoosenSeat(seatName, write);
            localPlayer.tag = "passenger";
            

            if (localPlayer != null)
            {
                if (camera_01 != null)
                {
                    cameraScript.maxDistance = maxCamDistance;
                }

                // Movement stays off while seated and is turned back on by the Off Seat button.
                localPlayer.GetComponent<MAv_UniversalMove_01>().enabled = false;
            }
        }
    }

    private void SendChoosenSeat(string seatName, bool write)
    {
        // Drops the first five characters, the length of "chair", so "chair7" sends "7"; a name
        // shorter than five characters throws.
        choosenSeat = seatName.Remove(0, 5);
        // The extension gets the seat number and write: true when taking the seat and false in
        // both DlSt requests.
        ArrayList parameters = new ArrayList() { choosenSeat, write };
        smartFox.SendXtMessage(extensionName, "AdSt", parameters, "str");
        
    }

    IEnumerator DisableNetworkTransformSender(float waitTime)
    {

        yield return new WaitForSeconds(waitTime);

        scriptNTS.enabled = false;
    }

    void OnGUI()
    {
        GUI.depth = guiDepth;
        GUI.skin = gSkin;
        GUI.contentColor = Color.blue;

        // The button sits 250 pixels from the right and 50 from the bottom edge and is 43 pixels
        // square. It appears only on the chair holding the local player, and only while
        // StaticSwitches.display is set.
        if (StaticSwitches.display && seatBusy)
        {
            if (GUI.Button(new Rect(Screen.width - 250, Screen.height - 50, 43, 43), "Off\nSeat"))
            {
                // Undoes what OnMouseDown changed: parent, tag, movement, the network transform
                // sender, camera target and zoom limit, and the shared switches. It then asks the
                // server to free the seat.
                localPlayer.transform.parent = null;
                localPlayer.tag = "Player";
                if (localPlayer != null)
                {
                    localPlayer.GetComponent<MAv_UniversalMove_01>().enabled = true;
                    localPlayer.GetComponent<NetworkTransformSender>().enabled = true;
                }

                if (camera_01 != null)
                {
                    cameraScript.target = localPlayer.transform;
                    cameraScript.maxDistance = 60f;
                }

                StaticSwitches.SwitchGUI_02 = false;
                StaticSwitches.isOnAnyChair = false;
                seatBusy = false;
                AskForUnInstallingPax();
            }
        }
    }

    private void AskForUnInstallingPax()
    {
        Debug.Log(" suis dans AskForUninstallPax_Auditor");
        write = false;
        // choosenSeat still holds the number sent with AdSt, so the release names the same seat.
        ArrayList parameters = new ArrayList() { choosenSeat, write };
        smartFox.SendXtMessage(extensionName, "DlSt", parameters, "str");

    }

    private void AskForUnInstallingPaxOnLeaving()
    {
        // Only the seat the local player holds sends DlSt on quit; OneDlSt_02 is static, so it
        // is sent once across all seat instances.
        if (StaticSwitches.OneDlSt_02 == false && seatBusy)
        {
            write = false;
            ArrayList parameters = new ArrayList() { choosenSeat, write };
            smartFox.SendXtMessage(extensionName, "DlSt", parameters, "str");
            StaticSwitches.OneDlSt_02 = true;
        }
    }

    public void InstallRemotePlayersOnSeat(string remotePlayerId, string usedSeatId)
    {

        // Only the avatar named "remote_" plus the id is seated, and only if the chair named
        // "chair" plus usedSeatId is this one. For example, id 12 and seat 3 move remote_12 onto
        // chair3.
        GameObject[] remotePlayers = GameObject.FindGameObjectsWithTag("Humanoid");
        Debug.Log(" RemotePlayersContainer has " + remotePlayers.Length + " Elements");

        if (remotePlayers != null)
        {
            foreach (var t in remotePlayers)
            {
                string remotePlayerName = t.transform.name;

                Debug.Log(" In RemotePlayersContainer, " + remotePlayerName + " is present !, et pour le chair no " + usedSeatId);

                if (remotePlayerName == "remote_" + remotePlayerId)
                {
                    chairN = GameObject.Find("chair" + usedSeatId);
                    Debug.Log(" In RemotePlayersContainer, I found the chair " + chairN.name);
                    if (chairN.name == seat.name)
                    {
                        occupiedSeat = true;
                        t.transform.parent = chairN.transform;
                        scriptToDisabled = t.GetComponent<NetworkTransformReceiver>();

                        if (scriptToDisabled != null)
                        {
                            // The receiver is flagged to empty its queue and switched off before
                            // the avatar is placed, so received network transforms stop moving it.
                            // Without the component the avatar is parented but not moved.
                            scriptToDisabled.emptyQueue = true;
                            scriptToDisabled.enabled = false;
                            t.transform.position = chairN.transform.position;
                            t.transform.rotation = Quaternion.identity;
                            t.transform.rotation = Quaternion.Euler(rotationOnChair);
                        }
                        else
                        {
                            Debug.Log("(scriptToDisabled est null)");
                        }

                        paxOnSeat = true;
                        remPlayerOnSeat = t;
                    }
                }
            }
        }
    }

    IEnumerator DisableTransformReceiver(float waitTime)
    {

        yield return new WaitForSeconds(waitTime);

        scriptToDisabled.enabled = false;
    }

    public void InstallNewRemotePaxOnBoard(string remoteNewPaxId, string remoteNewPaxSeat)
    {
        Debug.Log(" ENTRE DANS InstallNewPaxOnBoard avec remoteNewPaxSeat = " + remoteNewPaxSeat + ", et seat.name = " + seat.name + ", et remote_" + remoteNewPaxId);
		newPax = GameObject.Find("remote_" + remoteNewPaxId);

        string involvedSeat = "chair" + remoteNewPaxSeat;
        GameObject chairPos = null;

        // Scans active objects sharing this chair's tag for the one named "chair" plus the seat
        // number. If that chair is this one, this chair is filled; otherwise its flags are
        // cleared.
        GameObject[] cfSeats = GameObject.FindGameObjectsWithTag(seat.tag);

        foreach (var fc in cfSeats)
        {
            if (fc.activeSelf)
            {
                if (fc.name == involvedSeat)
                {
                    chairPos = fc;
                    Debug.Log(" SUIS DANS InstallNewPaxOnBoard avec involvedSeat =" + involvedSeat + " seat.name = " + seat.name + ", et remote_" + remoteNewPaxId);

                    if (involvedSeat == seat.name)
                    {
                        Debug.Log("suis dans InstallNewPaxOnBoard, avec involvedSeat =" + involvedSeat + " seat.name = " + seat.name + ", et remote_" + remoteNewPaxId);
                        occupiedSeat = true;

						if (newPax)
						{
							newPax.transform.parent = seat.transform;
							scriptToDisabled = newPax.GetComponentInChildren<NetworkTransformReceiver>();

							if (chairPos != null)
							{
								// This path copies the chair's own position and rotation rather
								// than using rotationOnChair.
								newPax.transform.position = chairPos.transform.position;
								newPax.transform.rotation = chairPos.transform.rotation;
							}

							if (newPax.transform.IsChildOf(this.transform))
							{
								paxOnSeat = true;
							}

							// The receiver stays on for three seconds before being switched off;
							// UnInstallPax cancels this wait with StopAllCoroutines.
							StartCoroutine(DisableNetworkTransformReceiver(3.0f));
						}
                    }
                    else
                    {
                        occupiedSeat = false;
                        paxOnSeat = false;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Reads scriptToDisabled only when the wait ends, so it switches off whichever receiver the
    /// field holds at that moment.
    /// </summary>
    IEnumerator DisableNetworkTransformReceiver(float waitTime)
    {

        yield return new WaitForSeconds(waitTime);

        scriptToDisabled.enabled = false;
    }

    public void UnInstallPax(string rem_LeavingPaxId, string rem_SeatLeft)
    {

        print(" in UnInstallPax(), pour le player avec le sfs id no : " + rem_LeavingPaxId + ", sur le siege : " + rem_SeatLeft);

		// The avatar is released whenever it is found, but this chair's flags are cleared only
		// when the seat left is this chair.
		remotePax = GameObject.Find("remote_" + rem_LeavingPaxId);

        string uninvolvedSeat = "chair" + rem_SeatLeft;

        // Re-enabling the receiver with an emptied queue lets the avatar follow fresh network
        // updates instead of stale ones from before it sat; a receiver switch-off still waiting
        // from InstallNewRemotePaxOnBoard is cancelled.
        StopAllCoroutines();
        if (remotePax)
        {
            NetworkTransformReceiver scriptReceiver = remotePax.GetComponentInChildren<NetworkTransformReceiver>();

            scriptReceiver.enabled = true;
            scriptReceiver.emptyQueue = true;
            remotePax.transform.parent = null;
        }

        if (uninvolvedSeat == seat.name)
        {
            occupiedSeat = false;
            paxOnSeat = false;
        }
    }

    void OnApplicationQuit()
    {

        AskForUnInstallingPaxOnLeaving();
    }
}
