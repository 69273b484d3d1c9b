/*
 * Lists the error codes Chartboost can report for an impression, numbered up from zero.
 */
namespace ChartboostSDK {
	public enum CBImpressionError
	{
		Internal,
		InternetUnavailable, 
		TooManyConnections,
		WrongOrientation,
		FirstSessionInterstitialsDisabled,
		NetworkFailure,
		NoAdFound,
		/// <summary>
		/// The explicit 8 skips 7, so NoAdFound is 6 and each later member counts up from 8.
		/// </summary>
		ImpressionAlreadyVisible = 8,
		NoHostActivity,
		UserCancellation,
		InvalidLocation,
		VideoUnAvailable,
		VideoIdMissing,
		ErrorPlayingVideo,
		InvalidResponse,
		AssetsDownloadFailure,
		ErrorCreatingView,
		ErrorDisplayingView
	}
}
