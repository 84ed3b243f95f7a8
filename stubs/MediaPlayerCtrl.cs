// Stand-in for the MediaPlayerCtrl video-texture plug-in: there is no video to decode, so Play
// puts the video's frame texture on its object's material and Stop leaves the last frame there.
using UnityEngine;

public class MediaPlayerCtrl : MonoBehaviour
{
    Texture frame;

    public void Play() => GetComponent<Renderer>().material.mainTexture = frame ??= new Texture { name = gameObject.name + " frame" };

    public void Stop() { }
}
