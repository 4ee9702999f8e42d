using UnityEngine;

public class QuitScreen : MonoBehaviour
{
    bool quitting;

	// Use this for initialization
	void Start () 
    {
        quitting = false;
	}

	// Update is called once per frame
	void Update () 
    {
        // After Yes, the app quits only once SaveLoad reports the save finished, checked every
        // frame.
        if(!quitting)
        {
            return;
        }

        if (SaveLoad.FinishedSaving)
        {
            Application.Quit();
        }
	
	}

    public void OnClickYes()
    {
        SaveLoad.Save();
        quitting = true;
    }

    public void OnClickNo()
    {
        gameObject.SetActive(false);
    }
}
