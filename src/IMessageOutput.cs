namespace CommonHelper
{
    /// <summary>
    /// Define the output interface for all window approaches
    /// </summary>
    public interface IMessageOutput
    {
        /// <summary>
        /// Output message
        /// </summary>
        bool OutputMessage(string message, PermissibleColor permissibleColor = PermissibleColor.Black);        
    }
}
