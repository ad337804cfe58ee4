/*
 * Intent action names for MediaPlayerService: its IntentFilter lists all six, and OnStartCommand
 * switches on them.
 */
namespace sellevo.Droid
{
    /// <summary>
    /// Acciones que recibe el MediaPlayerService
    /// </summary>
    public static class Constants
    {
        public const string ACTION_PLAY = "com.sellevo.action.PLAY";
        public const string ACTION_PAUSE = "com.sellevo.action.PAUSE";
        public const string ACTION_STOP = "com.sellevo.action.STOP";
        /// <summary>
        /// Pauses while playing and plays otherwise; NEXT and PREVIOUS match no case.
        /// </summary>
        public const string ACTION_TOGGLEPLAYBACK = "com.sellevo.action.TOGGLEPLAYBACK";
        public const string ACTION_NEXT = "com.sellevo.action.NEXT";
        public const string ACTION_PREVIOUS = "com.sellevo.action.PREVIOUS";
    }
}
