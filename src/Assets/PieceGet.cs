/*
 * A LevelUp1 whose PieceGetEffect just runs the inherited LevelupEffect1.
 */
using UnityEngine;

//ピースゲットの表示（SEを鳴らして表示し、フェードして消える。LevelUp1と同じ演出）
public class PieceGet : LevelUp1
{
    public void PieceGetEffect()
    {
        LevelupEffect1();
    }
}
