// Stand-in for 2D Toolkit (tk2d): an animator that remembers the clip it plays and a text mesh
// with a colour. Nothing is drawn.
using UnityEngine;

public class tk2dSpriteAnimator : MonoBehaviour
{
    public string CurrentClip;

    public void Play(string name)
    {
        CurrentClip = name;
    }
}

public class tk2dTextMesh : MonoBehaviour
{
    public Color color = new Color(1f, 1f, 1f, 1f);
}
