namespace CommonHelper
{
    /// <summary>
    /// Define permissible color for all window approaches
    /// </summary>
    public enum PermissibleColor
    { 
        /// <summary>
        /// Members outside this set are not defined for message output.
        /// </summary>
        Black,Green,Red,Yellow,Blue
    }
}
