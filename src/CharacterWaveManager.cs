/*
 * Setup plays the Animation component's default clip.
 */
using UnityEngine;

public class CharacterWaveManager : MonoBehaviour
{
	[SerializeField]
	private Animation anim;

	public void Setup()
	{
		anim.Play();
	}
}
