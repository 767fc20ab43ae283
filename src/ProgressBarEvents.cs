using UnityEngine;

/// <summary>
/// The option panel's volume bar; levels sets every sound to its value when a level starts.
/// </summary>
public class ProgressBarEvents : MonoBehaviour {

	// 1 until the bar is moved, so sounds are not muted for a player who never opens the options.
	public static float volumevalue=1;

	public void OnValueChanged(dfControl control,float value)
	{
		volumevalue=value;
	}
}
