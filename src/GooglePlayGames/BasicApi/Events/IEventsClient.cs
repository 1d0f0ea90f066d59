using System;
using System.Collections.Generic;
using GooglePlayGames.BasicApi;

namespace GooglePlayGames.BasicApi.Events
{
	/// <summary>
	/// Client for Google Play Games Events.
	/// Obtain an instance of this class using  
	/// <see cref="GooglePlayGames.PlayGamesPlatform.getEventsClient"/>.
	/// </summary>
	public interface IEventsClient
	{

		/// <summary>
		/// Fetches the current number of events the player has earned.
		/// </summary>
		/// <param name="source">Controls whether the data is read from network or cached.</param>
		/// <param name="callback">Callback to receive the requested data.</param>
		void FetchAllEvents (DataSource source, Action<ResponseStatus,List<IEvent>> callback);

		/// <summary>
		/// Fetches the current number of specific events the player has earned.
		/// </summary>
		/// <param name="source">Controls whether the data is read from network or cached.</param>
		/// <param name="eventId">The Id for the requested event.</param>
		/// <param name="callback">Callback to receive the requested data.</param>
		void FetchEvent (DataSource source, string eventId, Action<ResponseStatus,IEvent> callback);

		/// <summary>
		/// Increments the event with the passed Id.
		/// </summary>
		/// <param name="eventId">The Id for the requested event.</param>
		/// <param name="stepsToIncrement">increase the event's current count by this value.</param>
		void IncrementEvent (string eventId, uint stepsToIncrement);
	}
}
