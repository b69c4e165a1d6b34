/*
 * Game-wide event identifiers for a scene change and for PerpareJoinRoom.
 */
namespace IxlaRio
{
    public enum GameEvent
    {
        onSceneChange,
        PerpareJoinRoom
    }
}
