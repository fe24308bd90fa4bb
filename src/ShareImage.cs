using System;
using System.IO;
using System.Collections;

using UnityEngine;
using System.Collections.Generic;
using System.Runtime;

/// <summary>
/// Captures the screen with the promo overlay visible, saves it as a PNG under persistentDataPath
/// and hands it to the Android share sheet.
/// </summary>
public class ShareImage : MonoBehaviour
{
    public GameObject promos;

    #region Android Sharing
    /// <summary>
    /// Shares picture and tezt to any soical media ontions available on device.
    /// 
    /// </summary>

    // take screenshot and save it to datapath and then share using android intent with subejct and text set.
    public void takeScreenShotAndShare()
    {
        StartCoroutine(takeScreenshotAndSave());
    }

    IEnumerator takeScreenshotAndSave()
    {
        string path = string.Empty;

        promos.SetActive(true);
        // ReadPixels needs the finished frame, so wait for end of frame with the promo overlay
        // already active so it appears in the capture.
        yield return new WaitForEndOfFrame();
        promos.SetActive(true);
        // Create the texture
        Texture2D screenImage = new Texture2D(Screen.width, Screen.height);
        // Get Screen data
        screenImage.ReadPixels(new Rect(0, 0, Screen.width, Screen.height), 0, 0);
        screenImage.Apply();

        // The overlay is hidden once the pixels are read, so it shows only in the saved image.
        promos.SetActive(false);
        // Encode it as PNG
        byte[] imageBytes = screenImage.EncodeToPNG();
        Destroy(screenImage);
        // Create specific foldeer inside the Application.persistentDataPath folder.
        Directory.CreateDirectory(Application.persistentDataPath + "/" + "ZENLALIO");
        // set the save location for the screenshot
        path = Application.persistentDataPath + "/" + "ZENLALIO" + "/" + "GamePromo.png";

        // write all bytes to disk.
        File.WriteAllBytes(path, imageBytes);

        // share the screenshot

        StartCoroutine(shareScreenshot(path));
    }

    // android share screenshot using intent.
    IEnumerator shareScreenshot(string destination)
    {
        string ShareSubject = "Pilot On Duty";
        string shareLink = "Link: \nhttps://play.google.com/store/apps/details?id=com.example.flight.pilot";
        string textToShare = "Download and play top game from PlayStore.";

        Debug.Log(destination);
        // The Android Java bridge exists only on the device. In the editor only the path is
        // logged.
        if (!Application.isEditor)
        {
            AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
            AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent");
            intentObject.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_SEND"));

            AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");

            // Other apps may not read a file:// link to the app's storage; the FileProvider declared in
            // Plugins/Android hands them a content:// link with read permission granted.
            AndroidJavaClass fileProvider = new AndroidJavaClass("androidx.core.content.FileProvider");
            AndroidJavaObject uriObject = fileProvider.CallStatic<AndroidJavaObject>("getUriForFile", currentActivity, Application.identifier + ".fileprovider", new AndroidJavaObject("java.io.File", destination));

            intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_STREAM"), uriObject);
            intentObject.Call<AndroidJavaObject>("addFlags", intentClass.GetStatic<int>("FLAG_GRANT_READ_URI_PERMISSION"));
            // No separator is added, so the text reads "...PlayStore.Link:" followed by a newline
            // and the URL.
            intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_TEXT"), textToShare + shareLink);
            intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_SUBJECT"), ShareSubject);
            intentObject.Call<AndroidJavaObject>("setType", "image/png");

            currentActivity.Call("startActivity", intentObject);

        }
        yield return null;
    }
    #endregion
}
