using UnityEngine;

/// <summary>
/// Hands the game's store page link to Android's share sheet, on the menu's share button.
/// </summary>
public class Share : MonoBehaviour
{
    void CallSharePlug()
    {
        menu.pluginClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        menu.jObject = menu.pluginClass.GetStatic<AndroidJavaObject>("currentActivity");
        AndroidJavaObject intent = new AndroidJavaObject("android.content.Intent");
        intent.Call<AndroidJavaObject>("setAction", "android.intent.action.SEND");
        intent.Call<AndroidJavaObject>("setType", "text/plain");
        intent.Call<AndroidJavaObject>("putExtra", "android.intent.extra.TEXT", menu.gamePageUrl);
        menu.jObject.Call("startActivity", intent);
    }
}
