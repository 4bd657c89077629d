/*
 * Declares two shared enums with fixed integer values: four movement directions, and entity states
 * including four point-value states.
 */
namespace EasterEgg
{
    public enum Direction
    {
        UP = 0,
        DOWN = 1,
        RIGHT = 2,
        LEFT = 3
    }

    public enum EntityState
    {
        Scatter = 0,
        Chase = 1,
        Frightened = 2,
        Eaten = 3,
        GhostPoints200 = 4,
        GhostPoints400 = 5,
        GhostPoints800 = 6,
        GhostPoints1600 = 7
    }
}
