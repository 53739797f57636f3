// Stand-in for the Unity engine's sound and text label: a sound is a line on the output. Not the engine.
namespace UnityEngine
{
    public class AudioClip : Object
    {
    }

    public class AudioSource : Component
    {
        public bool mute;

        public void PlayOneShot(AudioClip clip)
        {
            if (!mute) System.Console.WriteLine("sound: " + clip.name);
        }
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }

    public class GUIText : Component
    {
        public string text;
    }
}
