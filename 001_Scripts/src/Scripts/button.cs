/*
 * Clicking this object's collider loads the scene named by Name, which defaults to Level1.
 */
using System;
using UnityEngine;

[Serializable]
public class button : MonoBehaviour
{
	public string Name;

	public button()
	{
		Name = "Level1";
		return;
	}

	public virtual void OnMouseDown()
	{
		Application.LoadLevel(Name);
	}
}
