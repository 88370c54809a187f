// Stand-in for Anima2D: a sprite component holding a colour; nothing is drawn.
using UnityEngine;

namespace Anima2D;

public class SpriteMeshInstance : Component
{
    public Color color = new Color(1f, 1f, 1f, 1f);
}
