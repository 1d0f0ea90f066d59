namespace GooglePlayGames.BasicApi.Events
{
	/// <summary>
	/// The visibility setting of an event.
	/// </summary>
	public enum EventVisibility
	{

		/// <summary>
		/// The visibility of an event that is hidden from the player.
		/// </summary>
		Hidden = 1,

		/// <summary>
		/// The visibility of an event that is revealed to the player.
		/// </summary>
		Revealed = 2,
	}
}
