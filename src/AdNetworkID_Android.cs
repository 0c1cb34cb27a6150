using UnityEngine;

/// <summary>
/// The game's settings for the ad network, the store page and the feedback mail.
/// </summary>
public class AdNetworkID_Android {

	public const string PACKAGE_NAME = "com.example.airstuntsflyingsimulator";
	public const string EMAIL_SUBJECT = "Air Stunts Flying Simulator";
	public const string EMAIL_VERSION = "1.0";
}
