/// <summary>
/// Contract exposing a read-write TraningCost integer.
/// </summary>
public interface ILevel
{    
    int TraningCost { get; set; }
}
