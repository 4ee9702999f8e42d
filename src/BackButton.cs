using UnityEngine;

/// <summary>
/// The world select's back button; the panels read and clear clicked.
/// </summary>
public class BackButton : MonoBehaviour
{
    public static BackButton instance;
    public bool clicked;

    void Awake()
    {
        instance = this;
    }

    public void OnClick()
    {
        clicked = true;
    }
}
