// Stand-in for the Google Play Games plug-in, a sign-in and leaderboard service that can't be had
// here: it prints the board it would open.
namespace GooglePlayGames
{
    public class PlayGamesPlatform
    {
        public static PlayGamesPlatform Instance = new PlayGamesPlatform();

        public void ShowLeaderboardUI(string leaderboardId)
        {
            UnityEngine.Debug.Log("Play Games: leaderboard " + leaderboardId + " opened");
        }
    }
}
