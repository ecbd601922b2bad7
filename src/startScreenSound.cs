/*
 * Plays the thunder clip through the shared SoundManager when its method is called.
 */
using UnityEngine;

public class startScreenSound : MonoBehaviour
{
    public void playThunder()
    {
        SoundManager.Instance.PlaySound(SoundManager.Instance.AudioClipThunder, true);
    }
}
