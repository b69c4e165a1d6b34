// Game server stand-in: the table's part of a board — its dealer (TableGame), made at the first use.
namespace GameServer
{
    public partial class Board
    {
        private readonly object gameLock = new object();
        private TableGame game;

        public TableGame Game
        {
            get
            {
                lock (gameLock)
                {
                    if (game == null)
                        game = new TableGame(this);
                    return game;
                }
            }
        }
    }
}
