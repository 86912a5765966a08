using UnityEngine;

/// <summary>
/// Test screen with one button that shows a label for the frame it is pressed.
/// </summary>
public class showAd : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnGUI()
    {
        // The label appears only during the frame the click registers.
        if (GUI.Button(new Rect(50, 50, 200, 200), "Show Ads"))
            GUI.Label(new Rect(0, 0, 100, 100), "click");
    }
}
