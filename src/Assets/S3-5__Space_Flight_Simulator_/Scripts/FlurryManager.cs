/*
 * Starts the Flurry analytics agent on Android at startup with the current Unity activity and
 * flurryID, and keeps this object alive across scene loads.
 */
using UnityEngine;

public class FlurryManager : MonoBehaviour {

    public string flurryID;

    void Start () {

        DontDestroyOnLoad(gameObject);

        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");

        AndroidJavaObject flurryAgentBuilder = new AndroidJavaObject("com.flurry.android.FlurryAgent$Builder");
        // withLogEnabled returns a builder, so the result is reassigned before build is called on
        // it.
        flurryAgentBuilder = flurryAgentBuilder.Call<AndroidJavaObject>("withLogEnabled", true);
        flurryAgentBuilder.Call("build", jo, flurryID);

    }

}
