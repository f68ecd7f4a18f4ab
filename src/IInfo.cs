using UnityEngine;

/// <summary>
/// Level-based info contract; GetLevelInfo defaults its level to -1, Level and InModernization are
/// settable, and the other members are read-only.
/// </summary>
public interface IInfo
{
    RangeBase GetLevelInfo(int pLevel = -1);
    int GetHeadquatersLevel { get; }
    int Level { get; set; }  
    float FullImageScale { get; }  
    Sprite GetSmallImage { get; }
    Sprite GetFullImage { get; }
    Sprite GetNextStateFullImage { get; }    
    string GetName { get; }
    bool InModernization { get; set; }    
}
