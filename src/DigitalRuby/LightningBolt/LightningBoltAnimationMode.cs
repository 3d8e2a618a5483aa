using UnityEngine;

namespace DigitalRuby.LightningBolt
{
    /// <summary>
    /// Animation mode for the lightning bolt
    /// </summary>
    public enum LightningBoltAnimationMode
    {
        /// <summary>
        /// Nothing fancy, just animate using the start and end points that were passed in
        /// </summary>
        None,

        /// <summary>
        /// Randomly change the endpoints after every animation cycle
        /// </summary>
        Random,

        /// <summary>
        /// Animate a loop from start to end, then end back to start
        /// </summary>
        Loop,

        /// <summary>
        /// Animate back and forth from start to end and back to start
        /// </summary>
        PingPong
    }
}
