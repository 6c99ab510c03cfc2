namespace SLGGame
{
    /// <summary>
    /// The frame's touch input for the current stage's map listener. The login stage has no map, so a
    /// frame there tells no listener.
    /// </summary>
    public class WCGInputListener
    {
        public void Update()
        {
        }
    }
}
