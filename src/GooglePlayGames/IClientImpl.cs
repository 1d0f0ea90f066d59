/*
 * Internal contract that builds a platform configuration from client settings, creates a token
 * client, and fetches player stats asynchronously through a callback.
 */
using System;
using GooglePlayGames.Native.PInvoke;
using GooglePlayGames.BasicApi;

namespace GooglePlayGames
{
	internal interface IClientImpl
	{
        PlatformConfiguration CreatePlatformConfiguration(
            PlayGamesClientConfiguration clientConfig);

        TokenClient CreateTokenClient(bool reset);

		void GetPlayerStats(IntPtr apiClientPtr,
		    Action<CommonStatusCodes, PlayerStats> callback);
	}
}
