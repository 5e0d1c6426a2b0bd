/*
 * Both sound entry points take a path but have empty bodies, so calls have no effect.
 */
using UnityEngine;

public class SoundHelper
{
	public SoundHelper ()
	{
	}

	public static void PlaySound(string path)
	{
	}
	
	public static void PlayMusic(string path)
	{
	}
}
