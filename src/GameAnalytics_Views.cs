/// <summary>
/// Screens whose views are sent to analytics.
/// </summary>
public enum GameAnalytics_Views {
	W05,
	jet
}
