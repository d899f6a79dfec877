// Stand-in for Unity's video clip.
namespace UnityEngine.Video;

public class VideoClip : Object { }
