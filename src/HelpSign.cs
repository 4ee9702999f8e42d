/*
 * Trigger zone that shows one fixed tutorial line in the GameManager's shared help screen while
 * the player is inside, then hides and blanks it when the player leaves. Start hides the screen
 * first, then fills the message table that signNum indexes.
 */
using UnityEngine;
using UnityEngine.UI;

public class HelpSign : MonoBehaviour
{
    public int signNum;

    const string h0 = "Press A To JUMP, Hold A To JUMP HIGHER";
    const string h1 = "Press A To WALL JUMP off certain surfaces";
    const string h2 = "Hold B while IN AIR to do a SWORD BOUNCE";
    const string h3 = "Try SWORD BOUNCING the FISH";


    string[] helpmsg = new string[4];

    private string MessageText;

    void Start()
    {
        CloseHelpMessage();
        helpmsg[0] = h0;
        helpmsg[1] = h1;
        helpmsg[2] = h2;
        helpmsg[3] = h3;
    }

    public void DisplayHelpMessage()
    {
        GameManager.Instance.inGameHelpScreen.SetActive(true);
        GameManager.Instance.HelpMessage.text = MessageText;
    }
    public void CloseHelpMessage()
    {
        GameManager.Instance.inGameHelpScreen.SetActive(false);
        GameManager.Instance.HelpMessage.text = string.Empty;
    }

    void OnTriggerEnter2D(Collider2D c)
    {
        if (c.tag == "Player")
        {
            // signNum picks one of the four messages, so it must be 0 to 3.
            MessageText = helpmsg[signNum];
            DisplayHelpMessage();
            print("Displaying Message");
        }
    }

    void OnTriggerExit2D(Collider2D c)
    {
        if (c.tag == "Player")
        {
            MessageText = string.Empty;
            CloseHelpMessage();
        }
    }
}
