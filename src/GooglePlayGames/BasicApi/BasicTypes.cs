using GooglePlayGames.BasicApi;

namespace GooglePlayGames.BasicApi
{
	/// <summary>
	/// A callback for handling invitations received by the player. Use
	/// PlayGamesClientConfiguration.Builder.WithInvitationDelegate(InvitationReceivedDelegate)
	/// to request that the Google Play games plugin register a function as an
	/// invitation delegate.
	/// </summary>
	public delegate void InvitationReceivedDelegate (GooglePlayGames.BasicApi.Multiplayer.Invitation invitation,
	                                                 bool shouldAutoAccept);

    /// <summary>
    /// A set of constants used to describe the data source to be
    /// used when performing read operations. This is used by
    /// <seealso cref="ILoadGameStateClient"/> and
    /// <seealso cref="SavedGame.ISavedGameClient"/>.
    /// </summary>
    public enum DataSource
    {
        /// <summary>
        /// Read data from cache, if it exists. Otherwise, ready from network.
        /// </summary>
        ReadCacheOrNetwork = 0,

        /// <summary>
        /// Read data from the network, not from cache.
        /// </summary>
        ReadNetworkOnly = 1
    }

    /// <summary>
    /// Enumerates the collections which a leaderboard can belong to: currently public
    /// and social. When showing a leaderboard to the player, it cannot currently switch
    /// between collections. This enum is used in conjunction with
    /// <seealso cref="ILeaderboardClient.ShowLeaderboardUI(string,LeaderboardTimeSpan,string)"/>
    /// and
    /// <seealso cref="ILeaderboardClient.ShowLeaderboardUI(LeaderboardTimeSpan,string)"/>
    /// </summary>
    public enum LeaderboardCollection
	{
        /// <summary>
        /// A leaderboard that displays everyone's scores, unfiltered by social relationships.
        /// This is equivalent to the leaderboards displayed on the website.
        /// </summary>
        Public = 1,

        /// <summary>
        /// A leaderboard which only shows scores from players who are connected to the
        /// local player via their social graph. In other words, this leaderboard only shows people
        /// whom the player has added to their circles, regardless of whether the players have
        /// added the player back.
        /// </summary>
        Social = 2,
    }

    /// <summary>
    /// Enumerates the two possible LeaderboardStarts: Top and PlayerCentered.
    /// These are used with APIs related to fetching a Leaderboard or showing the native
    /// Leaderboard UI. Top starts from the top of the scoreboard while PlayerCentered
    /// starts at the user's high score.
    /// </summary>
    public enum LeaderboardStart
    {
        /// <summary>
        /// Initially show the scores starting with the top scores (rank = 1).
        /// </summary>
        TopScores = 1,

        /// <summary>
        /// Initially show the scores starting with the player's score.
        /// </summary>
        PlayerCentered = 2,

    }

    /// <summary>
    /// Enumerates the possible LeaderboardTimeSpans: Daily, Weekly, and AllTime.
    /// These denote the time span that scores should be returned if multiple scores
    /// are possible. Mostly, this is used in fetching the highest score for a player
    /// in the past day, week, or all time.
    /// </summary>
    public enum LeaderboardTimeSpan
    {
        /// <summary>
        /// Scores corresponding to the previous 24 hour period.
        /// </summary>
        Daily = 1,

        /// <summary>
        /// Scores corresponding to the past 7 days.
        /// </summary>
        Weekly = 2,

        /// <summary>
        /// Scores corresponding to all available time.
        /// </summary>
        AllTime = 3,
    }

    /// <summary>
    /// The state of video capture overlay.
    /// </summary>
    public enum VideoCaptureOverlayState
    {
        /// <summary>
        /// State is unknown.
        /// </summary>
        Unknown = -1,
        /// <summary>
        /// The capture overlay was shown.
        /// </summary>
        Shown = 1,
        /// <summary>
        /// The capture was started.
        /// </summary>
        Started = 2,
        /// <summary>
        /// The capture has stopped.
        /// </summary>
        Stopped = 3,
        /// <summary>
        /// The capture overlay was dismissed.
        /// </summary>
        Dismissed = 4,
    }
    /// <summary>
    /// Based on the game's innate capabilities and
    /// the device should the game is played on,
    /// particular video capture settings can select.
    /// </summary>
    public enum VideoCaptureMode
    {
        /// <summary>
        /// The unknown mode.
        /// </summary>
        Unknown = -1,
        /// <summary>
        /// Write to file.
        /// </summary>
        File = 0,
        /// <summary>
        /// Stream over network.
        /// </summary>
        Stream = 1,
    }

    /// <summary>
    /// The desired quality for the video capture.
    /// The device and game will attempt to satisfy the desired capture quality.
    /// In cases where the device does not support the desired quality,
    /// a lower quality may be used.
    /// </summary>
    public enum VideoQualityLevel
    {
        /// <summary>
        /// Unknown unset value.
        /// </summary>
        Unknown = -1,
        /// <summary>
        /// Standard Definition.
        /// </summary>
        SD = 0,
        /// <summary>
        /// High Definition.
        /// </summary>
        HD = 1,
        /// <summary>
        /// Extra High Definition.
        /// </summary>
        XHD = 2,
        /// <summary>
        /// Full High Definition.
        /// </summary>
        FullHD = 3,
    }
}
