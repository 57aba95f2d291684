/*
 * Records card counts to a per-device CSV file and posts that file to a server. When the component
 * starts, Save1 appends header rows with the date, start time and device details. A later call to
 * Save reads three counters from the Trafficscript1 component on each of 28 card objects, appends
 * one data row per card and a footer row, then schedules UploadFile two seconds later. UploadFile
 * runs a coroutine that reads the file back from disk, posts it as a multipart form to uploadurl,
 * and then schedules quit, which closes the application. The path field ties these steps together:
 * Save1 sets it and Save recomputes it the same way.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System.IO;
using System;
using UnityEngine.UI;

/// <summary>
/// Start, Invoke, IsInvoking and StartCoroutine all come from MonoBehaviour, so this component only
/// works while attached to an active GameObject. The card objects and uploadurl are public so they
/// can be assigned in the Inspector before play.
/// </summary>
public class SaveData : MonoBehaviour
{
    /// <summary>
    /// Address the CSV file is posted to by the upload coroutine; it is passed in unchanged, so it
    /// must be a full URL that WWW accepts.
    /// </summary>
    public string uploadurl; 
    /// <summary>
    /// Full file path, built as persistentDataPath + "/" + deviceid + ".csv", so each device writes
    /// to its own file and keeps using it across runs. Save1 and Save both compute it, and
    /// UploadFile reads it.
    /// </summary>
    string path;

    //to get trafficscript1
    //Card Object
    public GameObject Helmet;
    public GameObject SeatBelt;
    public GameObject TrafficPolice;
    public GameObject TrafficIsland;
    public GameObject RedSignal;
    public GameObject GreenSignal;
    public GameObject YellowSignal;
    public GameObject Stop;
    public GameObject NoEntry;
    public GameObject GoStraight;
    public GameObject NoLeftTurn;
    public GameObject LeftTurn;
    public GameObject NoRightTurn;
    public GameObject RightTurn;
    public GameObject NoHorn;
    public GameObject SoundHorn;
    public GameObject ZebraCrossing;
    public GameObject SchoolZone;
    public GameObject SpeedLimit;
    public GameObject Oneway;
    public GameObject Twoway;
    public GameObject NoOverTaking;
    public GameObject NoUturn;
    public GameObject Uturn;
    public GameObject NoParking;
    public GameObject ParkingArea;
    public GameObject NoPedestrians;
    public GameObject NoMotorVehicles;

    /// <summary>
    /// One cached Trafficscript1 per card object, looked up again on every Save call. Each card's
    /// component exposes counters under card-specific names (Card_Helmet_Count, Spell_Helmet_Count
    /// and so on), so each card needs its own reference and its own three reads.
    /// </summary>
    Trafficscript1 otherScriptToAccessHelmet;
    Trafficscript1 otherScriptToAccessSeatBelt;
    Trafficscript1 otherScriptToAccessTrafficPolice;
    Trafficscript1 otherScriptToAccessTrafficIsland;
    Trafficscript1 otherScriptToAccessRedSignal;
    Trafficscript1 otherScriptToAccessGreenSignal;
    Trafficscript1 otherScriptToAccessYellowSignal;
    Trafficscript1 otherScriptToAccessStop;
    Trafficscript1 otherScriptToAccessNoEntry;
    Trafficscript1 otherScriptToAccessGoStraight;
    Trafficscript1 otherScriptToAccessNoLeftTurn;
    Trafficscript1 otherScriptToAccessLeftTurn;
    Trafficscript1 otherScriptToAccessNoRightTurn;
    Trafficscript1 otherScriptToAccessRightTurn;
    Trafficscript1 otherScriptToAccessNoHorn;
    Trafficscript1 otherScriptToAccessSoundHorn;
    Trafficscript1 otherScriptToAccessZebraCrossing;
    Trafficscript1 otherScriptToAccessSchoolZone;
    Trafficscript1 otherScriptToAccessSpeedLimit;
    Trafficscript1 otherScriptToAccessOneway;
    Trafficscript1 otherScriptToAccessTwoway;
    Trafficscript1 otherScriptToAccessNoOverTaking;
    Trafficscript1 otherScriptToAccessNoUturn;
    Trafficscript1 otherScriptToAccessUturn;
    Trafficscript1 otherScriptToAccessNoParking;
    Trafficscript1 otherScriptToAccessParkingArea;
    Trafficscript1 otherScriptToAccessNoPedestrians;
    Trafficscript1 otherScriptToAccessNoMotorVehicles;

    //Variables To Export
    public int Helmet_Spell_Count;
    public int Helmet_Spell2_Count;
    public int Helmet_CardCount;
    public int SeatBelt_Spell_Count;
    public int SeatBelt_Spell2_Count;
    public int SeatBelt_CardCount;
    public int TrafficPolice_Spell_Count;
    public int TrafficPolice_Spell2_Count;
    public int TrafficPolice_CardCount;
    public int TrafficIsland_Spell_Count;
    public int TrafficIsland_Spell2_Count;
    public int TrafficIsland_CardCount;
    public int RedSignal_Spell_Count;
    public int RedSignal_Spell2_Count;
    public int RedSignal_CardCount;
    public int GreenSignal_Spell_Count;
    public int GreenSignal_Spell2_Count;
    public int GreenSignal_CardCount;
    public int YellowSignal_Spell_Count;
    public int YellowSignal_Spell2_Count;
    public int YellowSignal_CardCount;
    public int Stop_Spell_Count;
    public int Stop_Spell2_Count;
    public int Stop_CardCount;

    /// <summary>
    /// Like the blocks above and below, these integers are snapshots copied from the card
    /// components during Save and overwritten on each call. Only Save writes them, and only Save
    /// writes them to the file; the values written are whatever Save has just copied in.
    /// </summary>
    public int NoEntry_Spell_Count;
    public int NoEntry_Spell2_Count;
    public int NoEntry_CardCount;
    public int GoStraight_Spell_Count;
    public int GoStraight_Spell2_Count;
    public int GoStraight_CardCount;

    public int NoLeftTurnSpell_Count;
    public int NoLeftTurnSpell2_Count;
    public int NoLeftTurnCardCount;
    public int LeftTurnSpell_Count;
    public int LeftTurnSpell2_Count;
    public int LeftTurnCardCount;

    public int NoRightTurnSpell_Count;
    public int NoRightTurnSpell2_Count;
    public int NoRightTurnCardCount;
    public int RightTurnSpell_Count;
    public int RightTurnSpell2_Count;
    public int RightTurnCardCount;

    public int NoHornSpell_Count;
    public int NoHornSpell2_Count;
    public int NoHornCardCount;
    public int SoundHornSpell_Count;
    public int SoundHornSpell2_Count;
    public int SoundHornCardCount;

    public int ZebraCrossingSpell_Count;
    public int ZebraCrossingSpell2_Count;
    public int ZebraCrossingCardCount;
    public int SchoolZoneSpell_Count;
    public int SchoolZoneSpell2_Count;
    public int SchoolZoneCardCount;

    public int SpeedLimitSpell_Count;
    public int SpeedLimitSpell2_Count;
    public int SpeedLimitCardCount;

    public int OnewaySpell_Count;
    public int OnewaySpell2_Count;
    public int OnewayCardCount;

    //Variables To Export
    public int Twoway_Spell_Count;
    public int Twoway_Spell2_Count;
    public int Twoway_CardCount;
    public int NoOverTaking_Spell_Count;
    public int NoOverTaking_Spell2_Count;
    public int NoOverTaking_CardCount;

    public int NoUturn_Spell_Count;
    public int NoUturn_Spell2_Count;
    public int NoUturn_CardCount;
    public int Uturn_Spell_Count;
    public int Uturn_Spell2_Count;
    public int Uturn_CardCount;
    public int NoParking_Spell_Count;
    public int NoParking_Spell2_Count;
    public int NoParking_CardCount;
    public int ParkingArea_Spell_Count;
    public int ParkingArea_Spell2_Count;
    public int ParkingArea_CardCount;

    public int NoPedestrians_Spell_Count;
    public int NoPedestrians_Spell2_Count;
    public int NoPedestrians_CardCount;
    public int NoMotorVehicles_Spell_Count;
    public int NoMotorVehicles_Spell2_Count;
    public int NoMotorVehicles_CardCount;
    /// <summary>
    /// date and savetime are refreshed by both Save1 and Save. deviceid comes from
    /// SystemInfo.deviceUniqueIdentifier and is also the file name, so all data from one device
    /// goes into a single file.
    /// </summary>
    public string date;
    public string savetime;
    public string deviceid;
    public string device_OS;
    public string device_model;
    
    // Use this for initialization
    void Start()
    {
        // The header is appended each time this component starts, so a file used over several
        // sessions holds repeated header blocks, each followed by the data rows that Save writes
        // later in that session.
        Save1();
    }

    // Update is called once per frame
   
    void Update()
    {
        
    }

    /// <summary>
    /// Collects counts from all 28 card objects and appends them as data rows. Each card GameObject
    /// must be assigned and must carry a Trafficscript1 component. Otherwise GetComponent or the
    /// field read that follows throws, and nothing is written for this call.
    /// </summary>
    public void Save()
    {
        otherScriptToAccessHelmet = Helmet.GetComponent<Trafficscript1>();
        otherScriptToAccessSeatBelt = SeatBelt.GetComponent<Trafficscript1>();
        otherScriptToAccessTrafficPolice = TrafficPolice.GetComponent<Trafficscript1>();
        otherScriptToAccessTrafficIsland = TrafficIsland.GetComponent<Trafficscript1>();
        otherScriptToAccessRedSignal = RedSignal.GetComponent<Trafficscript1>();
        otherScriptToAccessGreenSignal = GreenSignal.GetComponent<Trafficscript1>();
        otherScriptToAccessYellowSignal = YellowSignal.GetComponent<Trafficscript1>();
        otherScriptToAccessStop= Stop.GetComponent<Trafficscript1>();
        otherScriptToAccessNoEntry = NoEntry.GetComponent<Trafficscript1>();
        otherScriptToAccessGoStraight = GoStraight.GetComponent<Trafficscript1>();
        otherScriptToAccessNoLeftTurn = NoLeftTurn.GetComponent<Trafficscript1>();
        otherScriptToAccessLeftTurn = LeftTurn.GetComponent<Trafficscript1>();
        otherScriptToAccessNoRightTurn = NoRightTurn.GetComponent<Trafficscript1>();
        otherScriptToAccessRightTurn = RightTurn.GetComponent<Trafficscript1>();
        otherScriptToAccessNoHorn = NoHorn.GetComponent<Trafficscript1>();
        otherScriptToAccessSoundHorn = SoundHorn.GetComponent<Trafficscript1>();
        otherScriptToAccessZebraCrossing = ZebraCrossing.GetComponent<Trafficscript1>();
        otherScriptToAccessSchoolZone = SchoolZone.GetComponent<Trafficscript1>();
        otherScriptToAccessSpeedLimit = SpeedLimit.GetComponent<Trafficscript1>();
        otherScriptToAccessOneway = Oneway.GetComponent<Trafficscript1>();
        otherScriptToAccessTwoway = Twoway.GetComponent<Trafficscript1>();
        otherScriptToAccessNoOverTaking = NoOverTaking.GetComponent<Trafficscript1>();
        otherScriptToAccessNoUturn = NoUturn.GetComponent<Trafficscript1>();
        otherScriptToAccessUturn = Uturn.GetComponent<Trafficscript1>();
        otherScriptToAccessNoParking = NoParking.GetComponent<Trafficscript1>();
        otherScriptToAccessParkingArea = ParkingArea.GetComponent<Trafficscript1>();
        otherScriptToAccessNoPedestrians = NoPedestrians.GetComponent<Trafficscript1>();
        otherScriptToAccessNoMotorVehicles = NoMotorVehicles.GetComponent<Trafficscript1>();

        // The three copies for each card follow the same pattern: card count, first spell count,
        // second spell count. The order in which the cards are copied does not matter, because the
        // rows are written later in a separate fixed order.
        Twoway_CardCount = otherScriptToAccessTwoway.Card_Twoway_Count;
        Twoway_Spell_Count = otherScriptToAccessTwoway.Spell_Twoway_Count;
        Twoway_Spell2_Count = otherScriptToAccessTwoway.Spell2_Twoway_Count;
        NoOverTaking_CardCount = otherScriptToAccessNoOverTaking.Card_NoOverTaking_Count;
        NoOverTaking_Spell_Count = otherScriptToAccessNoOverTaking.Spell_NoOverTaking_Count;
        NoOverTaking_Spell2_Count = otherScriptToAccessNoOverTaking.Spell2_NoOverTaking_Count;
        NoUturn_CardCount = otherScriptToAccessNoUturn.Card_NoUturn_Count;
        NoUturn_Spell_Count = otherScriptToAccessNoUturn.Spell_NoUturn_Count;
        NoUturn_Spell2_Count = otherScriptToAccessNoUturn.Spell2_NoUturn_Count;
        Uturn_CardCount = otherScriptToAccessUturn.Card_Uturn_Count;
        Uturn_Spell_Count = otherScriptToAccessUturn.Spell_Uturn_Count;
        Uturn_Spell2_Count = otherScriptToAccessUturn.Spell2_Uturn_Count;
        NoParking_CardCount = otherScriptToAccessNoParking.Card_NoParking_Count;
        NoParking_Spell_Count = otherScriptToAccessNoParking.Spell_NoParking_Count;
        NoParking_Spell2_Count = otherScriptToAccessNoParking.Spell2_NoParking_Count;
        ParkingArea_CardCount = otherScriptToAccessParkingArea.Card_ParkingArea_Count;
        ParkingArea_Spell_Count = otherScriptToAccessParkingArea.Spell_ParkingArea_Count;
        ParkingArea_Spell2_Count = otherScriptToAccessParkingArea.Spell2_ParkingArea_Count;
        NoPedestrians_CardCount = otherScriptToAccessNoPedestrians.Card_NoPedestrians_Count;
        NoPedestrians_Spell_Count = otherScriptToAccessNoPedestrians.Spell_NoPedestrians_Count;
        NoPedestrians_Spell2_Count = otherScriptToAccessNoPedestrians.Spell2_NoPedestrians_Count;
        NoMotorVehicles_CardCount = otherScriptToAccessNoMotorVehicles.Card_NoMotorVehicles_Count;
        NoMotorVehicles_Spell_Count = otherScriptToAccessNoMotorVehicles.Spell_NoMotorVehicles_Count;
        NoMotorVehicles_Spell2_Count = otherScriptToAccessNoMotorVehicles.Spell2_NoMotorVehicles_Count;

        Helmet_CardCount = otherScriptToAccessHelmet.Card_Helmet_Count;
        Helmet_Spell_Count = otherScriptToAccessHelmet.Spell_Helmet_Count;
        Helmet_Spell2_Count = otherScriptToAccessHelmet.Spell2_Helmet_Count;
        SeatBelt_CardCount = otherScriptToAccessSeatBelt.Card_SeatBelt_Count;
        SeatBelt_Spell_Count = otherScriptToAccessSeatBelt.Spell_SeatBelt_Count;
        SeatBelt_Spell2_Count = otherScriptToAccessSeatBelt.Spell2_SeatBelt_Count;
        TrafficPolice_CardCount = otherScriptToAccessTrafficPolice.Card_TrafficPolice_Count;
        TrafficPolice_Spell_Count = otherScriptToAccessTrafficPolice.Spell_TrafficPolice_Count;
        TrafficPolice_Spell2_Count = otherScriptToAccessTrafficPolice.Spell2_TrafficPolice_Count;
        TrafficIsland_CardCount = otherScriptToAccessTrafficIsland.Card_TrafficIsland_Count;
        TrafficIsland_Spell_Count = otherScriptToAccessTrafficIsland.Spell_TrafficIsland_Count;
        TrafficIsland_Spell2_Count = otherScriptToAccessTrafficIsland.Spell2_TrafficIsland_Count;
        RedSignal_CardCount = otherScriptToAccessRedSignal.Card_RedSignal_Count;
        RedSignal_Spell_Count = otherScriptToAccessRedSignal.Spell_RedSignal_Count;
        RedSignal_Spell2_Count = otherScriptToAccessRedSignal.Spell2_RedSignal_Count;
        GreenSignal_CardCount = otherScriptToAccessGreenSignal.Card_GreenSignal_Count;
        GreenSignal_Spell_Count = otherScriptToAccessGreenSignal.Spell_GreenSignal_Count;
        GreenSignal_Spell2_Count = otherScriptToAccessGreenSignal.Spell2_GreenSignal_Count;
        YellowSignal_CardCount = otherScriptToAccessYellowSignal.Card_YellowSignal_Count;
        YellowSignal_Spell_Count = otherScriptToAccessYellowSignal.Spell_YellowSignal_Count;
        YellowSignal_Spell2_Count = otherScriptToAccessYellowSignal.Spell2_YellowSignal_Count;
        Stop_CardCount = otherScriptToAccessStop.Card_Stop_Count;
        Stop_Spell_Count = otherScriptToAccessStop.Spell_Stop_Count;
        Stop_Spell2_Count = otherScriptToAccessStop.Spell2_Stop_Count;

        NoEntry_CardCount = otherScriptToAccessNoEntry.Card_NoEntry_Count;
        NoEntry_Spell_Count = otherScriptToAccessNoEntry.Spell_NoEntry_Count;
        NoEntry_Spell2_Count = otherScriptToAccessNoEntry.Spell2_NoEntry_Count;
        GoStraight_CardCount = otherScriptToAccessGoStraight.Card_GoStraight_Count;
        GoStraight_Spell_Count = otherScriptToAccessGoStraight.Spell_GoStraight_Count;
        GoStraight_Spell2_Count = otherScriptToAccessGoStraight.Spell2_GoStraight_Count;
        NoLeftTurnCardCount = otherScriptToAccessNoLeftTurn.Card_NoLeftTurn_Count;
        NoLeftTurnSpell_Count = otherScriptToAccessNoLeftTurn.Spell_NoLeftTurn_Count;
        NoLeftTurnSpell2_Count = otherScriptToAccessNoLeftTurn.Spell2_NoLeftTurn_Count;
        LeftTurnCardCount = otherScriptToAccessLeftTurn.Card_LeftTurn_Count;
        LeftTurnSpell_Count = otherScriptToAccessLeftTurn.Spell_LeftTurn_Count;
        LeftTurnSpell2_Count = otherScriptToAccessLeftTurn.Spell2_LeftTurn_Count;
        NoRightTurnCardCount = otherScriptToAccessNoRightTurn.Card_NoRightTurn_Count;
        NoRightTurnSpell_Count = otherScriptToAccessNoRightTurn.Spell_NoRightTurn_Count;
        NoRightTurnSpell2_Count = otherScriptToAccessNoRightTurn.Spell2_NoRightTurn_Count;
        RightTurnCardCount = otherScriptToAccessRightTurn.Card_RightTurn_Count;
        RightTurnSpell_Count = otherScriptToAccessRightTurn.Spell_RightTurn_Count;
        RightTurnSpell2_Count = otherScriptToAccessRightTurn.Spell2_RightTurn_Count;
        NoHornCardCount = otherScriptToAccessNoHorn.Card_NoHorn_Count;
        NoHornSpell_Count = otherScriptToAccessNoHorn.Spell_NoHorn_Count;
        NoHornSpell2_Count = otherScriptToAccessNoHorn.Spell2_NoHorn_Count;

        SoundHornCardCount = otherScriptToAccessSoundHorn.Card_SoundHorn_Count;
        SoundHornSpell_Count = otherScriptToAccessSoundHorn.Spell_SoundHorn_Count;
        SoundHornSpell2_Count = otherScriptToAccessSoundHorn.Spell2_SoundHorn_Count;
        ZebraCrossingCardCount = otherScriptToAccessZebraCrossing.Card_ZebraCrossing_Count;
        ZebraCrossingSpell_Count = otherScriptToAccessZebraCrossing.Spell_ZebraCrossing_Count;
        ZebraCrossingSpell2_Count = otherScriptToAccessZebraCrossing.Spell2_ZebraCrossing_Count;

        SchoolZoneCardCount = otherScriptToAccessSchoolZone.Card_SchoolZone_Count;
        SchoolZoneSpell_Count = otherScriptToAccessSchoolZone.Spell_SchoolZone_Count;
        SchoolZoneSpell2_Count = otherScriptToAccessSchoolZone.Spell2_SchoolZone_Count;

        SpeedLimitCardCount = otherScriptToAccessSpeedLimit.Card_SpeedLimit_Count;
        SpeedLimitSpell_Count = otherScriptToAccessSpeedLimit.Spell_SpeedLimit_Count;
        SpeedLimitSpell2_Count = otherScriptToAccessSpeedLimit.Spell2_SpeedLimit_Count;

        OnewayCardCount = otherScriptToAccessOneway.Card_Oneway_Count;
        OnewaySpell_Count = otherScriptToAccessOneway.Spell_Oneway_Count;
        OnewaySpell2_Count = otherScriptToAccessOneway.Spell2_Oneway_Count;

        // The date uses a two-digit year, then month, then day. The "T" pattern is the current
        // culture's long time format, so the exact time text depends on the device's locale.
        date = System.DateTime.Now.ToString("yy-MM-dd");
        savetime = System.DateTime.Now.ToString("T");
        deviceid = SystemInfo.deviceUniqueIdentifier; //to get device id
        // Recomputed here with the same formula as Save1, so Save still writes to the same file as
        // the header even if path has not been set yet.
        path = Application.persistentDataPath + "/" + deviceid + ".csv";

        // The true argument opens the file in append mode and creates it if it does not exist.
        // Earlier headers and earlier Save results stay in the file, and each call adds to the
        // end.
        StreamWriter d = new StreamWriter(path, true);
        // Each data row is "D,<card name>,<card count>,<spell count>,<spell2 count>", matching the
        // column order of the second header row. For example, a Helmet card count of 3, spell
        // count of 1 and spell2 count of 0 gives "D,Helmet,3,1,0".
        d.WriteLine("D," + "Helmet," + Helmet_CardCount + "," + Helmet_Spell_Count + "," + Helmet_Spell2_Count);
        d.WriteLine("D," + "SeatBelt," + SeatBelt_CardCount + "," + SeatBelt_Spell_Count + "," + SeatBelt_Spell2_Count);
        d.WriteLine("D," + "TrafficPolice," + TrafficPolice_CardCount + "," + TrafficPolice_Spell_Count + "," + TrafficPolice_Spell2_Count);
        d.WriteLine("D," + "TrafficIsland," + TrafficIsland_CardCount + "," + TrafficIsland_Spell_Count + "," + TrafficIsland_Spell2_Count);
        d.WriteLine("D," + "RedSignal," + RedSignal_CardCount + "," + RedSignal_Spell_Count + "," + RedSignal_Spell2_Count);
        d.WriteLine("D," + "GreenSignal," + GreenSignal_CardCount + "," + GreenSignal_Spell_Count + "," + GreenSignal_Spell2_Count);
        d.WriteLine("D," + "YellowSignal," + YellowSignal_CardCount + "," + YellowSignal_Spell_Count + "," + YellowSignal_Spell2_Count);
        d.WriteLine("D," + "Stop," + Stop_CardCount + "," + Stop_Spell_Count + "," + Stop_Spell2_Count);
        d.WriteLine("D," + "NoEntry," + NoEntry_CardCount + "," + NoEntry_Spell_Count + "," + NoEntry_Spell2_Count);
        d.WriteLine("D," + "GoStraight," + GoStraight_CardCount + "," + GoStraight_Spell_Count + "," + GoStraight_Spell2_Count);
        d.WriteLine("D," + "NoLeftTurn," + NoLeftTurnCardCount + "," + NoLeftTurnSpell_Count + "," + NoLeftTurnSpell2_Count);

        d.WriteLine("D," + "LeftTurn," + LeftTurnCardCount + "," + LeftTurnSpell_Count + "," + LeftTurnSpell2_Count);
        d.WriteLine("D," + "NoRightTurn," + NoRightTurnCardCount + "," + NoRightTurnSpell_Count + "," + NoRightTurnSpell2_Count);
        d.WriteLine("D," + "RightTurn," + RightTurnCardCount + "," + RightTurnSpell_Count + "," + RightTurnSpell2_Count);
        d.WriteLine("D," + "NoHorn," + NoHornCardCount + "," + NoHornSpell_Count + "," + NoHornSpell2_Count);
        d.WriteLine("D," + "SoundHorn," + SoundHornCardCount + "," + SoundHornSpell_Count + "," + SoundHornSpell2_Count);
        d.WriteLine("D," + "ZebraCrossing," + ZebraCrossingCardCount + "," + ZebraCrossingSpell_Count + "," + ZebraCrossingSpell2_Count);
        d.WriteLine("D," + "SchoolZone," + SchoolZoneCardCount + "," + SchoolZoneSpell_Count + "," + SchoolZoneSpell2_Count);
        d.WriteLine("D," + "SpeedLimit," + SpeedLimitCardCount + "," + SpeedLimitSpell_Count + "," + SpeedLimitSpell2_Count);
        d.WriteLine("D," + "Oneway," + OnewayCardCount + "," + OnewaySpell_Count + "," + OnewaySpell2_Count);
        d.WriteLine("D," + "Twoway," + Twoway_CardCount + "," + Twoway_Spell_Count + "," + Twoway_Spell2_Count);
        d.WriteLine("D," + "NoOverTaking," + NoOverTaking_CardCount + "," + NoOverTaking_Spell_Count + "," + NoOverTaking_Spell2_Count);

        d.WriteLine("D," + "NoUturn," + NoUturn_CardCount + "," + NoUturn_Spell_Count + "," + NoUturn_Spell2_Count);
        d.WriteLine("D," + "Uturn," + Uturn_CardCount + "," + Uturn_Spell_Count + "," + Uturn_Spell2_Count);
        d.WriteLine("D," + "NoParking," + NoParking_CardCount + "," + NoParking_Spell_Count + "," + NoParking_Spell2_Count);
        d.WriteLine("D," + "ParkingArea," + ParkingArea_CardCount + "," + ParkingArea_Spell_Count + "," + ParkingArea_Spell2_Count);
        d.WriteLine("D," + "NoPedestrians," + NoPedestrians_CardCount + "," + NoPedestrians_Spell_Count + "," + NoPedestrians_Spell2_Count);
        d.WriteLine("D," + "NoMotorVehicles," + NoMotorVehicles_CardCount + "," + NoMotorVehicles_Spell_Count + "," + NoMotorVehicles_Spell2_Count);
        // The "F" row closes the block of 28 "D" rows written by this call and records the save
        // time. A reader can split the file into sessions using the "H" and "F" rows.
        d.WriteLine("F," + "SolnoNex Safety " + "Date:" + date + "," + "SaveTime:" + savetime);
        // Closing flushes the buffered text to disk and releases the file, so that the upload
        // coroutine, which reads the same path two seconds later, sees the complete rows.
        d.Close();
        Debug.Log("Saved Successfully");

        // Invoke calls a method by name with no arguments after 2 seconds, so it reaches the
        // parameterless UploadFile. The IsInvoking check means several Save calls within those 2
        // seconds queue only one upload.
        if (!IsInvoking("UploadFile")) Invoke("UploadFile",2f);
    }
    /// <summary>
    /// Reads the file at localFilename through WWW, then sends its bytes to uploadUrl as a POST.
    /// The two yields wait for the read and the send to finish without blocking the frame loop.
    /// </summary>
    IEnumerator UploadFile(string localFilename, string uploadUrl)
    {
        Debug.Log("localfile url: " + path);
        
        WWW localFile = new WWW("file:///" + localFilename);
        yield return localFile;
        // A null error means the read succeeded and localFile.bytes holds the whole file.
        if (localFile.error == null)
            Debug.Log("Load file successfully");
        else
        {
            Debug.Log("Open file error: " + localFile.error);
            // If the file cannot be read, the coroutine ends here, before any upload is attempted
            // and before quit is scheduled, so the application keeps running.
            yield break; // stop the coroutine here
        }
        WWWForm postForm = new WWWForm();
        // The form field is named "theFile". The file name sent to the server is the full local
        // path, and the content type is declared as plain text.
        postForm.AddBinaryData("theFile", localFile.bytes, localFilename, "text/plain");
        // Passing a WWWForm makes WWW send a POST request with the form as its body.
        WWW upload = new WWW(uploadUrl, postForm);
        yield return upload;
        // Success and failure are only logged. In both cases the code goes on to schedule quit,
        // and the local file is left in place either way.
        if (upload.error == null)
            Debug.Log("upload done: " + upload.text);
        else
            Debug.Log("Error during upload: " + upload.error);

        // The application is closed 2 seconds after the upload attempt finishes, whether or not it
        // succeeded. The IsInvoking check keeps overlapping uploads from queuing several quits.
        if (!IsInvoking("quit")) Invoke("quit", 2f);
    }

    /// <summary>
    /// Parameterless entry point for Invoke, which cannot pass arguments. It hands the current path
    /// and uploadurl to the coroutine overload, so path must already have been set, as Start does
    /// through Save1.
    /// </summary>
    public void UploadFile()
    {
        // The coroutine only runs while this component's GameObject stays active. If the object is
        // disabled or destroyed mid-transfer, the coroutine stops and quit is never scheduled.
        StartCoroutine(UploadFile(path, uploadurl));
        Debug.Log("path " + path );
    }

    //Save the header for csv file before the card detection
    public void Save1()
    {
        // These values are gathered when the component starts and written into the first header
        // row. device_model and device_OS are set only here, not in Save.
        date = System.DateTime.Now.ToString("yy-MM-dd");
        savetime = System.DateTime.Now.ToString("T");
        deviceid = SystemInfo.deviceUniqueIdentifier; //to get device id
        device_model = SystemInfo.deviceModel; //To get device model(e g: MI3W,iphone)
        device_OS = SystemInfo.operatingSystem;

        // Must match the formula in Save exactly, or the header and the data rows would go to
        // different files.
        path = Application.persistentDataPath + "/" + deviceid + ".csv";

        // Append mode again, so starting a new session adds a fresh header after any earlier
        // content instead of replacing it.
        StreamWriter d = new StreamWriter(path, true);
        // The first "H" row records the session's date, start time and the device's identifier,
        // model and operating system as labelled fields.
        d.WriteLine("H," + "SolnoNex Safety " + "Date:" + date + "," + "StartTime:" + savetime + "," + "Device ID:" + deviceid + "," + "Device Model:" + device_model + "," + "Device OS:" + device_OS);
        // The second "H" row holds column titles that line up with the four values after the "D"
        // tag in each data row.
        d.WriteLine("H" + "," + "Card Name " + "," + "Card Count" + "," + "Spell Count" + "," + "Spell2 Count");
        d.Close();
        Debug.Log("File Created Successfully");
    }
    /// <summary>
    /// Called only through Invoke from the upload coroutine. Application.Quit has no effect in the
    /// Unity editor and closes the built player.
    /// </summary>
    public void quit()
    {
        Application.Quit();
    }
}
