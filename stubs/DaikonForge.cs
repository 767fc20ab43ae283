// Stand-in for the Daikon Forge GUI, which can't be had here: only the members that the game's
// scripts and the example call. A scene's event bindings join the events to the scripts' handlers.
using System;
using UnityEngine;

public class dfMouseEventArgs { }

public class dfControl : MonoBehaviour
{
	public event Action<dfControl, dfMouseEventArgs> Click;

	// The player presses the control.
	public void DoClick() => Click?.Invoke(this, new dfMouseEventArgs());
}

public class dfPanel : dfControl { }

public class dfLabel : dfControl
{
	public string Text = "";
}

public class dfProgressBar : dfControl
{
	float value;

	public event Action<dfControl, float> ValueChanged;

	public float Value
	{
		get => value;
		set { this.value = value; ValueChanged?.Invoke(this, value); }
	}
}
