// Stand-in for the SpriteStudio player's root script: not its code. It keeps which animation plays.
using UnityEngine;

public class Script_SpriteStudio_Root : Component
{
    public int indexAnimation { get; private set; } = -1;
    public int timesPlay { get; private set; }

    public bool AnimationPlay(int indexAnimation, int timesPlay)
    {
        this.indexAnimation = indexAnimation;
        this.timesPlay = timesPlay;
        return true;
    }
}
