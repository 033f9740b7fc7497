// Stands in for Joystick, Unity's mobile touch-pad asset: tapCount and position are what the touch screen reports; the Player sets them
using UnityEngine;

public class Joystick : MonoBehaviour
{
	public int tapCount;
	public Vector2 position;
}
