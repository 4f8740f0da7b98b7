using System;

// Settings of a tile's DOShakePosition
[Serializable]
public class ShakePositionTween
{
    public float duration = 0.2f;
    public float strength = 0.1f;
    public int loops = 10;
}
