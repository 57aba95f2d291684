/*
 * Drives the app through the same text commands the example reads, starting each test on an app
 * that SceneTest has already launched. Tests act with Run, Tap and Launch, then check the models
 * shown, the audio playing, the buttons drawn, the MSG panel, the card script's counters and the
 * log file's rows. The save and upload tests also check calls scheduled with Invoke and run frames
 * until idle. One of them starts the UploadServer program as a child process on a free port.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// One test for each thing the app does, then the branches and error paths they rest on.
public class JobTests : SceneTest
{
    /// <summary>
    /// These are the texture names Scene gives the buttons, in the order the frame drew them;
    /// Buttons() is compared as a sequence, so the order matters.
    /// </summary>
    static readonly string[] AllButtons = { "Snap", "Sign1", "Sign2" };

    [Fact]
    public void StartUpHidesEveryModelAndWritesTheHeaderRows()
    {
        Assert.Empty(Shown());
        Assert.True(MessageShown);
        string[] rows = File.ReadAllLines(LogPath);
        // Exactly two header rows: one with the device details, then the column names.
        Assert.Equal(2, rows.Length);
        Assert.StartsWith("H,", rows[0]);
        Assert.Contains("Device ID:" + SystemInfo.deviceUniqueIdentifier, rows[0]);
        Assert.Equal("H,Card Name ,Card Count,Spell Count,Spell2 Count", rows[1]);
    }

    [Fact]
    public void TheLanguageChosenIsRestoredAtTheNextLaunch()
    {
        Run("lang 2");
        // Saved to the file first, since a relaunch reads PlayerPrefs from the file again and
        // values not saved would be lost.
        PlayerPrefs.Save();
        Launch(NoServer);
        Assert.Equal(2, GameObject.Find("Dropdown").GetComponent<Dropdown>().value);
        // The card script takes the restored index as well as the dropdown itself.
        Assert.Equal(2, Card("Helmet").dropdownvalue);
    }

    [Fact]
    public void FindingACardCountsItAndShowsOnlyItsModelAtItsStartPose()
    {
        Run("show Helmet");
        Assert.Equal(1, Card("Helmet").Card_Helmet_Count);
        Assert.Equal(new[] { "Helmet" }, Shown());
        Assert.False(MessageShown);
        Assert.Equal(AllButtons, Buttons());

        Run("lose Helmet", "show SeatBelt");
        Assert.Equal(new[] { "SeatBelt" }, Shown());
        Assert.Equal(AllButtons, Buttons());

        Run("lose SeatBelt");
        // The tracker has moved the card away from the origin: the model sits on it again.
        GameObject.Find("Helmet").transform.position = new Vector3(1, 2, 3);
        GameObject.Find("Helmet").transform.eulerAngles = new Vector3(0, 90, 0);
        Run("show Helmet");
        Transform model = Card("Helmet").Object.transform, mesh = model.Find("Helmet mesh");
        Assert.Equal(2, Card("Helmet").Card_Helmet_Count);
        // Every value is back at its start: the model takes the card's world pose with zero local
        // angles, and the mesh has zero angles and unit scale.
        Assert.Equal("(1.00, 2.00, 3.00) (0.00, 90.00, 0.00) (0.00, 0.00, 0.00) (0.00, 0.00, 0.00) (1.00, 1.00, 1.00)", string.Join(" ", model.position, model.eulerAngles, model.localEulerAngles, mesh.localEulerAngles, mesh.localScale));
    }

    [Theory]
    [InlineData(0, "SignIND")]
    [InlineData(1, "SignTEL")]
    [InlineData(2, "SignHIN")]
    [InlineData(3, "Sign")]
    public void FindingACardNarratesItInTheChosenLanguage(int language, string narration)
    {
        // SeatBelt is found first so the language changes after a card is already up; Helmet's
        // narration then follows the new index, with 3 giving the plain Sign source.
        Run("show SeatBelt", "lang " + language, "show Helmet");
        Assert.Equal(new[] { narration }, Playing());
    }

    [Fact]
    public void LosingAFoundCardFloatsItsModelFacingTheCamera()
    {
        Run("show Helmet", "lose Helmet");
        Transform model = Card("Helmet").Object.transform, mesh = model.Find("Helmet mesh");
        Assert.Equal(new[] { "Helmet" }, Shown());
        Assert.Equal("(0.00, 0.00, 10.30) (0.00, 180.00, 0.00)", model.position + " " + model.eulerAngles);
        Assert.Equal("(0.00, 90.00, 0.00) (-0.09, -0.07, 0.00) (3.00, 3.00, 3.00)", string.Join(" ", mesh.localEulerAngles, mesh.localPosition, mesh.localScale));
        Assert.Empty(Playing());
        Assert.Equal(AllButtons, Buttons());
    }

    [Fact]
    public void LosingACardNeverFoundShowsNothing()
    {
        Run("lose Helmet");
        Assert.Empty(Shown());
        Assert.Empty(Buttons());
        Assert.True(MessageShown);
    }

    [Fact]
    public void TheFirstSpellButtonCountsAndNarrates()
    {
        Run("show Helmet", "lang 1");
        Tap("Sign1");
        Assert.Equal(new[] { "SignTEL" }, Playing());
        Run("lose Helmet");
        // The floating model keeps its buttons, so the spell still works after the card is lost,
        // and both taps count.
        Tap("Sign1");
        Assert.Equal(new[] { "SignTEL" }, Playing());
        Assert.Equal(2, Card("Helmet").Spell_Helmet_Count);
    }

    [Fact]
    public void TheSecondSpellButtonCountsAndPlaysHindiOnlyForLanguageTwo()
    {
        Run("show Helmet", "lang 1");
        Tap("Sign2");
        // Language 1 gives the SignIND2 source; only language 2 switches to SignHIN2.
        Assert.Equal(new[] { "SignIND2" }, Playing());
        Run("lose Helmet", "lang 2");
        Tap("Sign2");
        Assert.Equal(new[] { "SignHIN2" }, Playing());
        Assert.Equal(2, Card("Helmet").Spell2_Helmet_Count);
    }

    [Fact]
    public void SnapCapturesAShotIntoTheGalleryAndBringsTheButtonsBack()
    {
        Run("show Helmet", "lose Helmet");
        Tap("Snap");
        DateTime shot = DateTime.Now;
        // A wait of 0.1 is a single 100 ms frame, and the buttons are already hidden while the
        // capture is pending.
        Run("wait 0.1");
        Assert.Empty(Buttons());
        // Nine more frames bring the time to 1000 ms after the tap, when the shot has been moved
        // and the buttons are back.
        Run("wait 0.9");
        string moved = LatestShot();
        File.Delete(moved);
        Assert.Equal(AllButtons, Buttons());
        Assert.Contains("CamClick", Playing());
        Assert.Empty(Directory.GetFiles(dataPath, "*.png"));
        // The last underscore-separated part of the file name is the capture time, which must lie
        // within 5 seconds of the tap.
        DateTime named = DateTime.ParseExact(Path.GetFileNameWithoutExtension(moved).Split('_').Last(), "yyyy-MM-dd-HH-mm-ss", CultureInfo.InvariantCulture);
        Assert.InRange((named - shot).TotalSeconds, -5, 5);

        // While the card is tracked, its buttons hide as well and come back once.
        Run("show Helmet");
        Tap("Snap");
        Run("wait 0.1");
        Assert.Empty(Buttons());
        Run("wait 0.9");
        File.Delete(LatestShot());
        Assert.Equal(AllButtons, Buttons());

        // The newest file wins, so shots left by earlier runs under the same folder do not get in
        // the way.
        static string LatestShot() => Directory.GetFiles("/mnt/sdcard/DCIM", "*_Helmet_*.png", SearchOption.AllDirectories).OrderBy(File.GetLastWriteTime).Last();
    }

    [Fact]
    public void TheKeypadResizesTheModelByScaling()
    {
        // Each press moves the scale by 0.1: 1 + 0.1 + 0.1 - 0.1 gives 1.1, then - - + brings it
        // back to 1.0, compared to 4 decimals because of float rounding.
        Run("show Helmet", "key +", "key +", "key -");
        Assert.Equal(1.1f, Card("Helmet").Object.transform.localScale.x, 4);
        Run("lose Helmet", "key -", "key -", "key +");
        Assert.Equal(1.0f, Card("Helmet").Object.transform.localScale.x, 4);
    }

    [Fact]
    public void VitaminsCounterCountsTheCardsCapital()
    {
        Run("capital Helmet");
        Assert.Equal(1, Card("Helmet").Capital_Helmet_Count);
    }

    [Fact]
    public void SaveAppendsACountRowPerCardAndAFooterThenSchedulesTheUpload()
    {
        Run("show Helmet");
        Tap("Sign1");
        Tap("Sign2");
        Tap("Sign2");
        Run("save");
        string[] rows = File.ReadAllLines(LogPath);
        // 31 rows are the 2 header rows, one D row for each of the 28 cards, and the F footer.
        Assert.Equal(31, rows.Length);
        // Helmet was found once, Sign1 was tapped once and Sign2 twice, giving "1,1,2" in header
        // order; capital counts are not in the row.
        Assert.Equal(Scene.Cards.Select(c => c == "Helmet" ? "D,Helmet,1,1,2" : "D," + c + ",0,0,0"), rows.Skip(2).Take(28));
        Assert.StartsWith("F,", rows[30]);
        // The upload is only scheduled by Invoke, so it has not run yet.
        Assert.True(saveData.IsInvoking("UploadFile"));
    }

    [Fact]
    public void EveryCardCountsUnderItsOwnName()
    {
        foreach (string card in Scene.Cards)
        {
            // Each card is found, spelled twice and counted once, then lost, so the next card is
            // found on its own.
            Run("show " + card);
            Tap("Sign1");
            Tap("Sign2");
            Run("capital " + card, "lose " + card);
        }
        foreach (string card in Scene.Cards)
            foreach (string counter in new[] { "Card", "Spell", "Spell2", "Capital" })
                Assert.True(1 == (int)typeof(Trafficscript1).GetField(counter + "_" + card + "_Count").GetValue(Card(card)), counter + " of " + card);
        Run("save");
        Assert.Equal(Scene.Cards.Select(c => "D," + c + ",1,1,1"), File.ReadAllLines(LogPath).Skip(2).Take(28));
    }

    [Fact]
    public void SaveWithACardLeftUnassignedThrowsAndWritesNothing()
    {
        // Stop is one of SaveData's card fields.
        saveData.Stop = null;
        Assert.Throws<NullReferenceException>(() => Run("save"));
        // The log keeps its two header rows, so no partial rows are added before the throw.
        Assert.Equal(2, File.ReadAllLines(LogPath).Length);
        Assert.False(saveData.IsInvoking("UploadFile"));
    }

    [Fact]
    public void UploadPostsTheWholeLogToTheServerThenQuits()
    {
        // The server runs in a temporary folder, so its "uploads" folder lands there; the free
        // port keeps it clear of other listeners.
        string folder = Directory.CreateTempSubdirectory("uploads").FullName, url = "http://127.0.0.1:" + FreePort();
        ProcessStartInfo start = new ProcessStartInfo("dotnet") { WorkingDirectory = folder, RedirectStandardOutput = true };
        start.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, "UploadServer.dll"));
        start.ArgumentList.Add("--urls");
        start.ArgumentList.Add(url);
        using Process server = Process.Start(start);
        try
        {
            // Tries up to 200 times with 100 ms between tries, about 20 seconds, then goes on
            // anyway, leaving the asserts below to fail.
            WaitForServer(new Uri(url).Port);
            // The trailing slash matches the single route the server maps, "/".
            Launch(url + "/");
            Run("save");
            RunUntilIdle();
            Assert.True(EngineHost.HasQuit);
            // The server stores the file under the log's base name, so the stored copy must match
            // the log byte for byte as text.
            Assert.Equal(File.ReadAllText(LogPath), File.ReadAllText(Path.Combine(folder, "uploads", Path.GetFileName(LogPath))));
        }
        finally
        {
            // The server is killed and the folder is deleted whether or not the asserts passed.
            server.Kill();
            Directory.Delete(folder, true);
        }
    }

    [Fact]
    public void UploadWithNoServerStillQuits()
    {
        // Without a server the post fails, yet the app still quits.
        Run("save");
        RunUntilIdle();
        Assert.True(EngineHost.HasQuit);
    }

    [Fact]
    public void UploadOfAnUnreadableLogDoesNotQuit()
    {
        Run("save");
        // The log is removed between save and upload, so reading it fails: the upload ends with
        // nothing pending and the app keeps running.
        File.Delete(LogPath);
        RunUntilIdle();
        Assert.False(EngineHost.Pending);
        Assert.False(EngineHost.HasQuit);
    }

    static void WaitForServer(int port)
    {
        for (int tries = 0; tries < 200; tries++)
        {
            try
            {
                using TcpClient client = new TcpClient("127.0.0.1", port);
                return;
            }
            catch (SocketException)
            {
                Thread.Sleep(100);
            }
        }
    }
}
