/// <summary>
/// Int-backed item categories; HIDDEN is 0 and thus the default.
/// </summary>
public enum ItemCategory : int
{
    HIDDEN,
    RESOURCE,
    PRODUCT,    
    TOOL,
    ARTIFACT,
    BOOST
}
